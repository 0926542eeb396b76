// Stand-in for Revit's Autodesk.Revit.DB.Mechanical.FlexDuctType.
namespace Autodesk.Revit.DB.Mechanical
{
    public partial class FlexDuctType : Autodesk.Revit.DB.MEPCurveType
    {

    }
}
