// Stand-in for Revit's Autodesk.Revit.DB.Architecture.Stairs: the runs that make the stairs.
using System.Collections.Generic;
namespace Autodesk.Revit.DB.Architecture
{
    public partial class Stairs : Element
    {
        internal readonly List<ElementId> Runs = new List<ElementId>();
        public ICollection<ElementId> GetStairsRuns() => new List<ElementId>(Runs);
    }
}
