// Stand-in for Revit's Autodesk.Revit.DB.PaperSize: 015's export form keys its paper sizes by name (no member called).
namespace Autodesk.Revit.DB
{
    public partial class PaperSize
    {
    }
}
