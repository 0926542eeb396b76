// Stand-in for Revit's Autodesk.Revit.DB.FillPatternTarget.
namespace Autodesk.Revit.DB
{
    public enum FillPatternTarget { Drafting, Model }
}
