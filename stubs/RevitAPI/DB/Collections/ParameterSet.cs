// Stand-in for Revit's Autodesk.Revit.DB.ParameterSet: a set of Parameter.
namespace Autodesk.Revit.DB
{
    public partial class ParameterSet : APIArray<Parameter>
    {
        public bool Insert(Parameter item) { if (Items.Contains(item)) return false; Items.Add(item); return true; }
        public ParameterSetIterator ForwardIterator() => new ParameterSetIterator(Items);
    }

    public partial class ParameterSetIterator : APIIterator
    {
        internal ParameterSetIterator(System.Collections.IList list) : base(list) { }
    }
}
