/*
 * Turns curves into straight lines and finds the regions a set of lines bounds on a plane.
 * PartitionLineList flattens the lines into the frame's 2D coordinates, gathers cut points on each
 * line from touching ends and crossings, and merges near points into shared vertices. It then
 * builds an undirected graph, strips branches that close nothing, and orders each vertex's
 * neighbours by angle. Finally it walks every directed edge once, mapping the points back to model
 * space, so that each walk yields one loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace EvroVik
{
    /// <summary>
    /// 线集扩展
    /// </summary>
    public static class LineListExtension
    {
        /// <summary>
        /// A line as itself, any other curve as the chords of its tessellation.
        /// </summary>
        public static List<Line> TransformToLines(this Curve curve)
        {
            if (curve is Line line) return new List<Line> { line };
            IList<XYZ> pts = curve.Tessellate();
            List<Line> lines = new List<Line>();
            // Near-equal neighbouring tessellation points are skipped, so no zero-length line is
            // created.
            for (int i = 1; i < pts.Count; i++)
                if (!pts[i - 1].IsAlmostEqualWithFeet(pts[i])) lines.Add(Line.CreateBound(pts[i - 1], pts[i]));
            return lines;
        }

        public static List<Line> TransformToLines(List<Curve> curves) => curves.SelectMany(c => c.TransformToLines()).ToList();

        /// <summary>
        /// The loops into which the lines, laid on the frame's plane, divide it: the lines are cut
        /// where they meet, ends left hanging are dropped, and each face is walked keeping it on
        /// the left. Closed faces come anticlockwise (positive area), the outside of each group of
        /// lines clockwise (negative area).
        /// </summary>
        public static List<List<XYZ>> PartitionLineList(List<Line> lines, PlaneFrame pf)
        {
            double tol = VectorExtensionMethods.FeetTolerance;
            // Lines are taken in the frame's local coordinates with Z dropped; pieces shorter than
            // the tolerance are discarded.
            List<XYZ[]> segs = lines.Select(l => new[] { Flat(pf.ToLocal(l.GetEndPoint(0))), Flat(pf.ToLocal(l.GetEndPoint(1))) })
                .Where(s => s[0].DistanceTo(s[1]) > tol).ToList();
            int id = 0;
            // Every line starts with cuts at both its ends; a Parameter is a distance along the
            // line, not a fraction.
            List<List<Edge>> cuts = segs.Select(s => new List<Edge>
            {
                new Edge { _id = id++, Length = s[0].DistanceTo(s[1]), Parameter = 0 },
                new Edge { _id = id++, Length = s[0].DistanceTo(s[1]), Parameter = s[0].DistanceTo(s[1]) }
            }).ToList();
            for (int i = 0; i < segs.Count; i++)
                for (int j = 0; j < segs.Count; j++)
                {
                    if (i == j) continue;
                    XYZ a = segs[i][0], d = segs[i][1] - a;
                    double len = d.GetLength();
                    // an end of the other line lying on this one
                    foreach (XYZ p in segs[j])
                    {
                        // t is the distance along this line of the other end's projection; for a
                        // line (0,0)-(4,0) and an end at (1,0), t is 1. Only interior points
                        // within tolerance cut the line.
                        double t = (p - a).DotProduct(d) / len;
                        if (t > 0 && t < len && (a + d * (t / len)).DistanceTo(p) < tol) cuts[i].Add(new Edge { _id = id++, Length = len, Parameter = t });
                    }
                    // Crossings are symmetric, so each pair is tested once and cuts both lines;
                    // touching ends were still checked both ways.
                    if (j < i) continue;
                    // a crossing of the two
                    XYZ b = segs[j][0], e = segs[j][1] - b;
                    double den = d.X * e.Y - d.Y * e.X;
                    // A near-zero cross product means parallel lines, which have no single
                    // crossing point.
                    if (Math.Abs(den) < 1e-12) continue;
                    // ti and tj are fractions along each line; for (0,0)-(2,0) and (1,-1)-(1,1),
                    // den is 4 and both are 0.5, a crossing at (1,0).
                    double ti = ((b.X - a.X) * e.Y - (b.Y - a.Y) * e.X) / den, tj = ((b.X - a.X) * d.Y - (b.Y - a.Y) * d.X) / den;
                    if (ti > 0 && ti < 1 && tj > 0 && tj < 1)
                    {
                        cuts[i].Add(new Edge { _id = id++, Length = len, Parameter = ti * len });
                        cuts[j].Add(new Edge { _id = id++, Length = e.GetLength(), Parameter = tj * e.GetLength() });
                    }
                }

            List<XYZ> verts = new List<XYZ>();
            // Returns the index of an existing vertex within tolerance of p, adding p if none
            // matches, so cut points shared by several lines become one vertex.
            Func<XYZ, int> vertex = p =>
            {
                int k = verts.FindIndex(v => v.IsAlmostEqualWithFeet(p));
                if (k < 0) { verts.Add(p); k = verts.Count - 1; }
                return k;
            };
            HashSet<Tuple<int, int>> edges = new HashSet<Tuple<int, int>>();
            for (int i = 0; i < segs.Count; i++)
            {
                XYZ a = segs[i][0], d = (segs[i][1] - a).Normalize();
                // Cuts are sorted along the line and turned into vertex indices; consecutive
                // distinct ones form the edges of the line's pieces.
                List<int> ids = cuts[i].OrderBy(c => c.Parameter).Select(c => vertex(a + d * c.Parameter)).ToList();
                for (int k = 1; k < ids.Count; k++)
                    if (ids[k - 1] != ids[k]) edges.Add(Tuple.Create(Math.Min(ids[k - 1], ids[k]), Math.Max(ids[k - 1], ids[k])));
            }
            Dictionary<int, List<int>> adj = verts.Select((v, k) => k).ToDictionary(k => k, k => new List<int>());
            foreach (var ed in edges) { adj[ed.Item1].Add(ed.Item2); adj[ed.Item2].Add(ed.Item1); }
            // ends that close nothing
            Queue<int> loose = new Queue<int>(adj.Keys.Where(k => adj[k].Count == 1));
            while (loose.Count > 0)
            {
                int k = loose.Dequeue();
                foreach (int n in adj[k].ToList())
                {
                    adj[n].Remove(k);
                    if (adj[n].Count == 1) loose.Enqueue(n);
                }
                adj[k].Clear();
            }
            // Neighbours are sorted by angle from -π to π around each vertex; the walk below
            // depends on this order.
            foreach (int k in adj.Keys.ToList()) adj[k] = adj[k].OrderBy(n => Math.Atan2(verts[n].Y - verts[k].Y, verts[n].X - verts[k].X)).ToList();

            List<List<XYZ>> loops = new List<List<XYZ>>();
            HashSet<Tuple<int, int>> walked = new HashSet<Tuple<int, int>>();
            foreach (int u0 in adj.Keys)
                foreach (int v0 in adj[u0])
                {
                    if (walked.Contains(Tuple.Create(u0, v0))) continue;
                    List<XYZ> loop = new List<XYZ>();
                    int u = u0, v = v0;
                    // Walking stops at the first directed edge already used, so every directed
                    // edge appears in at most one loop.
                    while (walked.Add(Tuple.Create(u, v)))
                    {
                        loop.Add(pf.ToGlobal(verts[u].X, verts[u].Y));
                        List<int> around = adj[v];
                        // Takes the neighbour just before u in angular order around v, the
                        // sharpest left turn; arriving eastward at a vertex with north, east and
                        // south neighbours picks north.
                        int w = around[(around.IndexOf(u) - 1 + around.Count) % around.Count];
                        u = v; v = w;
                    }
                    loops.Add(loop);
                }
            return loops;
        }

        /// <summary>
        /// Dropping local Z projects lines that lie off the frame's plane onto it.
        /// </summary>
        private static XYZ Flat(XYZ p) => new XYZ(p.X, p.Y, 0);
    }
}
