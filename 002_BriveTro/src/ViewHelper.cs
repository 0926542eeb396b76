/*
 * Converts between screen pixels and model coordinates for a Revit view. Each method finds the
 * open UIView for the view and gets its window rectangle in pixels and its zoom corners in model
 * space. The ratio of their diagonals sets the scale. The view's RightDirection and UpDirection
 * serve as the screen axes. The two WorldToScreen variants differ only in whether points beyond
 * the window edges get negative offsets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

using Autodesk.Revit.DB;

using BriveTro.MathHelper;

namespace BriveTro
{
    public static class ViewHelper
    {
        /// <summary>
        /// 获取屏幕坐标转化的图纸坐标
        /// </summary>
        /// <param name="view"></param>
        /// <param name="point"></param>
        /// <returns></returns>
        public static XYZ ScreenToWorld(this View view, System.Drawing.Point point)
        {
            XYZ res=null ;
            // A null view is reported with NullReferenceException rather than
            // ArgumentNullException.
            if (view == null)
            {
                throw new NullReferenceException();
            }
            Document doc =view.Document ;

            UIDocument uidoc = new UIDocument(doc);
            // The view must be open in a window; otherwise there is no UIView and the method
            // throws below.
            UIView uiview = uidoc.GetOpenUIViews().FirstOrDefault((m) => m.ViewId == view.Id);
            if (uiview == null)
            {
                throw new NullReferenceException();
            }

            Rectangle rect = uiview.GetWindowRectangle();
            // The two zoom corners are opposite corners of the visible area in model coordinates;
            // index 0 is used as the origin for the offsets below.
            IList<XYZ> zoomcorners = uiview.GetZoomCorners();

            XYZ screenpoint0 = new XYZ(rect.Left ,rect.Bottom ,0);
            XYZ screenpoint1 = new XYZ(rect.Right,rect.Top , 0);

            // Model length per pixel. For example, a 50-foot zoom diagonal over a 1000-pixel
            // window diagonal gives 0.05 feet per pixel.
            double distance = zoomcorners[0].DistanceTo(zoomcorners[1]) 
                / screenpoint0.DistanceTo(screenpoint1);


            // Screen Y grows downward, so Y is measured up from the bottom edge. With Left 100,
            // Bottom 800 and point (300,600), both offsets are 200 pixels, or 10 feet at 0.05 feet
            // per pixel.
            double dbx = distance * (point.X - rect.Left );
            double dby = distance *  ( rect.Bottom - point.Y);

            // Directions come from the view parameter, matching the UIView found above.
            XYZ upDirection = view .UpDirection ;
            XYZ rightDirection = view.RightDirection;


            // The result lies in the plane of the zoom corners, so depth along the view direction
            // is not recovered.
            res = zoomcorners[0] + dbx * rightDirection + dby * upDirection ;
            return res;


        }

        /// <summary>
        /// 获取图纸坐标投影到屏幕的坐标（以第一角点为原点的屏幕坐标）
        /// ，图形超出边框不会输出负的像素坐标
        /// </summary>
        /// <param name="view"></param>
        /// <param name="xyz"></param>
        /// <returns></returns>
        public static System.Drawing.Point WorldToScreen(this View view, XYZ xyz)
        {
            if (view == null)
            {
                throw new NullReferenceException();
            }

            System.Drawing.Point res =System.Drawing.Point.Empty;
            Plane plan = null;
            UIDocument uidoc= new UIDocument ( view.Document);

            // Unlike ScreenToWorld, a view that is not open falls back to the UIView from
            // BrideZo.Activeuiview instead of throwing.
            UIView uiview=uidoc.GetOpenUIViews().FirstOrDefault((m) => m.ViewId == view.Id) ?? BrideZo.Activeuiview(uidoc);

           XYZ zoomcorner = uiview.GetZoomCorners()[0];

            // The plane passes through the first zoom corner and faces the view direction. The
            // point is taken onto it with ProjectToPlane, so its depth does not affect the pixel
            // result.
            plan  = new Plane (view.ViewDirection.Normalize (),zoomcorner );

            Line line1  =Line.CreateUnbound(xyz,view.ViewDirection );  

            XYZ projetpoint = xyz.ProjectToPlane(plan);

            Rectangle rect = uiview.GetWindowRectangle();
            IList<XYZ> zoomcorners = uiview.GetZoomCorners();

            XYZ screenpoint0 = new XYZ( rect.Left ,  rect.Bottom ,0);
            XYZ screenpoint1 = new XYZ( rect.Right  , rect.Top  ,0) ;

            XYZ screenpoint2 = new XYZ( rect.Left ,  rect.Top ,0) ;

            // Pixels per model unit, the inverse of the ratio used in ScreenToWorld.
            double distance = screenpoint0.DistanceTo(screenpoint1) / zoomcorners[0].DistanceTo(zoomcorners[1]);
            Line line2 = Line.CreateUnbound(zoomcorners[0],view.RightDirection);
            Line line3 = Line.CreateUnbound(zoomcorners[0],view.UpDirection);

            Line line4 = Line.CreateUnbound(zoomcorners[1], view.RightDirection);
            Line line5 = Line.CreateUnbound(zoomcorners[1], view.UpDirection);//RightDirection 是从左边算起的

            // Line.Distance is unsigned. tempx is the pixel distance below the top edge (line4),
            // and tempy is the distance right of the left edge (line3). Points outside the window
            // therefore still give positive offsets.
            double tempx=  line4 .Distance (projetpoint )* distance ;
            double tempy = line3.Distance(projetpoint) * distance;

            Transform transform = Transform.Identity;//变换坐标系

            transform.Origin = line4.GetIntersection(line5);
            transform.BasisX = view.RightDirection.Normalize();
            transform.BasisY = -view.UpDirection.Normalize();
            transform.BasisZ = transform.BasisX.CrossProduct(transform.BasisY).Normalize();

            // X takes tempy and Y takes tempx, counted from the window's top-left pixel. With Left
            // 100, Top 50 and 20 px/ft, a point 10 ft right and 4 ft down maps to (300,130).
            XYZ xyznew = screenpoint2 + new XYZ(tempy ,tempx , 0);

            // The int casts truncate fractional pixels toward zero.
            res = new System.Drawing.Point ((int )xyznew.X ,(int)xyznew.Y);

            return res;
        }



        /// <summary>
        /// 获取图纸坐标投影到屏幕的坐标（
        /// 以第一角点为原点的屏幕坐标）
        /// ，图形超出边框会输出负的像素坐标
        /// </summary>
        /// <param name="view"></param>
        /// <param name="xyz"></param>
        /// <returns></returns>
        public static System.Drawing.Point WorldToScreen_CrossBorder(this View view, XYZ xyz)
        {
            if (view == null)
            {
                throw new NullReferenceException();
            }

            System.Drawing.Point res = System.Drawing.Point.Empty;
            Plane plan = null;
            UIDocument uidoc = new UIDocument(view.Document);

            // As in WorldToScreen, the active UIView is used when the view is not open.
            UIView uiview = uidoc.GetOpenUIViews().FirstOrDefault((m) => m.ViewId == view.Id) ?? BrideZo.Activeuiview(uidoc);

            XYZ zoomcorner = uiview.GetZoomCorners()[0];

            plan = new Plane(view.ViewDirection.Normalize(), zoomcorner);

            Line line1 = Line.CreateUnbound(xyz, view.ViewDirection);

            XYZ projetpoint = xyz.ProjectToPlane(plan);

            Rectangle rect = uiview.GetWindowRectangle();
            IList<XYZ> zoomcorners = uiview.GetZoomCorners();

            XYZ screenpoint0 = new XYZ(rect.Left, rect.Bottom, 0);
            XYZ screenpoint1 = new XYZ(rect.Right, rect.Top, 0);

            XYZ screenpoint2 = new XYZ(rect.Left, rect.Top, 0);

            // Pixels per model unit, computed exactly as in WorldToScreen.
            double distance = screenpoint0.DistanceTo(screenpoint1) / zoomcorners[0].DistanceTo(zoomcorners[1]);
            Line line2 = Line.CreateUnbound(zoomcorners[0], view.RightDirection);
            Line line3 = Line.CreateUnbound(zoomcorners[0], view.UpDirection);

            Line line4 = Line.CreateUnbound(zoomcorners[1], view.RightDirection);
            Line line5 = Line.CreateUnbound(zoomcorners[1], view.UpDirection);

            // These are unsigned edge distances. The sign is restored below from the point's
            // position relative to the top-left corner.
            double tempx = line4.Distance(projetpoint) * distance;
            double tempy = line3.Distance(projetpoint) * distance;

            Transform transform = Transform.Identity;//变换坐标系

            // The origin is where the top-edge line meets the left-edge line, the top-left corner
            // of the view in model space. X points right and Y points down, like screen pixels.
            transform.Origin = line4.GetIntersection(line3);
            transform.BasisX = view.RightDirection.Normalize();
            transform.BasisY = -view.UpDirection.Normalize();
            transform.BasisZ = transform.BasisX.CrossProduct(transform.BasisY).Normalize();

            // In this frame, negative X means left of the left edge and negative Y means above the
            // top edge.
            XYZ p = transform.Inverse.OfPoint(projetpoint);
            if (p.X<0)
            {
                // For a point 3 ft left of the left edge at 20 px/ft, tempy becomes -60, so the
                // pixel X is Left - 60.
                tempy = -tempy;
            }
            if (p.Y<0)
            {
                tempx = -tempx;
            }

            // Same axis swap as WorldToScreen, but the offsets may now be negative and give pixels
            // outside the window.
            XYZ xyznew = screenpoint2 + new XYZ(tempy, tempx, 0);

            res = new System.Drawing.Point((int)xyznew.X, (int)xyznew.Y);

            return res;
        }
    }
}
