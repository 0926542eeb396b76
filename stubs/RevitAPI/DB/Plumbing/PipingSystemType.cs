// Stand-in for Revit's Autodesk.Revit.DB.Plumbing.PipingSystemType.
namespace Autodesk.Revit.DB.Plumbing
{
    public partial class PipingSystemType : Autodesk.Revit.DB.MEPSystemType
    {

    }
}
