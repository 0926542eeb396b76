// Stand-in for Revit's Autodesk.Revit.DB.FamilyParameterSet: a list of FamilyParameter.
namespace Autodesk.Revit.DB
{
    public partial class FamilyParameterSet : APIArray<FamilyParameter>
    {
    }
}
