using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using FineDecoration;
using FineDecoration.PutCeils;

namespace EvroVik.FineDecoration
{
    /// <summary>
    /// Tile-laying command on the region lines of the active sketch plane: the subclass picks the
    /// lines and the view; the template closes them into faces, asks for the options and lays the
    /// tiles in one transaction.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    abstract class PutTilesTemplate : IExternalCommand
    {
        protected UIDocument uiDoc;
        protected Document doc;
        protected List<CurveElement> curveEles;
        protected List<Line> lineList;
        protected Plane pl;
        protected Transform t;
        protected Plane objPlane;
        protected FaceProfileCaculator faceCaculator;
        protected UIPutCeilsForm uiForm;
        /// <summary>The chosen tile types.</summary>
        protected List<TileSymbolData> mdSymbols;
        /// <summary>The region lines the faces were closed from.</summary>
        protected List<Line> mdrLines;
        /// <summary>The region lines picked.</summary>
        protected List<Line> mdLines;

        protected abstract void GetCurveElementCol();

        protected abstract void GetLineList();

        protected abstract void SetTransform();

        /// <summary>
        /// Readies the view and the families; false stops the command.
        /// </summary>
        protected abstract bool JumpView();

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            uiDoc = commandData.Application.ActiveUIDocument;
            doc = uiDoc.Document;

            if (!TransactWith("载入族", JumpView)) return Result.Failed;
            var start = uiDoc.Selection.PickPoint("纹路起点");
            // the tile direction, from the first point to the second
            XYZ tileDir = (uiDoc.Selection.PickPoint("纹路方向") - start).Normalize();

            GetCurveElementCol();
            GetLineList();
            // The plane of the region lines, facing the view (the view's work plane when none is picked).
            pl = lineList.Any() ? Plane.CreateByNormalAndOrigin(uiDoc.ActiveView.ViewDirection, lineList[0].GetEndPoint(0)) : null;
            faceCaculator = new FaceProfileCaculator(lineList, pl == null ? uiDoc.ActiveView.GetPlaneFrame() : new PlaneFrame(pl.Origin, pl.XVec, pl.YVec));
            if (!faceCaculator.GetFaceProfileLists().Any()) return GetNoLinesResult();

            objPlane = pl;
            SetTransform();

            uiForm = new UIPutCeilsForm(doc) { TileDir = tileDir };
            if (uiForm.ShowDialog() != DialogResult.OK) return Result.Cancelled;

            Result result = Result.Failed;
            TransactWith("铺设", () => (result = ExistLinesResult()) == Result.Succeeded);
            return result;
        }

        /// <summary>
        /// The region lines close no face.
        /// </summary>
        protected virtual Result GetNoLinesResult()
        {
            TaskDialog.Show("铺设", "区域线未围成封闭区域！");
            return Result.Failed;
        }

        /// <summary>
        /// Readies the tile types chosen in the form and the region lines.
        /// </summary>
        protected virtual Result ExistLinesResult()
        {
            mdSymbols = uiForm.TileSymbols.Select(s => new TileSymbolData { UniqueId = s.UniqueId, Id = s.Id }).ToList();
            mdrLines = faceCaculator.FaceCurves;
            mdLines = lineList;
            return mdSymbols.Any() ? Result.Succeeded : Result.Failed;
        }

        private bool TransactWith(string name, System.Func<bool> action)
        {
            using (var transaction = new Transaction(doc, name))
            {
                transaction.Start();
                bool done = action();
                if (done) transaction.Commit();
                else transaction.RollBack();
                return done;
            }
        }
    }
}
