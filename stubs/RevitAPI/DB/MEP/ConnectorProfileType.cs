// Stand-in for Revit's Autodesk.Revit.DB.ConnectorProfileType. Add new members at the end.
namespace Autodesk.Revit.DB
{
    public enum ConnectorProfileType
    {
        Invalid,
        Round,
        Rectangular,
        Oval,
    }
}
