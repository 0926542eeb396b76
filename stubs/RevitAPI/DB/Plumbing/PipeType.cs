// Stand-in for Revit's Autodesk.Revit.DB.Plumbing.PipeType.
namespace Autodesk.Revit.DB.Plumbing
{
    public partial class PipeType : Autodesk.Revit.DB.MEPCurveType
    {

    }
}
