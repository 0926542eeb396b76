// Stand-in for Revit's Autodesk.Revit.DB.ElementSet: a set of Element.
namespace Autodesk.Revit.DB
{
    public partial class ElementSet : APIArray<Element>
    {
        public bool Insert(Element item) { if (Items.Contains(item)) return false; Items.Add(item); return true; }
        public ElementSetIterator ForwardIterator() => new ElementSetIterator(Items);
    }

    public partial class ElementSetIterator : APIIterator
    {
        internal ElementSetIterator(System.Collections.IList list) : base(list) { }
    }
}
