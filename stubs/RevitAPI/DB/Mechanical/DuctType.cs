// Stand-in for Revit's Autodesk.Revit.DB.Mechanical.DuctType.
namespace Autodesk.Revit.DB.Mechanical
{
    public partial class DuctType : Autodesk.Revit.DB.MEPCurveType
    {

    }
}
