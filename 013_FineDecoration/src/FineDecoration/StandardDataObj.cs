using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace FineDecoration
{
    /// <summary>
    /// One row of a report: the element's level, room, type and id, its outline and how many
    /// elements share that outline.
    /// </summary>
    public partial class StandardDataObj
    {
        public FieldLevel fieldLevel;
        public CellString cellString_FineType;
        public ElementId cellElementID;
        public CellString cell_Room;

        /// <summary>
        /// The element's outline; rows whose outlines are the same are counted as one.
        /// </summary>
        public CurveLoop CurveLoop { get; set; }

        public int Count { get; set; }

        public StandardDataObj()
        {
            m_MapNameToCellDatas = new Dictionary<string, FieldData>();
        }
    }

    static class CurveLoopExtension
    {
        /// <summary>
        /// Two outlines are the same when their edge lengths and areas match (so a tile moved or
        /// turned is the same tile). rate is the smaller area over the larger; 0 when either is null.
        /// </summary>
        public static bool IsSame(this CurveLoop loop, CurveLoop other, out double rate)
        {
            rate = 0;
            if (loop == null || other == null)
                return false;
            double a = GetArea(loop), b = GetArea(other);
            rate = Math.Max(a, b) == 0 ? 1 : Math.Min(a, b) / Math.Max(a, b);
            var la = loop.Select(c => Math.Round(c.Length, 4)).OrderBy(l => l).ToList();
            var lb = other.Select(c => Math.Round(c.Length, 4)).OrderBy(l => l).ToList();
            return la.SequenceEqual(lb) && Math.Abs(a - b) < 1e-4;
        }

        public static double GetArea(this CurveLoop loop)
        {
            var pts = loop.SelectMany(c => c.Tessellate().Take(c.Tessellate().Count - 1)).ToList();
            XYZ sum = XYZ.Zero;
            for (int i = 0; i < pts.Count; i++)
                sum += pts[i].CrossProduct(pts[(i + 1) % pts.Count]);
            return sum.GetLength() / 2;
        }
    }
}
