using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using EvroVik;

namespace FineDecoration.PutTilesOnFloor
{
    /// <summary>
    /// 排砖模板: the steps every tiling command runs. Execute keeps the command data, lets the
    /// subclass switch views, collects the region lines, builds the faces they close and lays the
    /// tiles in one transaction.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    abstract class PutTilesTemplate : IExternalCommand
    {
        protected ExternalCommandData commandData;
        protected string message;
        protected ElementSet elements;
        protected UIDocument uiDoc;
        protected Document doc;

        protected IEnumerable<CurveElement> curveElementCol;
        protected IEnumerable<Line> lineList;
        protected Transform transform;
        protected double moveZ;
        protected XYZ e1;
        protected XYZ e2;
        protected FaceProfileCaculator faceCaculator;

        protected abstract void GetCurveElementCol();
        protected abstract void GetLineList();
        protected abstract void SetTransform();
        /// <summary>Switches to a view the command can work in; its result is not checked.</summary>
        protected abstract bool JumpView();

        /// <summary>The lines close no face.</summary>
        protected virtual Result GetNoLinesResult()
        {
            return Result.Failed;
        }

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            this.commandData = commandData;
            this.message = message;
            this.elements = elements;
            uiDoc = commandData.Application.ActiveUIDocument;
            doc = uiDoc.Document;

            JumpView();
            PlaneFrame pf = uiDoc.ActiveView.GetPlaneFrame();
            transform = Transform.Identity;
            transform.Origin = pf.Origin;
            transform.BasisX = pf.BasisX;
            transform.BasisY = pf.BasisY;
            transform.BasisZ = pf.Normal;

            GetCurveElementCol();
            GetLineList();
            faceCaculator = new FaceProfileCaculator(lineList.ToList(), pf);
            if (!faceCaculator.GetFaceProfileList().GetFaceProfileList().Any())
                return GetNoLinesResult();
            SetTransform();

            using (Transaction trans = new Transaction(doc, "排砖"))
            {
                trans.Start();
                Result result = ExistLinesResult();
                trans.Commit();
                message = this.message;
                return result;
            }
        }

        /// <summary>
        /// Lays tiles of the size, gap and material that DecoTool holds over the faces, from the
        /// point and along the directions the vertical or oblique optimiser gives, as DirectShapes, and the gap between them when
        /// asked for and the tiles leave any of the face uncovered. The type name comes from the region line style: "GLS地砖区域线" gives "地砖".
        /// </summary>
        protected virtual Result ExistLinesResult()
        {
            TileUICrossOptions options = DecoTool.GetTileUIOptions();
            string typeName = curveElementCol.First().LineStyle.Name.Replace("GLS", "").Replace("区域线", "");
            TileInsOptDatas optDatas = new TileInsOptDatas
            {
                TypeName = typeName,
                StandardName = options.StandardName,
                TileHeight = options.TileThick / 304.8,
                ExtralHeight = options.TileOffset / 304.8,
                IsOblique = options is TileUIObliqueOptions,
            };
            Material material = doc.GetElementByName<Material>(options.MaterialName);
            optDatas.MaterialId = material?.Id ?? ElementId.InvalidElementId;

            foreach (FaceProfileList face in faceCaculator.GetFaceProfileLists())
            {
                // The optimiser starts the tiles from the face's lowest left corner.
                List<List<XYZ>> loops = face.GetFaceProfileList();
                XYZ corner = loops[0].OrderBy(p => p.X).ThenBy(p => p.Y).First();
                CrossPointOptimizer optimizer = options is TileUIObliqueOptions oblique ? new FloorObliqueOptimizer(corner, loops, oblique)
                    : (CrossPointOptimizer)new FloorVerticalOptimizer(corner, loops, (TileUIVerticalOptions)options);
                List<TileData> faceTiles = PutTilesManager.CreateFloorTiles(face, options, optimizer.GetOptimizedPoint(), optimizer.UVec, optimizer.VVec);
                new TileCreator(doc, faceTiles, optDatas, options.MaterialName).CreateDecElements();
                if (options.IsCreateGap && faceTiles.Sum(tile => Area(tile.Profiles)) < Area(face) - 1e-6)
                    new FloorGapCreator(doc, faceTiles, face, optDatas, typeName + "砖缝").CreateDecElements();
            }
            return Result.Succeeded;
        }

        /// <summary>The area a face's outer loop closes less its holes.</summary>
        private static double Area(FaceProfileList face) =>
            face.GetFaceProfileList().Select((l, i) => i == 0 ? Math.Abs(l.GetAreaByPoints()) : -Math.Abs(l.GetAreaByPoints())).Sum();
    }
}
