// Stand-in for Revit's Autodesk.Revit.DB.Mechanical.MechanicalSystem.
namespace Autodesk.Revit.DB.Mechanical
{
    public partial class MechanicalSystem : Autodesk.Revit.DB.MEPSystem
    {

    }
}
