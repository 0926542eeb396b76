// Stand-in for ClipperLib's Clipper (polygon boolean operations), handing the work on to Clipper2.
using System;
using System.Collections.Generic;
using System.Linq;
using Clipper2Lib;
using C2 = Clipper2Lib.Clipper;

#if EVROVIK
namespace EvroVik.ClipperLib
#else
namespace ClipperLib
#endif
{
    public enum ClipType { ctIntersection, ctUnion, ctDifference, ctXor }

    public enum PolyType { ptSubject, ptClip }

    public enum PolyFillType { pftEvenOdd, pftNonZero }

    /// <summary>
    /// Collects subject and clip paths, then runs one boolean operation on them. Collinear
    /// vertices are removed from the results; outer rings come out with positive area, holes
    /// with negative.
    /// </summary>
    public class Clipper
    {
        readonly Clipper64 m_Engine = new Clipper64 { PreserveCollinear = false };
        readonly List<List<IntPoint>> m_Added = new List<List<IntPoint>>();

        /// <summary>Open paths may only be subjects. Returns false for a path too short to count.</summary>
        public bool AddPath(List<IntPoint> path, PolyType polyType, bool closed)
        {
            if (!closed && polyType == PolyType.ptClip)
                throw new ArgumentException("Open paths must be subjects.");
            m_Added.Add(path);
            Path64 p = ToPath64(path);
            if (!closed) m_Engine.AddOpenSubject(p);
            else if (polyType == PolyType.ptSubject) m_Engine.AddSubject(p);
            else m_Engine.AddClip(p);
            return path.Count >= (closed ? 3 : 2);
        }

        public bool AddPaths(List<List<IntPoint>> paths, PolyType polyType, bool closed)
        {
            bool any = false;
            foreach (List<IntPoint> path in paths)
                any |= AddPath(path, polyType, closed);
            return any;
        }

        /// <summary>Adds closed polygons.</summary>
        public bool AddPolygons(List<List<IntPoint>> polygons, PolyType polyType)
        {
            return AddPaths(polygons, polyType, true);
        }

        public void Clear()
        {
            m_Engine.Clear();
            m_Added.Clear();
        }

        /// <summary>
        /// Replaces the contents of solution with the closed rings of the result. Clipper2 fills
        /// subject and clip by one rule: the subject's.
        /// </summary>
        public bool Execute(ClipType clipType, List<List<IntPoint>> solution,
            PolyFillType subjFillType = PolyFillType.pftEvenOdd, PolyFillType clipFillType = PolyFillType.pftEvenOdd)
        {
            Paths64 closed = new Paths64();
            bool ok = m_Engine.Execute(ToClipType(clipType), ToFillRule(subjFillType), closed);
            solution.Clear();
            Dictionary<(long, long), long> z = ZLookup();
            solution.AddRange(closed.Select(p => ToPath(p, z)));
            return ok;
        }

        /// <summary>
        /// Replaces the contents of polytree with the result: closed rings nested by containment,
        /// open paths as open children of the root.
        /// </summary>
        public bool Execute(ClipType clipType, PolyTree polytree,
            PolyFillType subjFillType = PolyFillType.pftEvenOdd, PolyFillType clipFillType = PolyFillType.pftEvenOdd)
        {
            PolyTree64 tree = new PolyTree64();
            Paths64 open = new Paths64();
            bool ok = m_Engine.Execute(ToClipType(clipType), ToFillRule(subjFillType), tree, open);
            polytree.Clear();
            Dictionary<(long, long), long> z = ZLookup();
            AddChildren(polytree, tree, z);
            foreach (Path64 p in open)
                polytree.AddChild(ToPath(p, z), true);
            return ok;
        }

        /// <summary>Signed area: positive for counter-clockwise rings (Y up).</summary>
        public static double Area(List<IntPoint> poly)
        {
            return C2.Area(ToPath64(poly));
        }

        /// <summary>True when the ring's area is not negative.</summary>
        public static bool Orientation(List<IntPoint> poly)
        {
            return Area(poly) >= 0;
        }

        /// <summary>1 inside, 0 outside, -1 on an edge.</summary>
        public static int PointInPolygon(IntPoint pt, List<IntPoint> poly)
        {
            switch (C2.PointInPolygon(new Point64(pt.X, pt.Y), ToPath64(poly)))
            {
                case PointInPolygonResult.IsInside: return 1;
                case PointInPolygonResult.IsOutside: return 0;
                default: return -1;
            }
        }

        static void AddChildren(PolyNode node, PolyPath64 from, Dictionary<(long, long), long> z)
        {
            for (int i = 0; i < from.Count; i++)
                AddChildren(node.AddChild(ToPath(from[i].Polygon, z), false), from[i], z);
        }

        Dictionary<(long, long), long> ZLookup()
        {
            Dictionary<(long, long), long> z = new Dictionary<(long, long), long>();
            foreach (List<IntPoint> path in m_Added)
                foreach (IntPoint p in path)
                    z[(p.X, p.Y)] = p.Z;
            return z;
        }

        internal static Path64 ToPath64(List<IntPoint> path)
        {
            Path64 p = new Path64(path.Count);
            foreach (IntPoint pt in path)
                p.Add(new Point64(pt.X, pt.Y));
            return p;
        }

        internal static List<IntPoint> ToPath(Path64 path, Dictionary<(long, long), long> z)
        {
            return path.Select(p => new IntPoint(p.X, p.Y, z != null && z.TryGetValue((p.X, p.Y), out long v) ? v : 0)).ToList();
        }

        static Clipper2Lib.ClipType ToClipType(ClipType t)
        {
            switch (t)
            {
                case ClipType.ctIntersection: return Clipper2Lib.ClipType.Intersection;
                case ClipType.ctUnion: return Clipper2Lib.ClipType.Union;
                case ClipType.ctDifference: return Clipper2Lib.ClipType.Difference;
                default: return Clipper2Lib.ClipType.Xor;
            }
        }

        static FillRule ToFillRule(PolyFillType f)
        {
            return f == PolyFillType.pftNonZero ? FillRule.NonZero : FillRule.EvenOdd;
        }
    }
}
