// Stand-in for Revit's Autodesk.Revit.DB.MEPSystem.
namespace Autodesk.Revit.DB
{
    public partial class MEPSystem : Element
    {

    }
}
