/*
 * Derives geometry that ties a wall to one of its planar faces: GetGenarateBoundingbox computes a
 * vertical extent at the face and attaches the transform from GetGenerateWallTransform.
 * GetSolidList and GetWallSoild pull solids from the wall's geometry, and GetMidOffsetFromLocation
 * measures between the location curve and the bounding box. Most methods read the wall's
 * LocationCurve, so the wall must be curve-based, and GetWallSoild needs the shared Options
 * dictionary in GlobleDataStorage filled for the requested detail level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using PvLogiciels.dotNetProtector.Runtime;

namespace EvroVik
{
    /// <summary>
    /// 墙体扩展
    /// </summary>
    public static class WallExtension
    {
        /// <summary>
        /// 获取墙体生成边界盒
        /// </summary>
        /// <param name="wall"></param>
        /// <param name="pf"></param>
        /// <returns></returns>
        [NoInline]
        public static BoundingBoxXYZ GetGenarateBoundingbox(this Wall wall, PlanarFace pf)
        {
            // Start and end are the location curve's endpoints; cutStart and cutEnd are those
            // points projected back onto the curve and may replace them below.
            LocationCurve locationCurve = wall.Location as LocationCurve;
            XYZ XYZEnd = locationCurve.Curve.GetEndPoint(1);
            XYZ XYZStart = locationCurve.Curve.GetEndPoint(0);
            XYZ XYZ_Middle = 0.5 * (XYZEnd + XYZStart);
            XYZ cutEnd = locationCurve.Curve.Project(XYZEnd).XYZPoint;
            XYZ cutStart = locationCurve.Curve.Project(XYZStart).XYZPoint;
            // An endpoint is replaced only when its projection differs from the midpoint and lies
            // farther from the face than the distance from the start's face projection to the end.
            // Both tests use XYZStart, so a replacement made by the first test changes the
            // threshold of the second.
            if (!XYZ_Middle.IsAlmostEqualWithFeet(cutStart) && pf.Project(cutStart).XYZPoint.DistanceTo(cutStart) > pf.Project(XYZStart).XYZPoint.DistanceTo(XYZEnd))
            {
                XYZStart = cutStart;
            }
            if (!XYZ_Middle.IsAlmostEqualWithFeet(cutEnd) && pf.Project(cutEnd).XYZPoint.DistanceTo(cutEnd) > pf.Project(XYZStart).XYZPoint.DistanceTo(XYZEnd))
            {
                XYZEnd = cutEnd;
            }

            XYZ normal = pf.FaceNormal;
            XYZ XYZOther = pf.Origin;
            // Each endpoint becomes the face origin moved along the face normal; only the Z values
            // of these points are used below.
            XYZEnd = XYZOther + normal * (XYZOther.DotMultiply(normal) - XYZEnd.DotMultiply(normal));
            XYZStart = XYZOther + normal * (XYZOther.DotMultiply(normal) - XYZStart.DotMultiply(normal));
            // The vertical range spans both the wall's own bounding box and the two derived
            // points, whichever reaches further.
            double z_Wall_up = Math.Max(wall.get_BoundingBox(null).Max.Z, Math.Max(XYZEnd.Z, XYZStart.Z));
            double z_Wall_down = Math.Min(wall.get_BoundingBox(null).Min.Z, Math.Min(XYZEnd.Z, XYZStart.Z));

            BoundingBoxXYZ boundingBoxXYZ = new BoundingBoxXYZ();
            // Min and Max share the face origin's X and Y, so before the transform the box has no
            // extent in plan and only its height carries information.
            boundingBoxXYZ.Min = new XYZ(pf.Origin.X, pf.Origin.Y, z_Wall_down);
            boundingBoxXYZ.Max = new XYZ(pf.Origin.X, pf.Origin.Y, z_Wall_up);

            boundingBoxXYZ.Transform = wall.GetGenerateWallTransform(pf);

            return boundingBoxXYZ;
        }

        /// <summary>
        /// 获取生成墙体的变换矩阵
        /// </summary>
        /// <param name="wall"></param>
        /// <param name="pface"></param>
        /// <returns></returns>
        [NoInline]
        public static Transform GetGenerateWallTransform(this Wall wall, PlanarFace pface)
        {
            // RotateTo_Horizontal changes point and normal_face in place through ref before either
            // is used.
            GeometryCalculusAPI API = new GeometryCalculusAPI();
            Curve curv = (wall.Location as LocationCurve).Curve;
            XYZ point = pface.Origin;
            API.RotateTo_Horizontal(ref point);

            XYZ normal_face = pface.FaceNormal;
            API.RotateTo_Horizontal(ref normal_face);

            XYZ projectDirecion;

            // The curve is rotated about Z through the origin by the negated SignBetween angle,
            // then shifted by the X and Y parts of point, so the face origin sits over the origin
            // in plan.
            curv = curv.CreateTransformed(Transform.CreateRotationAtPoint(XYZ.BasisZ, -normal_face.SignBetween(XYZ.BasisX, XYZ.BasisY), XYZ.Zero));
            curv = curv.CreateTransformed(Transform.CreateTranslation(-point.DotMultiply(XYZ.BasisX) * XYZ.BasisX - point.DotMultiply(XYZ.BasisY) * XYZ.BasisY));

            XYZ center = 0.5 * (curv.GetEndPoint(0) + curv.GetEndPoint(1));

            // The dominant axis of the curve's midpoint picks an axis-aligned direction with its
            // sign: a midpoint at (-3, 1) gives -BasisX, and a tie such as (2, 2) goes to the Y
            // branch, giving BasisY.
            if (Math.Abs(center.X) > Math.Abs(center.Y))
            {
                if (center.X < 0)
                {
                    projectDirecion = -XYZ.BasisX;
                }
                else
                {
                    projectDirecion = XYZ.BasisX;
                }
            }
            else
            {
                if (center.Y < 0)
                {
                    projectDirecion = -XYZ.BasisY;
                }
                else
                {
                    projectDirecion = XYZ.BasisY;
                }
            }

            XYZ newY = projectDirecion.CrossMultiply(XYZ.BasisZ);
            // Transform multiplication applies the right operand first, so the result rotates
            // about Z by the plan angle of newY, Atan2(newY.Y, newY.X), and then translates by
            // point.
            return Transform.CreateTranslation(point) * Transform.CreateRotationAtPoint(XYZ.BasisZ, Math.Atan2(newY.Y, newY.X), XYZ.Zero);
        }

        /// <summary>
        /// 获取Solid
        /// </summary>
        /// <param name="ele"></param>
        /// <param name="opt"></param>
        /// <returns></returns>
        [NoInline]
        public static List<Solid> GetSolidList(this Element ele, Options opt)
        {
            List<Solid> solidsList = new List<Solid>();
            GeometryElement geometryElement = ele.get_Geometry(opt);
            // Only top-level objects whose runtime type is exactly Solid are kept; objects nested
            // inside geometry instances are not searched, and solids rejected by IsZeroTolerence
            // are dropped.
            foreach (GeometryObject geometryObject in geometryElement)
            {
                if (geometryObject.GetType() == typeof(Solid))
                {
                    Solid solid = geometryObject as Solid;
                    if (!solid.IsZeroTolerence())
                    {
                        solidsList.Add(solid);
                    }
                }
            }
            return solidsList;
        }

        /// <summary>
        /// 计算墙中线到中轴线的偏移距离
        /// </summary>
        /// <param name="wall"></param>
        /// <returns></returns>
        [NoInline]
        public static double GetMidOffsetFromLocation(this Wall wall)
        {
            XYZ XYZPointStart = (wall.Location as LocationCurve).Curve.GetEndPoint(0);
            XYZ XYZPointEnd = (wall.Location as LocationCurve).Curve.GetEndPoint(1);
            XYZ XYZNormal = (XYZPointEnd - XYZPointStart).CrossMultiply(XYZ.BasisZ);
            // OfVector applies only the rotation part of a transform, so the translation by the
            // bounding box maximum leaves the vector from GetCoordinateX unchanged.
            XYZ crossY = Transform.CreateTranslation(wall.get_BoundingBox(null).Max).OfVector(XYZNormal.GetCoordinateX());
            double length = crossY.DistanceToPlane((wall.Location as LocationCurve).Curve.GetEndPoint(0), XYZ.BasisX, XYZ.BasisY);
            // Returns 0 whenever length reaches 1E-06, so an offset is measured only when crossY
            // lies within that tolerance of the plane through the start point.
            if (length >= 1E-06) return 0.0;
            XYZ XYZPoint = (wall.Location as LocationCurve).Curve.Project(wall.get_BoundingBox(null).Max).XYZPoint;

            // The result is the distance from the bounding box maximum to its projection on the
            // location curve, scaled by 1 + 1e-06; a distance of 0.5 gives 0.5000005.
            return XYZPoint.DistanceTo(wall.get_BoundingBox(null).Max) + XYZPoint.DistanceTo(wall.get_BoundingBox(null).Max) * 1e-06;
        }

        /// <summary>
        /// 获取墙体的Solid
        /// </summary>
        /// <param name="wall"></param>
        /// <param name="detailLevel"></param>
        /// <returns></returns>
        [NoInline]
        public static Solid GetWallSoild(this Wall wall, ViewDetailLevel detailLevel)
        {
            // The largest-volume solid from GetSolidList is preferred; if that list is empty,
            // every Solid in the geometry, including those GetSolidList drops, is ranked by volume
            // instead, and null results when there is none.
            Options opt = GlobleDataStorage.Current.OptionDict[detailLevel];
            return
                wall.GetSolidList(opt).OrderBy(a => a.Volume).LastOrDefault() ?? wall.get_Geometry(opt).OfType<Solid>().OrderBy(a => a.Volume).LastOrDefault();
        }
    }
}
