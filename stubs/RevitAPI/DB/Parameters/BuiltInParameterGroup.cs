// Stand-in for Revit's Autodesk.Revit.DB.BuiltInParameterGroup: where a parameter shows in the properties.
namespace Autodesk.Revit.DB
{
    public enum BuiltInParameterGroup
    {
        INVALID = -1,
        PG_DATA = -5000100,
        PG_TEXT = -5000101,
        PG_IDENTITY_DATA = -5000102,
        PG_GEOMETRY = -5000103,
        PG_MECHANICAL = -5000104,
        PG_PLUMBING = -5000105,
        PG_GENERAL = -5000106
    }
}
