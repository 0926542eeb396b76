/*
 * Point and direction helpers for plan geometry. They project points onto lines, intersect lines,
 * test whether points lie on lines or inside a polygon, classify directions against a view, and
 * map a model point to window pixels. Most tests flatten to XY with ToZero and compare dot
 * products or distances rounded to three decimals. ProjectionTo and GetIntersection both go
 * through LineMethod.GetIntersectWithPlane, and OnRoomLines combines ProjectionTo, OnLines and
 * IsSameNormal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI.Events;



namespace MepProjects
{
    internal static class PointMethods
    {
        public static System.Drawing.Point ToWindowsPt(this XYZ pointInRevit, UIDocument uiDoc)
        {   //万恶的Windows坐标系统

            // The last open UI view supplies the zoom corners and window rectangle, while the
            // active view supplies the right direction. viewScale is window pixels per model unit
            // across the zoom box's X span.
            UIView uiView = uiDoc.GetOpenUIViews().Last();
            View view = uiDoc.ActiveView;
            IList<XYZ> viewBox = uiView.GetZoomCorners();
            double winWidth = uiView.GetWindowRectangle().Right - uiView.GetWindowRectangle().Left;
            double viewScale = winWidth / (viewBox[1].X - viewBox[0].X);
            double Xcoe = viewScale / 3.779999; //这个3.779999怎么来的 其实是 图纸上 的 3.78 mm就有用户空间的1 foot
            double Ycoe = viewScale / 3.779999;
            double Width = uiView.GetWindowRectangle().Right;      //最右
            double Height = uiView.GetWindowRectangle().Bottom;    //最下
            UV leftDown = new UV(viewBox[0].X, viewBox[0].Y);
            UV XY = new UV(view.RightDirection.X, view.RightDirection.Y);
            UV XYY = new UV(pointInRevit.X, pointInRevit.Y);
            UV r = XYY.Subtract(leftDown);
            // XX is the point's plan offset from the zoom box's lower corner, measured along the
            // view's right direction.
            double XX = XY.DotProduct(r);
            System.Drawing.Point result = new System.Drawing.Point();

            result.X = (int)(XX * Xcoe);
            // Y starts from half of what is left when the zoom box's height, scaled to the
            // window's width, is taken from the window's bottom. It then adds the point's Z above
            // the lower corner's Y, scaled. Both int casts truncate toward zero.
            result.Y = (int)((Height - Width * (viewBox[1].Y - viewBox[0].Y) / (viewBox[1].X - viewBox[0].X)) / 2 + (pointInRevit.Z - viewBox[0].Y) * Ycoe);

            return result;

        }

        public static double GetAngle(this XYZ normal1, XYZ normal2, XYZ viewNormal)
        {
            // An angle is returned only when the cross product points along viewNormal, in radians
            // rounded to 4 places; other turns and parallel vectors give 0. Example: (1,0,0) to
            // (0,1,0) with view normal (0,0,1) gives 1.5708, and the reverse order gives 0.
            return normal1.CrossProduct(normal2).DotProduct(viewNormal) > 0 ? Math.Round(Math.Acos(normal1.DotProduct(normal2)), 4) : 0;
        }

        public static bool Contain(this List<XYZ> directions, XYZ direction, int flag)
        {
            return directions.Exists(d => d.IsNearTo(direction, flag));
        }

        public static double DistanceToLine(this XYZ pt, Line line, bool extend)
        {

            double dis = 0;

            // Both inputs are flattened first, so the result is a plan distance. dir is the cosine
            // between the start-to-point vector and the line, so the point built below is the foot
            // of the perpendicular on the infinite line. Example: line (0,0)-(10,0) and point
            // (3,4) give dir 0.6, foot (3,0) and distance 4.
            line = line.ToZero();
            pt = pt.ToZero();

            XYZ norpt = (pt - line.GetEndPoint(0)).Normalize();
            double dir = norpt.DotProduct(line.Direction);

            if (extend)
                dis = pt.DistanceTo(line.GetEndPoint(0) + line.Direction.Normalize() * dir * pt.DistanceTo(line.GetEndPoint(0)));
            else
                dis = pt.DistanceTo(line.GetEndPoint(0) + line.Direction.Normalize() * dir * pt.DistanceTo(line.GetEndPoint(0)));

            return dis;

        }

        public static bool OnRoomLines(this XYZ pt,XYZ normal, List<Line> lines)
        {
            List<XYZ> iters = new List<XYZ>();

            lines.ForEach(l =>
            {
                // Each line is shifted along -normal by its start's component along normal, and
                // the point's foot on each shifted line is collected. At least three lines are
                // needed to build the plane.
                Line line =(Line)l.CreateTransformed(Transform.CreateTranslation(-normal * normal.DotProduct(l.GetEndPoint(0))));
                iters.Add(pt.ProjectionTo(line));
            });

            Plane plane =Plane.CreateByThreePoints(iters[0],iters[1],iters[2]);



            // Each line is first made level at its own start's Z, and a hit on any of them returns
            // true before the plane test.
            if (pt.OnLines(lines.Select(l=>l.ToLevel(l.GetEndPoint(0).Z)).ToList()))
            {
                return true;
            }
            else if (plane.Normal.IsSameNormal(pt-iters[0]))
            {
                return true;
            }
            else
            {
                return false;
            }

            
        }

        public static bool OnLines(this XYZ pt, List<Line> lines)
        {
            return lines.Exists(l => pt.OnLine(l));
        }

        public static bool OnLine(this XYZ pt, Line line)
        {
            // Line.Distance on a bound line measures to the segment, and rounding to 3 places
            // accepts any distance under 0.0005.
            return Math.Round(line.Distance(pt), 3) == 0;
        }

        public static bool IsNearTo(this XYZ dr1, XYZ dr2, int flag)
        {
            // Equal or opposite directions always return false. Otherwise the rounded absolute dot
            // product must equal flag, so flag 0 picks perpendicular directions.
            if (dr1.IsAlmostEqualTo(dr2)||dr1.IsAlmostEqualTo(-dr2))
            {

                return false;
            }
            else
            {
                return Math.Round(Math.Abs(dr1.DotProduct(dr2)), 3) == flag;
            }
        }

        public static XYZ ToZero(this XYZ pt)
        {
            return new XYZ(pt.X, pt.Y, 0);
        }

        public static XYZ ToLevel(this XYZ pt, double z)
        {
            return new XYZ(pt.X, pt.Y, z);
        }

        public static bool IsSameNormal(this XYZ normal1, XYZ normal2)
        {
            // Returns true whenever the rounded dot product is non-zero, so parallel, opposite and
            // oblique vectors all pass and only near-perpendicular ones fail. Example: (1,0,0)
            // with (-1,0,0) gives true, and with (0,1,0) gives false.
            return Math.Round(normal1.DotProduct(normal2), 3) != 0 && Math.Round(normal1.DotProduct(normal2), 3) != 0;
        }

        public static XYZ ProjectionTo(this XYZ pt, Line line)
        {
            // A plane through pt perpendicular to the line meets the infinite line at the foot of
            // the perpendicular. The plane's normal is the line's own direction, so the dot
            // product is never zero and the result is never null.
            Plane plane = Plane.CreateByNormalAndOrigin(line.Direction.Normalize(), pt);

            return line.GetIntersectWithPlane(plane);


        }

        /// <summary>
        /// Parallelism is tested on plan directions only, and matching or opposite plan directions
        /// return null. The point is where line2 crosses the vertical plane through line1.
        /// </summary>
        public static XYZ GetIntersection(this Line line1, Line line2)
        {
            XYZ l1 = line1.Direction.ToZero().Normalize();
            XYZ l2 = line2.Direction.ToZero().Normalize();


            if (l1.IsAlmostEqualTo(l2) || l1.IsAlmostEqualTo(-l2))
            {
                return null;
            }
            else
            {
                // l1 × Z is horizontal and square to line1's plan direction, so this is the
                // vertical plane through line1. Example: line1 along X from the origin gives the
                // plane y = 0, and a line2 from (2,-1,0) to (2,1,5) meets it at (2,0,2.5).
                Plane plane = Plane.CreateByNormalAndOrigin(l1.CrossProduct(XYZ.BasisZ), line1.GetEndPoint(0));
                return line2.GetIntersectWithPlane(plane);
            }

        }

        public static XYZ NearToPts(this XYZ pt, List<XYZ> points, XYZ normal)
        {
            // Each point is moved along normal until its offset from pt along normal is zero, for
            // a unit normal. The point nearest pt in plan is then returned; ties keep list order,
            // and an empty list makes First throw.
            points = points.Select(p =>
                p + normal * normal.DotProduct(pt - p)
                ).ToList();

            return points.OrderBy(p => pt.ToZero().DistanceTo(p.ToZero())).First();
        }

        public static bool InRegion(this XYZ pt, List<XYZ> pts, XYZ normal)
        {
            int num = pts.Count;
            bool isIn = false;

            // Even-odd ray casting in XY: each edge i–j that straddles pt.X with pt below it
            // toggles isIn. Edges with equal X never pass the straddle test, so the division is
            // never by zero. Example: the square (0,0),(2,0),(2,2),(0,2) and the point (1,1) cross
            // only the top edge, giving true.
            for (int i = 0, j = num - 1; i < num; j = i++)
            {
                if (((pts[i].X > pt.X) != (pts[j].X > pt.X)) && (pt.Y < (pts[j].Y - pts[i].Y) * (pt.X - pts[i].X) / (pts[j].X - pts[i].X) + pts[i].Y))
                {
                    isIn = !isIn;
                }
            }
            return isIn;


        }

        public static Quartile Getquartile(this XYZ normal, View view)
        {
            return normal.Getquartile(view.RightDirection, view.UpDirection);
        }

        public static Quartile Getquartile(this XYZ normal, XYZ rightDirection, XYZ upDirection)
        {
            // The right direction is tested first, so any normal not square to it returns 上 or 下
            // even if it also leans on the up direction. Only normals square to both return 无.
            // Example: (0.707,0.707,0) with right (1,0,0) gives 上.
            if (normal.IsSameNormal(rightDirection))
            {
                if (rightDirection.DotProduct(normal) > 0)

                    return Quartile.上;

                else return Quartile.下;
            }
            else if (normal.IsSameNormal(upDirection))
            {
                if (upDirection.DotProduct(normal) > 0)
                    return Quartile.右;
                else
                    return Quartile.左;
            }
            else
            {
                return Quartile.无;
            }
        }


    }


}
