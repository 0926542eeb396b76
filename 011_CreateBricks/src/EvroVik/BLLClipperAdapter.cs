using Autodesk.Revit.DB;
using EvroVik.ClipperLib;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvroVik
{
    /// <summary>
    /// Between Revit points (feet) and Clipper integer paths: 30480 units a foot (0.01 mm), or
    /// 304.8 (mm) when not accurate. A planar path is laid flat by dropping the axis its normal
    /// runs along: a floor keeps (X, Y), a wall face along X keeps (X, Z), one along Y keeps (Y, Z).
    /// </summary>
    static class BLLClipperAdapter
    {
        /// <summary>
        /// One piece of a divided face: Subject is its outer loop, Clip every loop of it (the outer
        /// one first, then the holes); as a single path Clip is its outer loop.
        /// </summary>
        public class ADPaths
        {
            public List<IntPoint> Subject;
            public PathList Clip = new PathList();
        }

        public class PathList : List<List<IntPoint>>
        {
            public static implicit operator List<IntPoint>(PathList paths) => paths.FirstOrDefault();
        }

        public static List<IntPoint> ConvertXyzPathToIntPath(this List<XYZ> path, bool isAccurate)
        {
            double scale = isAccurate ? 30480.0 : 304.8;
            XYZ n = XYZ.Zero;
            for (int i = 0; i < path.Count; i++)
            {
                XYZ a = path[i], b = path[(i + 1) % path.Count];
                n += new XYZ((a.Y - b.Y) * (a.Z + b.Z), (a.Z - b.Z) * (a.X + b.X), (a.X - b.X) * (a.Y + b.Y));
            }
            Func<XYZ, IntPoint> flat;
            if (Math.Abs(n.Y) > Math.Abs(n.Z) && Math.Abs(n.Y) >= Math.Abs(n.X))
                flat = p => new IntPoint(p.X * scale, p.Z * scale);
            else if (Math.Abs(n.X) > Math.Abs(n.Z))
                flat = p => new IntPoint(p.Y * scale, p.Z * scale);
            else
                flat = p => new IntPoint(p.X * scale, p.Y * scale);
            return path.Select(flat).ToList();
        }

        public static List<List<IntPoint>> ConvertXyzPathsToIntPtahs(this List<List<XYZ>> paths, bool isAccurate)
        {
            return paths.Select(p => p.ConvertXyzPathToIntPath(isAccurate)).ToList();
        }

        /// <summary>
        /// Each outer ring of the tree with the holes directly inside it, outer ring first; islands
        /// inside holes come as faces of their own.
        /// </summary>
        public static List<List<List<IntPoint>>> GetFaceList(this PolyTree tree)
        {
            List<List<List<IntPoint>>> faces = new List<List<List<IntPoint>>>();
            Stack<PolyNode> outers = new Stack<PolyNode>(tree.Childs.Where(n => !n.IsOpen));
            while (outers.Count > 0)
            {
                PolyNode outer = outers.Pop();
                List<List<IntPoint>> face = new List<List<IntPoint>> { outer.Contour };
                foreach (PolyNode hole in outer.Childs)
                {
                    face.Add(hole.Contour);
                    foreach (PolyNode island in hole.Childs)
                        outers.Push(island);
                }
                faces.Add(face);
            }
            return faces;
        }

        /// <summary>
        /// Cuts a face (outer loop and holes, even-odd) along the line through the segment, which
        /// lies in the XZ plane of a wall face. A segment that does not reach the face's bounding
        /// box leaves it whole: one piece, the face itself.
        /// </summary>
        public static List<ADPaths> DividePathByLine(List<List<IntPoint>> face, Line line)
        {
            IntPoint a = new IntPoint(line.GetEndPoint(0).X * 30480.0, line.GetEndPoint(0).Z * 30480.0);
            IntPoint b = new IntPoint(line.GetEndPoint(1).X * 30480.0, line.GetEndPoint(1).Z * 30480.0);
            List<IntPoint> all = face.SelectMany(p => p).ToList();
            long minX = all.Min(p => p.X), maxX = all.Max(p => p.X), minY = all.Min(p => p.Y), maxY = all.Max(p => p.Y);
            List<List<List<IntPoint>>> pieces;
            if (Math.Max(a.X, b.X) < minX || Math.Min(a.X, b.X) > maxX || Math.Max(a.Y, b.Y) < minY || Math.Min(a.Y, b.Y) > maxY || (a.X == b.X && a.Y == b.Y))
            {
                pieces = new List<List<List<IntPoint>>> { face };
            }
            else
            {
                // Each side of the line as a half plane cut to a box around the face.
                double dx = b.X - a.X, dy = b.Y - a.Y, len = Math.Sqrt(dx * dx + dy * dy);
                double reach = 2.0 * (maxX - minX + maxY - minY + Math.Abs(a.X - minX) + Math.Abs(a.Y - minY)) + 1000;
                double ux = dx / len * reach, uy = dy / len * reach, nx = -uy, ny = ux;
                pieces = new List<List<List<IntPoint>>>();
                foreach (int side in new[] { 1, -1 })
                {
                    List<IntPoint> half = new List<IntPoint>
                    {
                        new IntPoint(a.X - ux, a.Y - uy), new IntPoint(a.X + ux, a.Y + uy),
                        new IntPoint(a.X + ux + side * nx, a.Y + uy + side * ny), new IntPoint(a.X - ux + side * nx, a.Y - uy + side * ny)
                    };
                    Clipper c = new Clipper();
                    c.AddPaths(face, PolyType.ptSubject, true);
                    c.AddPath(half, PolyType.ptClip, true);
                    PolyTree tree = new PolyTree();
                    c.Execute(ClipType.ctIntersection, tree);
                    pieces.AddRange(tree.GetFaceList());
                }
            }
            return pieces.Select(p =>
            {
                ADPaths shard = new ADPaths { Subject = p[0] };
                shard.Clip.AddRange(p);
                return shard;
            }).ToList();
        }
    }
}
