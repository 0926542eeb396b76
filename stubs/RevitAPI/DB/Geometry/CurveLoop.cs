// Stand-in for Revit's Autodesk.Revit.DB.CurveLoop: a chain of curves, open or closed, computed for real.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class CurveLoop : IEnumerable<Curve>
    {
        private List<Curve> curves = new List<Curve>();

        public CurveLoop() { }

        public static CurveLoop Create(IList<Curve> curves)
        {
            CurveLoop loop = new CurveLoop();
            foreach (Curve c in curves) loop.Append(c);
            return loop;
        }

        public static CurveLoop CreateViaCopy(CurveLoop original) => Create(original.curves.Select(c => c.Clone()).ToList());
        public static CurveLoop CreateViaTransform(CurveLoop loop, Transform transform) => Create(loop.curves.Select(c => c.CreateTransformed(transform)).ToList());

        public void Append(Curve curve)
        {
            if (curves.Count > 0 && !curves[curves.Count - 1].GetEndPoint(1).IsAlmostEqualTo(curve.GetEndPoint(0), 1e-6))
                throw new Autodesk.Revit.Exceptions.ArgumentException("The curve is not contiguous with the loop.");
            curves.Add(curve);
        }

        public bool IsOpen() => curves.Count == 0 || !curves[curves.Count - 1].GetEndPoint(1).IsAlmostEqualTo(curves[0].GetEndPoint(0), 1e-6);

        public void Transform(Transform transform) => curves = curves.Select(c => c.CreateTransformed(transform)).ToList();

        public void Flip()
        {
            curves.Reverse();
            curves = curves.Select(c => c.CreateReversed()).ToList();
        }

        internal List<XYZ> Polygon() => curves.SelectMany(c => c.Tessellate().Take(c.Tessellate().Count - 1)).ToList();

        /// <summary>Vector area of the closed loop (Newell): its direction is the loop's normal, its length the enclosed area.</summary>
        internal XYZ AreaVector()
        {
            List<XYZ> p = Polygon();
            double x = 0, y = 0, z = 0;
            for (int i = 0; i < p.Count; i++)
            {
                XYZ a = p[i], b = p[(i + 1) % p.Count];
                x += (a.Y - b.Y) * (a.Z + b.Z); y += (a.Z - b.Z) * (a.X + b.X); z += (a.X - b.X) * (a.Y + b.Y);
            }
            return new XYZ(x / 2, y / 2, z / 2);
        }

        public bool IsCounterclockwise(XYZ normal) => AreaVector().DotProduct(normal) > 0;

        public Plane GetPlane() => new Plane(AreaVector().Normalize(), curves[0].GetEndPoint(0));

        public IEnumerator<Curve> GetEnumerator() => curves.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => curves.GetEnumerator();
    }
}
