// Stand-in for Revit's Autodesk.Revit.DB.Domain. Add new members at the end.
namespace Autodesk.Revit.DB
{
    public enum Domain
    {
        DomainUndefined,
        DomainHvac,
        DomainElectrical,
        DomainPiping,
        DomainCableTrayConduit,
    }
}
