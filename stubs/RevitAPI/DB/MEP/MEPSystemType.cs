// Stand-in for Revit's Autodesk.Revit.DB.MEPSystemType.
namespace Autodesk.Revit.DB
{
    public partial class MEPSystemType : ElementType
    {

    }
}
