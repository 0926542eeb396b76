/*
 * Converts model points into a view's own right-up-toward frame and back, and reads the screen DPI
 * used to scale pixel points.
 */
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace BRABETRA
{
    /// <summary>
    /// 视图坐标: model points in a view's frame (right, up, toward the viewer) and back.
    /// </summary>
    public static class PolygonTool
    {
        public static XYZ ConvertRvtPt2ViewPt(Document doc, UIView uiView, XYZ ptRevit)
        {
            View view = (View)doc.GetElement(uiView.ViewId);
            // Each local coordinate is the dot product of the offset from the view origin with one
            // view axis; a point 2 ft right of the origin gives (2, 0, 0).
            XYZ d = ptRevit - view.Origin;
            return new XYZ(d.DotProduct(view.RightDirection), d.DotProduct(view.UpDirection), d.DotProduct(view.ViewDirection));
        }

        public static XYZ ConvertViewPt2RvtPt(Document doc, UIView uiView, XYZ ptView)
        {
            View view = (View)doc.GetElement(uiView.ViewId);
            // Sums the axes weighted by the local coordinates, undoing the dot products above for
            // orthonormal axes.
            return view.Origin + view.RightDirection * ptView.X + view.UpDirection * ptView.Y + view.ViewDirection * ptView.Z;
        }

        /// <summary>The screen's dots per inch.</summary>
        public static long GetScreenDPI()
        {
            // A Graphics made from a zero handle covers the whole screen; only the horizontal DPI
            // is read, cut to a whole number.
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
            {
                return (long)g.DpiX;
            }
        }
    }
}
