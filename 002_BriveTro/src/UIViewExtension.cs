/*
 * Zooms a Revit UIView onto model elements. For one element it takes the element's location centre
 * and builds a fixed-size box around it. For a list of elements it builds the axis-aligned box
 * around all their location points and curve endpoints. Both cases pass the box corners to
 * ZoomAndCenterRectangle and fall back to ZoomToFit when there is nothing to frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace BriveTro
{
    public static class UIViewExtension
    {
        /// <summary>
        ///   Adjust the view so the element fits
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="uiview"></param>
        /// <param name="elementid"></param>
        public static void ZoomToFitElement(this Document doc, UIView uiview, ElementId elementid)
        {
            //定位view到题元素
            Element ele = doc.GetElement(elementid);

            // Revit works internally in feet. Each box corner sits 10 feet from the centre along
            // the main diagonal, about 5.77 feet along each axis.
            double distance = 10; //相机之间与目标点的距离为10

            //依据点坐标设置相机的目标

            XYZ origin = null;
            Curve curve = null;
            XYZ center = null;//缩放中心


            Location loc = ele.Location;

            // An element with neither a point nor a curve location has no centre to zoom to: the
            // view is zoomed to fit, as ZoomToFitElements does when it has nothing to zoom to.
            if (loc is LocationPoint)
            {
                // A point-located element, such as a family instance, is centred on its insertion
                // point.
                origin = (loc as LocationPoint).Point;
                center = origin;
            }
            else if (loc is LocationCurve)
            {
                curve = (loc as LocationCurve).Curve;
                // With normalized set to true, parameter 0.5 is the curve's midpoint, halfway
                // between its ends.
                center = curve.Evaluate(0.5, true);//获取中点
            }
            else
            {
                uiview.ZoomToFit();
                return;
            }
            
            View v = doc.ActiveView;

            Transform trf = Transform.Identity;
            trf.Origin = new XYZ();
            trf.BasisX = XYZ.BasisX;//坐标正方向可为轴的正方向，也可相反
            trf.BasisY = XYZ.BasisY;
            trf.BasisZ = XYZ.BasisZ;

            XYZ left = new XYZ(-1, -1, -1).Normalize();
            XYZ right = new XYZ(1, 1, 1).Normalize();

            // For a centre at (0,0,0), p1 is about (-5.77,-5.77,-5.77) and p2 is about
            // (5.77,5.77,5.77), which gives a fixed cube whatever the element's size.
            XYZ p1 = center + distance * left;
            XYZ p2 = center + distance * right;



            // The two points are opposite corners of the rectangle that the view zooms to and
            // centres on.
            uiview.ZoomAndCenterRectangle(p1,p2);

        }

        /// <summary>
        /// 缩放到元素
        /// </summary>
        /// <param name="uiview"></param>
        /// <param name="element"></param>
        public static void ZoomToFitElement(this UIView uiview, Element element)
        {
           // Uses the element's own document, so the element and view must belong to the same
           // model.
           ZoomToFitElement(element.Document, uiview, element.Id);
        }

        /// <summary>
        ///  Adjust the view so the element fits
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="acuiview"></param>
        /// <param name="eleIds"></param>
        public static void ZoomToFitElements(this Document doc, UIView acuiview, List<ElementId> eleIds)
        {
            // Min and max are taken per axis from these lists to form the axis-aligned bounding
            // box.
            List<double> xList = new List<double>();
            List<double> yList = new List<double>();
            List<double> zList = new List<double>();

            foreach (ElementId id in eleIds)
            {
                Element ele = doc.GetElement(id);

                Location loc = ele.Location;
                // A point location adds one point. A curve adds only its two endpoints, so an
                // arc's bulge between them is not counted. Elements with any other location add
                // nothing.
                if (loc is LocationPoint)
                {
                    LocationPoint ptLoc = loc as LocationPoint;

                    xList.Add(ptLoc.Point.X);
                    yList.Add(ptLoc.Point.Y);
                    zList.Add(ptLoc.Point.Z);
                }
                else if (loc is LocationCurve)
                {
                    LocationCurve crvLoc = loc as LocationCurve;
                    Curve curve = crvLoc.Curve;
                    XYZ startpoint = curve.GetEndPoint(0);
                    XYZ endpoint = curve.GetEndPoint(1);
                    xList.Add(startpoint.X);
                    yList.Add(startpoint.Y);
                    zList.Add(startpoint.Z);
                    xList.Add(endpoint.X);
                    yList.Add(endpoint.Y);
                    zList.Add(endpoint.Z);
                }
            }

            // All three lists grow together, so they are either all empty or all filled. They are
            // empty when eleIds is empty or no element has a point or curve location.
            if (xList.Count != 0 && yList.Count != 0 && zList.Count != 0)
            {
                // Points (0,0,0), (10,5,2) and (3,-1,4) give a lower corner of (0,-1,0) and an
                // upper corner of (10,5,4).
                XYZ newat = new XYZ(xList.Min(), yList.Min(), zList.Min());
                XYZ newar = new XYZ(xList.Max(), yList.Max(), zList.Max());

                UIDocument acuidoc = new UIDocument(doc);
                acuiview.ZoomAndCenterRectangle(newat, newar);
            }
            else
            {
                //若没有要缩放的对象，则全缩放
                UIView acview = BrideZo.Activeuiview(new UIDocument(doc));

                // In this branch the zoom-to-fit applies to the UIView from BrideZo.Activeuiview,
                // not to acuiview.
                acview.ZoomToFit();
            }
        }
    }
}
