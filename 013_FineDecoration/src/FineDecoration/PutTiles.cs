/*
 * Abstract base for tile-placing commands. SetDocumentDatas caches the application, UI document
 * and document from the command data, and must run before any member that uses them.
 * JumpToTargetView checks the active view type and, on a match, sets transform from the view's
 * origin and directions. Derived classes supply Execute, the curve elements, the line list, the
 * transform and the result returned when no lines are found.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using GeomUtility;
using System.Collections.Generic;

namespace FineDecoration
{
    abstract class PutTiles
    {
        protected UIApplication uiApp;
        protected UIDocument uiDoc;
        protected Document doc;
        protected Autodesk.Revit.ApplicationServices.Application app;

        /// <summary>
        /// Set by JumpToTargetView when the active view matches.
        /// </summary>
        protected Transform transform;
        protected IEnumerable<CurveElement> curveElementCol;
        protected List<Line> allLineList;
        protected FaceProfileCaculator faceCaculator;
        
        protected abstract Result GetNoLinesResult();

        protected void SetDocumentDatas(ExternalCommandData commandData)
        {
            uiApp = commandData.Application;
            uiDoc = uiApp.ActiveUIDocument;
            doc = uiDoc.Document;
            app = uiApp.Application;
        }

        public abstract Result Execute(ExternalCommandData commandData);

        /// <summary>
        /// Only targetViewType[0] is compared, so calling with no types throws
        /// IndexOutOfRangeException. On a mismatch it returns false and leaves transform unchanged.
        /// The uiDoc parameter hides the field of the same name.
        /// </summary>
        protected bool JumpToTargetView(UIDocument uiDoc, params ViewType[] targetViewType)
        {
            Document doc = uiDoc.Document;
            View activeView = doc.ActiveView;
            // -1 is the invalid element id, passed to WorkPlane.
            ElementId elementId = new ElementId(-1);

            if (activeView.ViewType != targetViewType[0])
            {
                return false;
            }
            else
            {
                WorkPlane planeView = new WorkPlane(doc.ActiveView.Origin, doc.ActiveView.RightDirection, doc.ActiveView.UpDirection, false, elementId);
                DistancePoint origin = planeView.OriginPoint;
                // The axes come straight from the active view: right direction as X, up direction
                // as Y and view direction as Z.
                transform = Transform.Identity;
                transform.Origin = origin.Point;
                transform.BasisX = doc.ActiveView.RightDirection;
                transform.BasisY = doc.ActiveView.UpDirection;
                transform.BasisZ = doc.ActiveView.ViewDirection;
                return true;
            }
        }

        protected abstract void GetCurveElementCol();

        protected abstract void SetTransform();

        protected abstract void GetLineList();
    }
}
