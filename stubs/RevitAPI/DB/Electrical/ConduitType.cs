// Stand-in for Revit's Autodesk.Revit.DB.Electrical.ConduitType.
namespace Autodesk.Revit.DB.Electrical
{
    public partial class ConduitType : Autodesk.Revit.DB.MEPCurveType
    {

    }
}
