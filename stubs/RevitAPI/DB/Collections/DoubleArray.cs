// Stand-in for Revit's Autodesk.Revit.DB.DoubleArray: a list of double.
namespace Autodesk.Revit.DB
{
    public partial class DoubleArray : APIArray<double>
    {
        public DoubleArrayIterator ForwardIterator() => new DoubleArrayIterator(Items);
    }

    public partial class DoubleArrayIterator : APIIterator
    {
        internal DoubleArrayIterator(System.Collections.IList list) : base(list) { }
    }
}
