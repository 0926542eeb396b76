// Stand-in for Revit's Autodesk.Revit.DB.ConnectorSet: a set of Connector.
namespace Autodesk.Revit.DB
{
    public partial class ConnectorSet : APIArray<Connector>
    {
        public bool Insert(Connector item) { if (Items.Contains(item)) return false; Items.Add(item); return true; }
        public ConnectorSetIterator ForwardIterator() => new ConnectorSetIterator(Items);
    }

    public partial class ConnectorSetIterator : APIIterator
    {
        internal ConnectorSetIterator(System.Collections.IList list) : base(list) { }
    }
}
