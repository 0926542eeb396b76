// Stand-in for Revit's Autodesk.Revit.DB.Ceiling.
namespace Autodesk.Revit.DB
{
    public partial class Ceiling : Element
    {
    }
}
