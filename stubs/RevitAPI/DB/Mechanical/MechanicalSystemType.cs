// Stand-in for Revit's Autodesk.Revit.DB.Mechanical.MechanicalSystemType.
namespace Autodesk.Revit.DB.Mechanical
{
    public partial class MechanicalSystemType : Autodesk.Revit.DB.MEPSystemType
    {

    }
}
