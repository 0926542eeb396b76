// Stand-in for Revit's Autodesk.Revit.DB.FamilySymbolSet: a set of FamilySymbol.
namespace Autodesk.Revit.DB
{
    public partial class FamilySymbolSet : APIArray<FamilySymbol>
    {
        public bool Insert(FamilySymbol item) { if (Items.Contains(item)) return false; Items.Add(item); return true; }
        public FamilySymbolSetIterator ForwardIterator() => new FamilySymbolSetIterator(Items);
    }

    public partial class FamilySymbolSetIterator : APIIterator
    {
        internal FamilySymbolSetIterator(System.Collections.IList list) : base(list) { }
    }
}
