/*
 * Converts points and lengths between Revit model coordinates and screen positions for the active
 * view, and finds the open UI view that shows the active view. The point path goes model point,
 * then view coordinates via PolygonTool.ConvertRvtPt2ViewPt, then an offset from the first zoom
 * corner, then a division by the view scale and Convert.FTtoM, then a multiplication by screen DPI
 * and a DPI/pixel mapping; the reverse path undoes these steps in turn. Screen origin, size and
 * section-box height come from ThisApp._fdInfo.IniScreen. Callers get the UIView these converters
 * need from FindActiveUIView.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Windows;

namespace BRABETRA {
    partial class RubberTool {  
        /// <summary>
        /// Clears uiView first, so a false return always leaves it null. Returns true only when an
        /// open UI view carries the active view's id; if several match, the last one in the list is
        /// kept.
        /// </summary>
        public static bool FindActiveUIView(UIDocument UiDoc, ref UIView uiView)
        {
            uiView = null;
            // Without an active view there is no id to match, so it warns and stops before
            // querying open views.
            if (UiDoc.ActiveView == null)
            {
                TaskDialog.Show("Warning", "NO ACTIVE VIEW! Operation on model is not allowed without a view.");
                return false;
            }
            IList<UIView> uiViews = UiDoc.GetOpenUIViews();
            foreach (UIView uv in uiViews)
            {
                // The static Equals call compares the two ElementIds by value.
                if (View.Equals(uv.ViewId, UiDoc.ActiveView.Id))
                    uiView = uv;
            }
            if (uiView == null)
            {
                TaskDialog.Show("Warning", "Cant find the current view!");
                return false;
            }
            return true;
        }
        #region original version - on safe detour
        /// <summary>
        /// The screen position is taken relative to IniScreen.IniLocation; a result outside IniSize
        /// comes back as (0,0), so callers cannot tell an off-screen point from a true origin
        /// point.
        /// </summary>
        public static System.Drawing.Point ConvertRevitPt2ScreenPtBACK(Document doc, UIView view, XYZ ptRevit) {
            XYZ ptView = BRABETRA.PolygonTool.ConvertRvtPt2ViewPt(doc, view, ptRevit);
            long screenDPI = BRABETRA.PolygonTool.GetScreenDPI();
            double scale = ((View)doc.GetElement(view.ViewId)).Scale;
            double center_x = view.GetZoomCorners()[0].X;
            double center_y = view.GetZoomCorners()[0].Y;
            XYZ pt_m = new XYZ(ptView.X - center_x, ptView.Y - center_y, 0);
            //pt_m (meter) -> pt_ft (foot) -> pt_screen_ft (screenFoot) -> pt_screen_px (pixel)                        
            XYZ pt_ft = new XYZ(pt_m.X/BRABETRA.Convert.FTtoM, pt_m.Y/BRABETRA.Convert.FTtoM, pt_m.Z);
            // Dividing by the view scale turns model feet into paper feet; for example, 10 ft at
            // Scale 100 gives 0.1 ft, which is 9.6 at 96 DPI.
            XYZ pt_screen_ft = pt_ft / scale;
            System.Drawing.Point ptScreenDPI = new System.Drawing.Point(ThisApp._fdInfo.IniScreen.IniLocation.X + (int)(pt_screen_ft.X * screenDPI),
                ThisApp._fdInfo.IniScreen.IniLocation.Y + (int)(pt_screen_ft.Y * screenDPI));

            // The bounds check is made on the DPI-unit point, before the pixel mapping.
            if (ptScreenDPI.X < 0 || ptScreenDPI.X > ThisApp._fdInfo.IniScreen.IniSize.X
                || ptScreenDPI.Y < 0 || ptScreenDPI.Y > ThisApp._fdInfo.IniScreen.IniSize.Y) {                
		        return new System.Drawing.Point(0,0);
            }
            
            System.Drawing.Point ptScreenPix = ConvertScreenPtPix_ScreenPtDPI(ptScreenDPI);
            return ptScreenPix;
        }
        /// <summary>
        /// Inverts the steps above: pixel to DPI point, minus IniLocation, divided by DPI, times
        /// scale, times FTtoM, plus the zoom corner, then back into model coordinates.
        /// </summary>
        public static XYZ ConvertScreenPt2RevitPtBACK(Document doc, UIView view, System.Drawing.Point ptScreen) {            
            long screenDPI = BRABETRA.PolygonTool.GetScreenDPI();
	        double scale = ((View)doc.GetElement(view.ViewId)).Scale;
            
            System.Drawing.Point ptScreenDPI = ConvertScreenPtDPI_ScreenPtPix(ptScreen); 
            XYZ ptMLenFt = new XYZ((double)(ptScreenDPI.X - ThisApp._fdInfo.IniScreen.IniLocation.X) / screenDPI,
                               (double)(ptScreenDPI.Y - ThisApp._fdInfo.IniScreen.IniLocation.Y) / screenDPI,
                               0);
            XYZ ptModelM_ft = ptMLenFt * scale;
            
            double center_x = view.GetZoomCorners()[0].X;
            double center_y = view.GetZoomCorners()[0].Y;
            //here the attention should be noted.  view.Corners is 1 foot different than in the Zoom
            //one is 1 foot larger and the other is 1 foot less. The difference is really significant, so dont take Corners. (maybe a bug)
            XYZ ptModelM = new XYZ(ptModelM_ft.X*BRABETRA.Convert.FTtoM + center_x,ptModelM_ft.Y*BRABETRA.Convert.FTtoM + center_y,0);
            XYZ rvtPtModelM = PolygonTool.ConvertViewPt2RvtPt(doc, view, ptModelM);

            return rvtPtModelM;
        }
        /// <summary>
        /// Scales a length with no corner offset. At Scale 100 and 96 DPI, mYPerPixel is
        /// 100*FTtoM/96, and X uses the same ratio.
        /// </summary>
        public static System.Drawing.Point ConvertRevitLenToScreenLenBACK(Document doc, UIView view, XYZ ptRevit) {
            double mToFt = Convert.FTtoM;
	        double screenDPI = PolygonTool.GetScreenDPI();
	        double mYPerPixel = ((View)doc.GetElement(view.ViewId)).Scale*mToFt / screenDPI;
	        double mXPerPixel = mYPerPixel;
            System.Drawing.Point pt= new System.Drawing.Point((int)(ptRevit.X/mXPerPixel),(int)(ptRevit.Y/mYPerPixel));
            return pt;
        }
        #endregion
        #region revised version - on the way to return to the safe version
        /// <summary>
        /// Unlike the earlier forward conversion, it adds no IniLocation offset and does no
        /// off-screen check, so the result is measured from the zoom corner.
        /// </summary>
        public static System.Drawing.Point ConvertRevitPt2ScreenPt(Document doc, UIView uiView, XYZ ptRevit) {
            double screenDPI = PolygonTool.GetScreenDPI();
            // Folds the feet-to-metre factor into the scale, e.g. Scale 100 gives 100*0.3048,
            // about 30.48.
            double scale = ((View)doc.GetElement(uiView.ViewId)).Scale*Convert.FTtoM;
            double center_x = uiView.GetZoomCorners()[0].X;
            double center_y = uiView.GetZoomCorners()[0].Y;            
            XYZ ptView = BRABETRA.PolygonTool.ConvertRvtPt2ViewPt(doc, uiView, ptRevit);
            // For example, a point 61 units right of the corner at Scale 100 gives 61/30.48, about
            // 2.0, which becomes about 192 at 96 DPI.
            XYZ pt_screen_ft = new XYZ((ptView.X - center_x)/scale, (ptView.Y - center_y)/scale,0);
            XYZ pt_screen_dpi = pt_screen_ft * screenDPI;
            System.Drawing.Point screenPt = ConvertScreenPtDPI_ScreenPtPix(new System.Drawing.Point((int)pt_screen_dpi.X,(int)pt_screen_dpi.Y));
            return screenPt;
        }
        /// <summary>
        /// Z comes from IniSectionBoxFt.IniSecCenter.Z, so every returned point lies at the
        /// section-box centre height rather than at zero.
        /// </summary>
        public static XYZ ConvertScreenPt2RevitPt(Document doc, UIView view, System.Drawing.Point ptScreen) {
            double screenDPI = PolygonTool.GetScreenDPI();
            double scale = ((View)doc.GetElement(view.ViewId)).Scale;
            System.Drawing.Point ptScreenDPI = ConvertScreenPtPix_ScreenPtDPI(ptScreen);
            double center_x = view.GetZoomCorners()[0].X;
            double center_y = view.GetZoomCorners()[0].Y;
            // Here the scale has no FTtoM factor; the next statement applies it when the zoom
            // corner is added.
            XYZ ptScreen_ft = new XYZ(ptScreenDPI.X / screenDPI * scale, ptScreenDPI.Y/screenDPI * scale,
                ThisApp._fdInfo.IniScreen.IniSectionBoxFt.IniSecCenter.Z);//ft                        
            XYZ ptScreen_m = new XYZ(ptScreen_ft.X * Convert.FTtoM + center_x, ptScreen_ft.Y * Convert.FTtoM + center_y, 
                ThisApp._fdInfo.IniScreen.IniSectionBoxFt.IniSecCenter.Z*Convert.FTtoM);
            XYZ ptOffsetM = PolygonTool.ConvertViewPt2RvtPt(doc, view, ptScreen_m);
                        
            return ptOffsetM;        
        }
        /// <summary>
        /// Works the same way as ConvertRevitLenToScreenLenBACK. The int casts truncate toward
        /// zero, so any fraction of a pixel is lost.
        /// </summary>
        public static System.Drawing.Point ConvertRevitLenToScreenLen(Document doc, UIView view, XYZ ptRevit) {
            double mToFt = Convert.FTtoM;
            double screenDPI = PolygonTool.GetScreenDPI();
            double mYPerPixel = ((View)doc.GetElement(view.ViewId)).Scale * mToFt / screenDPI;
            double mXPerPixel = mYPerPixel;
            System.Drawing.Point pt = new System.Drawing.Point((int)(ptRevit.X / mXPerPixel), (int)(ptRevit.Y / mYPerPixel));
            return pt;
        }
        #endregion
    }
}
