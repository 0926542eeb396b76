// Stand-in for Revit's Autodesk.Revit.DB.MEPCurveType.
namespace Autodesk.Revit.DB
{
    public partial class MEPCurveType : ElementType
    {

    }
}
