// Stand-in for Revit's Autodesk.Revit.DB.MEPModel: the MEP side of a family instance (its connectors).
namespace Autodesk.Revit.DB
{
    public partial class MEPModel
    {
        internal MEPModel(Element owner) { ConnectorManager = new ConnectorManager(owner); }
        public ConnectorManager ConnectorManager { get; internal set; }
    }
}
