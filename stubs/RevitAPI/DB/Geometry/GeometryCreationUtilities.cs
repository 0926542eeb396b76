// Stand-in for Revit's Autodesk.Revit.DB.GeometryCreationUtilities: extrusion solids, computed for real.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public static partial class GeometryCreationUtilities
    {
        /// <summary>Sweeps the profile loops (the first is the outer one, the others holes) along direction by distance.</summary>
        public static Solid CreateExtrusionGeometry(IList<CurveLoop> profileLoops, XYZ extrusionDir, double extrusionDist)
        {
            if (profileLoops.Count == 0 || profileLoops.Any(l => l.IsOpen())) throw new Autodesk.Revit.Exceptions.ArgumentException("The profile loops must be closed.");
            if (extrusionDist <= 0) throw new Autodesk.Revit.Exceptions.ArgumentOutOfRangeException("extrusionDist");
            XYZ dir = extrusionDir.Normalize();
            Transform move = Transform.CreateTranslation(dir.Multiply(extrusionDist));
            Solid s = new Solid();
            List<CurveLoop> top = profileLoops.Select(l => CurveLoop.CreateViaTransform(l, move)).ToList();
            s.FaceList.Add(new PlanarFace(dir.Negate(), profileLoops));
            s.FaceList.Add(new PlanarFace(dir, top));
            double sign = profileLoops[0].AreaVector().DotProduct(dir) >= 0 ? 1 : -1;
            foreach (CurveLoop loop in profileLoops)
            {
                double loopSign = loop == profileLoops[0] ? sign : -sign;
                foreach (Curve c in loop)
                {
                    Curve c1 = c.CreateTransformed(move);
                    CurveLoop side = CurveLoop.Create(new List<Curve> { c, Line.CreateBound(c.GetEndPoint(1), c1.GetEndPoint(1)), c1.CreateReversed(), Line.CreateBound(c1.GetEndPoint(0), c.GetEndPoint(0)) });
                    if (c is Line line) s.FaceList.Add(new PlanarFace(line.Direction.CrossProduct(dir).Multiply(loopSign), new[] { side }));
                    else if (c is Arc arc) s.FaceList.Add(new CylindricalFace(arc, dir, extrusionDist, new[] { side }));
                    s.EdgeCurves.Add(c); s.EdgeCurves.Add(c1);
                    s.EdgeCurves.Add(Line.CreateBound(c.GetEndPoint(0), c1.GetEndPoint(0)));
                }
            }
            double area = 0; XYZ moment = XYZ.Zero;
            foreach (CurveLoop loop in profileLoops)
            {
                // area-weighted centroid of a triangle fan, signed by the loop's orientation
                List<XYZ> p = loop.Polygon();
                for (int i = 1; i + 1 < p.Count; i++)
                {
                    double a = p[i].Subtract(p[0]).CrossProduct(p[i + 1].Subtract(p[0])).DotProduct(dir) / 2 * sign;
                    area += a; moment = moment.Add(p[0].Add(p[i]).Add(p[i + 1]).Divide(3).Multiply(a));
                }
            }
            s.volume = Math.Abs(area) * extrusionDist;
            s.centroid = area == 0 ? XYZ.Zero : moment.Divide(area).Add(dir.Multiply(extrusionDist / 2));
            return s;
        }
    }
}
