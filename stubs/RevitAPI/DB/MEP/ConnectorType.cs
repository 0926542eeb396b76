// Stand-in for Revit's Autodesk.Revit.DB.ConnectorType. Add new members at the end.
namespace Autodesk.Revit.DB
{
    public enum ConnectorType
    {
        Invalid = 0,
        End = 1,
        Curve = 2,
        Physical = 19,
        Logical = 64,
        Reference = 128,
        NodeReference,
        MasterSurface,
    }
}
