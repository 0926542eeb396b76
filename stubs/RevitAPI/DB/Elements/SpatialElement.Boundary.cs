// Stand-in for Revit's Autodesk.Revit.DB.SpatialElement: its boundary loops.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class SpatialElement
    {
        /// <summary>The boundary loops (the outer one first), each a closed chain of curves.</summary>
        internal readonly List<List<Curve>> BoundaryLoops = new List<List<Curve>>();

        public IList<IList<BoundarySegment>> GetBoundarySegments(SpatialElementBoundaryOptions options) =>
            BoundaryLoops.Select(l => (IList<BoundarySegment>)l.Select(c => new BoundarySegment(c)).ToList()).ToList();
    }
}
