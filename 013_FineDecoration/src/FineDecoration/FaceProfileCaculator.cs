using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using EvroVik;

namespace FineDecoration
{
    /// <summary>
    /// 面轮廓计算: the faces that the region lines close on the work plane. Each face is an
    /// anticlockwise loop with, as holes, the loops closed inside it.
    /// </summary>
    class FaceProfileCaculator
    {
        private readonly List<FaceProfileList> faces = new List<FaceProfileList>();

        /// <summary>The lines the faces were built from.</summary>
        public List<Line> FaceCurves { get; }

        public FaceProfileCaculator(List<Line> lines, PlaneFrame pf)
        {
            FaceCurves = lines ?? new List<Line>();
            List<List<XYZ>> loops = LineListExtension.PartitionLineList(FaceCurves, pf).Where(l => l.Count >= 3).ToList();
            // Anticlockwise loops close areas. One inside an even count of others is a face, and
            // those one level deeper inside it are its holes (walked the other way).
            List<List<XYZ>> closed = loops.Where(l => Area(l, pf) > 0).OrderByDescending(l => Area(l, pf)).ToList();
            Dictionary<List<XYZ>, List<List<XYZ>>> around = closed.ToDictionary(l => l,
                l => closed.Where(o => o != l && Area(o, pf) > Area(l, pf) && BLLGeoTools.IsInPolygon(Centre(l), o) == 1).ToList());
            foreach (List<XYZ> loop in closed.Where(l => around[l].Count % 2 == 0))
            {
                List<List<XYZ>> face = new List<List<XYZ>> { loop };
                face.AddRange(closed.Where(h => around[h].Contains(loop) && around[h].Count == around[loop].Count + 1)
                    .Select(h => Enumerable.Reverse(h).ToList()));
                faces.Add(new FaceProfileList(face));
            }
        }

        /// <summary>The largest face, or an empty one when the lines close none.</summary>
        public FaceProfileList GetFaceProfileList() => faces.FirstOrDefault() ?? new FaceProfileList(new List<List<XYZ>>());

        public List<FaceProfileList> GetFaceProfileLists() => faces;

        private static double Area(List<XYZ> loop, PlaneFrame pf) => loop.Select(pf.ToLocal).ToList().GetAreaByPoints();

        /// <summary>A point inside the loop: the middle of its first edge moved a little to the left.</summary>
        private static XYZ Centre(List<XYZ> loop)
        {
            XYZ a = loop[0], b = loop[1];
            XYZ d = (b - a).Normalize();
            return (a + b) / 2 + new XYZ(-d.Y, d.X, 0) * 0.001;
        }
    }
}
