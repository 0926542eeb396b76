// Stand-in for Revit's Autodesk.Revit.DB.Family.
using System.Collections.Generic;
using System.Linq;
namespace Autodesk.Revit.DB
{
    public partial class Family : Element
    {
        public bool IsInPlace { get; internal set; }
        public ISet<ElementId> GetFamilySymbolIds() => new HashSet<ElementId>(Document.Elements.OfType<FamilySymbol>().Where(s => s.FamilyId == Id).Select(s => s.Id));
        public FamilySymbolSet Symbols { get { FamilySymbolSet set = new FamilySymbolSet(); foreach (ElementId id in GetFamilySymbolIds()) set.Insert((FamilySymbol)Document.GetElement(id)); return set; } }
    }
}
