// Stand-in for Revit's Autodesk.Revit.DB.Face: a bounded surface of a solid with its edge loops.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public abstract partial class Face : GeometryObject
    {
        internal List<CurveLoop> Loops = new List<CurveLoop>();
        public Reference Reference { get; internal set; }
        public abstract double Area { get; }

        public EdgeArrayArray EdgeLoops
        {
            get
            {
                EdgeArrayArray result = new EdgeArrayArray();
                foreach (CurveLoop loop in Loops) { EdgeArray edges = new EdgeArray(); foreach (Curve c in loop) edges.Append(new Edge(c)); result.Append(edges); }
                return result;
            }
        }

        public IList<CurveLoop> GetEdgesAsCurveLoops() => Loops.Select(CurveLoop.CreateViaCopy).ToList();
        public abstract XYZ ComputeNormal(UV point);
        public abstract XYZ Evaluate(UV parameters);

        /// <summary>Origin: the point; BasisX, BasisY: derivatives along u and v; BasisZ: the normal.</summary>
        public Transform ComputeDerivatives(UV point)
        {
            const double h = 1e-5;
            Transform t = Transform.Identity;
            t.Origin = Evaluate(point);
            t.BasisX = Evaluate(new UV(point.U + h, point.V)).Subtract(Evaluate(new UV(point.U - h, point.V))).Divide(2 * h);
            t.BasisY = Evaluate(new UV(point.U, point.V + h)).Subtract(Evaluate(new UV(point.U, point.V - h))).Divide(2 * h);
            t.BasisZ = ComputeNormal(point);
            return t;
        }

        public Mesh Triangulate() => Triangulate(0.5);

        /// <summary>Ear-clipping of the outer loop's polygon (holes are not cut out).</summary>
        public Mesh Triangulate(double levelOfDetail)
        {
            Mesh mesh = new Mesh();
            List<XYZ> poly = Loops[0].Polygon();
            mesh.VertexList.AddRange(poly);
            XYZ n = Loops[0].AreaVector();
            List<int> idx = Enumerable.Range(0, poly.Count).ToList();
            int guard = 0;
            while (idx.Count > 3 && guard++ < 10000)
            {
                for (int i = 0; i < idx.Count; i++)
                {
                    int a = idx[(i + idx.Count - 1) % idx.Count], b = idx[i], c = idx[(i + 1) % idx.Count];
                    if (poly[b].Subtract(poly[a]).CrossProduct(poly[c].Subtract(poly[b])).DotProduct(n) <= 0) continue;
                    if (idx.Any(k => k != a && k != b && k != c && InTriangle(poly[k], poly[a], poly[b], poly[c], n))) continue;
                    mesh.Triangles.Add(new[] { a, b, c });
                    idx.RemoveAt(i);
                    break;
                }
            }
            if (idx.Count == 3) mesh.Triangles.Add(idx.ToArray());
            return mesh;
        }

        private static bool InTriangle(XYZ p, XYZ a, XYZ b, XYZ c, XYZ n) =>
            b.Subtract(a).CrossProduct(p.Subtract(a)).DotProduct(n) >= 0 && c.Subtract(b).CrossProduct(p.Subtract(b)).DotProduct(n) >= 0 && a.Subtract(c).CrossProduct(p.Subtract(c)).DotProduct(n) >= 0;
        /// <summary>The closest point of the face, or null when the point does not project inside it.</summary>
        public abstract IntersectionResult Project(XYZ point);
    }
}
