using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace FineDecoration.PutTilesOnFloor
{
    internal partial class FloorVerticalOptimizer
    {
        /// <summary>The edge of the outer loop nearest the point; the tiles run along it.</summary>
        private readonly int index;

        public FloorVerticalOptimizer(XYZ point, List<List<XYZ>> faceProfileList, TileUIVerticalOptions tileUIOptions)
            : base(point, faceProfileList, tileUIOptions)
        {
            List<Line> edges = GetEdges();
            index = edges.IndexOf(edges.OrderBy(GetLineDistance).First());
            PointInPolygonPosition position = UIOptimizerMethods.JudgePointPosition(point, faceProfileList);
            uVec = GetUVec(position, index);
            vVec = GetVVec(position, index);
        }

        private List<Line> GetEdges()
        {
            List<XYZ> loop = faceProfileList[0];
            return loop.Select((p, i) => new { p, q = loop[(i + 1) % loop.Count] }).Where(e => e.p.DistanceTo(e.q) > 1e-6)
                .Select(e => Line.CreateBound(e.p, e.q)).ToList();
        }

        public override XYZ GetOptimizedPoint()
        {
            return PreOptmizePoint(UIOptimizerMethods.JudgePointPosition(point, faceProfileList), index);
        }

        /// <summary>
        /// A point inside stays; one on the boundary or outside goes onto the nearest edge. To
        /// centre, it then moves along both tile directions so the tiles cut at the two ends of
        /// the face are as wide as each other.
        /// </summary>
        protected override XYZ PreOptmizePoint(PointInPolygonPosition position, int index)
        {
            XYZ start = position == PointInPolygonPosition.Inside ? point : GetEdges()[index].Project(point).XYZPoint;
            if (div == WayToDiv.Center && !optimized)
            {
                optimized = true;
                XYZ u = UVec, v = VVec;
                start = start + u * CentreShift(start, u, this.u) + v * CentreShift(start, v, this.v);
            }
            return start;
        }

        /// <summary>
        /// Where along dir, from start, a tile must begin so the cut tiles at both ends of the
        /// face are alike: half of what whole tiles leave, plus one gap.
        /// </summary>
        private double CentreShift(XYZ start, XYZ dir, double size)
        {
            List<double> along = faceProfileList[0].Select(p => (p - start).DotProduct(dir)).ToList();
            double length = along.Max() - along.Min(), pitch = size + gap;
            double whole = Math.Floor((length - gap) / pitch);
            return along.Min() + (length - whole * pitch + gap) / 2;
        }

        protected override XYZ GetUVec(PointInPolygonPosition position, int index)
        {
            return GetEdges()[index].Direction.Normalize();
        }

        protected override XYZ GetVVec(PointInPolygonPosition position, int index)
        {
            return XYZ.BasisZ.CrossProduct(GetUVec(position, index));
        }
    }
}
