// Stand-in for Revit's Autodesk.Revit.DB.StorageType: how a parameter's value is stored.
namespace Autodesk.Revit.DB
{
    public enum StorageType
    {
        None,
        Integer,
        Double,
        String,
        ElementId,
    }
}
