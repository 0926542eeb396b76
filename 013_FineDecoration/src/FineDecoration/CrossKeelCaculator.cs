/*
 * Lays cross keels over a ceiling region: CaculateDecDataList takes the keel lines that
 * GetKeelLines gives for the stored data, spacing and outline, and wraps each line as a cross keel
 * with that one location line.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace FineDecoration
{
    /// <summary>
    /// Cross keels over a ceiling region.
    /// </summary>
    class CrossKeelCaculator : KeelCaculator
    {
        private readonly KeelCaculateData caculateData;
        private readonly List<Line> outline;
        private readonly double spacing;

        /// <summary>
        /// Null until CaculateDecDataList runs; each run replaces the whole list.
        /// </summary>
        internal List<CrossKeelData> CrossKeelDatas { get; private set; }

        public CrossKeelCaculator(KeelCaculateData caculateData, List<Line> outline, double spacing)
        {
            this.caculateData = caculateData;
            this.outline = outline;
            this.spacing = spacing;
        }

        public override void CaculateDecDataList()
        {
            CrossKeelDatas = GetKeelLines(caculateData, spacing, outline)
                .Select(l => new CrossKeelData { KeelData = new KeelData { LocationLines = new List<Line> { l } } }).ToList();
        }
    }
}
