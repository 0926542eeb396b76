// Stand-in for Revit's Autodesk.Revit.DB.Architecture.StairsRun.
namespace Autodesk.Revit.DB.Architecture
{
    public partial class StairsRun : Element
    {
    }
}
