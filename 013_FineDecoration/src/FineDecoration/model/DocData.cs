using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using EvroVik;

namespace FineDecoration.model
{
    /// <summary>
    /// 绘制数据: the lines drawn so far, the one being drawn, and the rubber band's points.
    /// </summary>
    public class DocData
    {
        private static readonly DocData current = new DocData();

        public static DocData GetCurrentModel() => current;

        public List<LineMember> Lines { get; } = new List<LineMember>();
        public LineMember SelectedLine { get; set; }
        /// <summary>The drawing plane's elevation (feet).</summary>
        public double ZPlanes { get; set; }
        /// <summary>The rubber band's points, the last one following the mouse.</summary>
        public List<XYZ> TempPoints { get; } = new List<XYZ>();

        /// <summary>The model with its zero-length lines dropped.</summary>
        public DocData test()
        {
            Lines.RemoveAll(l => l != SelectedLine && l.Start.IsAlmostEqualWithFeet(l.End));
            return this;
        }

        public LineMember GetLine(int id) => Lines.FirstOrDefault(l => l.id == id);

        /// <summary>Moves the point onto the nearest end of a drawn line within 100 mm.</summary>
        public void SnapLines(ref XYZ point)
        {
            XYZ p = point;
            XYZ end = Lines.SelectMany(l => new[] { l.Start, l.End }).OrderBy(e => e.DistanceTo(p)).FirstOrDefault();
            if (end != null && end.DistanceTo(p) < 100 / 304.8) point = end;
        }

        /// <summary>The rubber band's moving end goes to the point.</summary>
        public void JigDrawing(XYZ point)
        {
            if (TempPoints.Count == 0) TempPoints.Add(point);
            else TempPoints[TempPoints.Count - 1] = point;
        }
    }

    public class LineMember
    {
        public int id;
        public XYZ Start;
        public XYZ End;
    }
}
