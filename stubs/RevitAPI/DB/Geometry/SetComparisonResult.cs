// Stand-in for Revit's Autodesk.Revit.DB.SetComparisonResult: result codes of Curve.Intersect.
namespace Autodesk.Revit.DB
{
    public enum SetComparisonResult
    {
        LeftEmpty = 2,
        RightEmpty = 4,
        BothEmpty = 6,
        Disjoint = 8,
        Overlap = 16,
        Subset = 32,
        Superset = 64,
        Equal = 128,
    }
}
