// Stand-in for Revit's Autodesk.Revit.DB.Panel: a curtain panel.
namespace Autodesk.Revit.DB
{
    public partial class Panel : FamilyInstance
    {
    }
}
