// Stand-in for Revit's Autodesk.Revit.DB.ConnectorManager: the connectors of an MEP element.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class ConnectorManager
    {
        internal readonly List<Connector> List = new List<Connector>();
        internal ConnectorManager(Element owner) { Owner = owner; }

        public Element Owner { get; }
        public ConnectorSet Connectors { get { ConnectorSet s = new ConnectorSet(); foreach (Connector c in List) s.Insert(c); return s; } }
        public Connector Lookup(int index) => List.FirstOrDefault(c => c.Id == index);

        internal Connector Add(XYZ origin, XYZ direction)
        {
            Connector c = new Connector(this, List.Count, origin, direction);
            List.Add(c);
            return c;
        }
    }
}
