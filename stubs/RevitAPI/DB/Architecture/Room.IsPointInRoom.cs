// Stand-in for Revit's Autodesk.Revit.DB.Architecture.Room (part 013's members): whether a point lies in the room.
using System.Linq;

namespace Autodesk.Revit.DB.Architecture
{
    public partial class Room
    {
        /// <summary>In plan: inside the outer boundary loop and outside the others (a crossing count); in height: from the
        /// room's level up by its Unbounded Height (8 ft, Revit's default limit offset, when it has none).</summary>
        public bool IsPointInRoom(XYZ point)
        {
            double bottom = (Document?.GetElement(LevelId) as Level)?.Elevation ?? 0, height = LookupParameter("Unbounded Height")?.AsDouble() ?? 8;
            if (BoundaryLoops.Count == 0 || point.Z < bottom - 1e-6 || point.Z > bottom + height + 1e-6) return false;
            return BoundaryLoops.Select((loop, i) => Inside(loop.Select(c => c.GetEndPoint(0)).ToList(), point) == (i == 0)).All(b => b);
        }

        private static bool Inside(System.Collections.Generic.List<XYZ> pts, XYZ p)
        {
            bool inside = false;
            for (int i = 0, j = pts.Count - 1; i < pts.Count; j = i++)
                if ((pts[i].Y > p.Y) != (pts[j].Y > p.Y) && p.X < (pts[j].X - pts[i].X) * (p.Y - pts[i].Y) / (pts[j].Y - pts[i].Y) + pts[i].X)
                    inside = !inside;
            return inside;
        }
    }
}
