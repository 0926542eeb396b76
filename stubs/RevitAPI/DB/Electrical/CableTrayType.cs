// Stand-in for Revit's Autodesk.Revit.DB.Electrical.CableTrayType.
namespace Autodesk.Revit.DB.Electrical
{
    public partial class CableTrayType : Autodesk.Revit.DB.MEPCurveType
    {

    }
}
