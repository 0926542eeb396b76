// Stand-in for Revit's Autodesk.Revit.UI.UIView: an open view window (a fixed 1000 x 800 window on the view's 100 x 80 ft area).
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public partial class UIView
    {
        private readonly View view;
        internal UIView(View view) { this.view = view; }
        public ElementId ViewId => view.Id;
        public System.Collections.Generic.IList<XYZ> GetZoomCorners() => new[] { view.Origin, view.Origin.Add(view.RightDirection.Multiply(100)).Add(view.UpDirection.Multiply(80)) };
        public Rectangle GetWindowRectangle() => new Rectangle(0, 0, 1000, 800);
        public void ZoomToFit() { }
        public void ZoomAndCenterRectangle(XYZ viewCorner1, XYZ viewCorner2) { }
    }
}
