// Stand-in for Revit's Autodesk.Revit.DB.CategoryType.
namespace Autodesk.Revit.DB
{
    public enum CategoryType
    {
        Invalid,
        Model,
        Annotation,
        Internal,
        AnalyticalModel,
    }
}
