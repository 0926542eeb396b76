// Stand-in for Revit's Autodesk.Revit.UI.PreviewControl: 012's FamilyExplorer form holds one (no member called).
namespace Autodesk.Revit.UI
{
    public partial class PreviewControl
    {
    }
}
