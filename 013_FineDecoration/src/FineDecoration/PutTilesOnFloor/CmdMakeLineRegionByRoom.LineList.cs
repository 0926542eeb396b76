using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using EvroVik;

namespace FineDecoration.PutTilesOnFloor
{
    public partial class CmdMakeLineRegionByRoom
    {
        /// <summary>The lines drawn so far, for the rubber band to snap to.</summary>
        private static List<Line> GetLineList() =>
            model.DocData.GetCurrentModel().Lines.Where(l => !l.Start.IsAlmostEqualWithFeet(l.End)).Select(l => Line.CreateBound(l.Start, l.End)).ToList();
    }
}
