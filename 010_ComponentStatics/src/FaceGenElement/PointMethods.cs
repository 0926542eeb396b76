/*
 * Vector and point helpers for orientation and proximity. They give a clockwise angle between two
 * directions about a view normal and classify a direction against a view's right and up axes. They
 * also compare coordinates within a tolerance, find the nearest point in a list and project a
 * point onto Z = 0. The view overload of Getquartile only reads the view's axes and forwards them
 * to the vector overload.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using System.Windows.Forms;

namespace FaceGenElement
{
    static partial class PointMethods
    {
        /// <summary>
        /// 得到点之间的夹角
        /// </summary>
        public static double GetAngle(this XYZ normal1, XYZ normal2, XYZ viewNormal)
        {
            Quartile quartile = Quartile.None;
            // AngleTo is in 0..π. Example: normal1 = X, normal2 = Y, viewNormal = Z gives a cross
            // product of Z with a positive dot against Z, so Right returns 2π − π/2 = 3π/2.
            double angle = normal1.AngleTo(normal2);
            // A zero cross product means the vectors are parallel or opposite. In that case the
            // sign of normal1 along normal2 picks Up or Down.
            if (normal1.CrossProduct(normal2).IsAlmostEqualTo(XYZ.Zero))
            {
                if (normal2.DotProduct(normal1) > 0) quartile = Quartile.Up;
                else quartile = Quartile.Down;
            }
            else
            {
                quartile = normal1.CrossProduct(normal2).DotProduct(viewNormal) > 0 ?
                    Quartile.Right : Quartile.Left;
            }
            // Returns the clockwise angle from normal1 to normal2 about the view normal: Up 0,
            // Left the angle, Down π, Right 2π less the angle.
            switch (quartile)
            {
                case Quartile.Right:
                    return Math.PI * 2 - angle;
                case Quartile.Left:
                    return angle;
                case Quartile.Up:
                    return 0;
                case Quartile.Down:
                    return Math.PI;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// 得到向量相对于参照向量的象限
        /// </summary>
        public static Quartile Getquartile(this XYZ normal, XYZ rightDirection, XYZ upDirection)
        {
            // Dot products are compared with exact zero, so Right, Left, Up and Down come back
            // only when the vector is exactly perpendicular to the other axis; e.g. (1,0,0)
            // against right X and up Y gives Right.
            if (normal.DotProduct(rightDirection) > 0)
            {
                if (normal.DotProduct(upDirection) > 0) return Quartile.Up_Right;
                else if (normal.DotProduct(upDirection) < 0) return Quartile.Down_Right;
                else return Quartile.Right;
            }
            else if (normal.DotProduct(rightDirection) < 0)
            {
                if (normal.DotProduct(upDirection) > 0) return Quartile.Up_Left;
                else if (normal.DotProduct(upDirection) < 0) return Quartile.Down_Left;
                else return Quartile.Left;
            }
            else
            {
                if (normal.DotProduct(upDirection) > 0) return Quartile.Up;
                else if (normal.DotProduct(upDirection) < 0) return Quartile.Down;
                else return Quartile.None;
            }
        }
        /// <summary>
        /// 比较两个点是否在一定阈值内相同
        /// </summary>
        public static bool IsNearTo(this XYZ dr1, XYZ dr2, int flag)
        {
            // Each coordinate is compared on its own with tolerance 0.0001. Flag 3 needs all three
            // to match, flags 0, 1 and 2 check X, Y or Z alone, and any other flag gives false.
            double tol = 0.0001;
            bool isX = Math.Abs(dr1.X - dr2.X) < tol;
            bool isY = Math.Abs(dr1.Y - dr2.Y) < tol;
            bool isZ = Math.Abs(dr1.Z - dr2.Z) < tol;
            if (flag == 3) return isX && isY && isZ;
            else if (flag == 0) return isX;
            else if (flag == 1) return isY;
            else if (flag == 2) return isZ;
            else return false;
        }
        /// <summary>
        /// 得到一个点在一个点列中离其最近的点
        /// </summary>
        public static XYZ NearToPt(this XYZ pt, List<XYZ> points)
        {
            // Starting at 10000 means points 10000 or farther away are never chosen, and an empty
            // list or no closer point returns XYZ.Zero. The strict < keeps the first of several
            // equally near points.
            double nearNum = 10000;
            XYZ nearPt = XYZ.Zero;
            foreach (var point in points)
            {
                double tempNum = pt.DistanceTo(point);
                if (tempNum < nearNum)
                {
                    nearNum = tempNum;
                    nearPt = point;
                }
            }
            return nearPt;
        }
        /// <summary>
        /// 返回向量按z坐标方向到Zero平面上的向量
        /// </summary>
        public static XYZ ToZero(this XYZ pt)
        {
            XYZ vector = new XYZ(0, 0, -1);
            // With vector (0,0,-1), pt.Z / -vector.Z equals pt.Z, so the result is (X, Y, 0); e.g.
            // (2,3,7) gives (2,3,0).
            return pt.Add(vector.Multiply(pt.Z / -vector.Z));
        }
        /// <summary>
        /// 储存方向相较于视图向量的象限信息
        /// </summary>
        public static Quartile Getquartile(this XYZ normal, Autodesk.Revit.DB.View view)
        {
            XYZ rigtDir = view.RightDirection;
            XYZ upDir = view.UpDirection;

            return normal.Getquartile(rigtDir, upDir);
        }
    }
}
