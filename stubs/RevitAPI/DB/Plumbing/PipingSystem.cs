// Stand-in for Revit's Autodesk.Revit.DB.Plumbing.PipingSystem.
namespace Autodesk.Revit.DB.Plumbing
{
    public partial class PipingSystem : Autodesk.Revit.DB.MEPSystem
    {

    }
}
