/*
 * Turns a ceiling outline into main keel records. The base class lays parallel lines across the
 * outline at the given spacing, and each line becomes one keel carrying hooks at its fixing
 * points. CaculateDecDataList must run before MainKeelDatas is read, since that list stays null
 * until then.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace FineDecoration
{
    /// <summary>
    /// Main keels over a ceiling region, with a hook at each fixing point of their lines.
    /// </summary>
    class MainKeelCaculator : KeelCaculator
    {
        private readonly KeelCaculateData caculateData;
        private readonly List<Line> outline;
        private readonly double spacing;

        internal List<MainKeelData> MainKeelDatas { get; private set; }

        public MainKeelCaculator(KeelCaculateData caculateData, List<Line> outline, double spacing)
        {
            this.caculateData = caculateData;
            this.outline = outline;
            this.spacing = spacing;
        }

        public override void CaculateDecDataList()
        {
            MainKeelDatas = GetKeelLines(caculateData, spacing, outline).Select(l =>
            {
                // Each keel holds exactly one location line, so its hooks are placed along that
                // line alone and are turned along that line's direction.
                var keelData = new KeelData { LocationLines = new List<Line> { l } };
                return new MainKeelData
                {
                    KeelData = keelData,
                    HookDatas = keelData.GetLineConnectionLocList(spacing, false).Select(p => new HookData(p, l.Direction)).ToList()
                };
            }).ToList();
        }
    }
}
