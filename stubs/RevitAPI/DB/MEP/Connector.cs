// Stand-in for Revit's Autodesk.Revit.DB.Connector: a connection point of an MEP element; ConnectTo links both ends.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class Connector
    {
        internal readonly List<Connector> Links = new List<Connector>();
        private XYZ origin;

        internal Connector(ConnectorManager manager, int id, XYZ origin, XYZ direction)
        {
            ConnectorManager = manager; Id = id; this.origin = origin;
            Transform t = Transform.Identity;
            XYZ z = (direction ?? XYZ.BasisZ).Normalize();
            Plane p = new Plane(z, origin);
            t.Origin = origin; t.BasisX = p.XVec; t.BasisY = p.YVec; t.BasisZ = z;
            CoordinateSystem = t;
        }

        public ConnectorManager ConnectorManager { get; }
        public Element Owner => ConnectorManager.Owner;
        public int Id { get; }
        public XYZ Origin { get => origin; set { origin = value; Transform t = new Transform(CoordinateSystem); t.Origin = value; CoordinateSystem = t; Owner.Touch(); } }
        public Transform CoordinateSystem { get; private set; }
        public ConnectorType ConnectorType { get; internal set; } = ConnectorType.End;
        public Domain Domain { get; internal set; } = Domain.DomainUndefined;
        public ConnectorProfileType Shape { get; internal set; } = ConnectorProfileType.Round;
        public double Radius { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public bool IsConnected => Links.Count > 0;

        public ConnectorSet AllRefs { get { ConnectorSet s = new ConnectorSet(); foreach (Connector c in Links) s.Insert(c); return s; } }

        /// <summary>Moves the connector with its owner.</summary>
        internal void Apply(Transform t)
        {
            origin = t.OfPoint(origin);
            CoordinateSystem = new Transform(CoordinateSystem) { Origin = origin, BasisX = t.OfVector(CoordinateSystem.BasisX), BasisY = t.OfVector(CoordinateSystem.BasisY), BasisZ = t.OfVector(CoordinateSystem.BasisZ) };
        }

        public bool IsConnectedTo(Connector connector) => Links.Contains(connector);

        public void ConnectTo(Connector connector)
        {
            Owner.Document?.CheckModifiable();
            if (!Links.Contains(connector)) Links.Add(connector);
            if (!connector.Links.Contains(this)) connector.Links.Add(this);
            Owner.Touch(); connector.Owner.Touch();
        }
    }
}
