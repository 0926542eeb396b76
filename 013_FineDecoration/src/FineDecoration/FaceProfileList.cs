using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace FineDecoration
{
    /// <summary>
    /// 面轮廓: one face as point loops, the outer loop first, then its holes.
    /// </summary>
    partial class FaceProfileList
    {
        private readonly List<List<XYZ>> profiles;

        public FaceProfileList(List<List<XYZ>> profiles)
        {
            this.profiles = profiles;
        }

        /// <summary>
        /// A new list of the loops, so replacing a loop in it leaves the face as it is.
        /// </summary>
        public List<List<XYZ>> GetFaceProfileList() => profiles.ToList();

        /// <summary>The edges of the outer loop.</summary>
        public List<Line> GetOutRegionLines() => profiles.Count == 0 ? new List<Line>()
            : profiles[0].Select((p, i) => Line.CreateBound(p, profiles[0][(i + 1) % profiles[0].Count])).ToList();

        /// <summary>Moves every loop by distance along the direction.</summary>
        public void Translate(XYZ direction, double distance)
        {
            XYZ move = direction.Normalize() * distance;
            for (int i = 0; i < profiles.Count; i++)
                profiles[i] = profiles[i].Select(p => p + move).ToList();
        }

        /// <summary>The loops as curve loops, the outer loop first.</summary>
        public List<CurveLoop> GetCurveLoops() => profiles.Select(l => CurveLoop.Create(
            l.Select((p, i) => (Curve)Line.CreateBound(p, l[(i + 1) % l.Count])).ToList())).ToList();
    }
}
