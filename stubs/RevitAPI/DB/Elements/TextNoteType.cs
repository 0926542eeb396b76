// Stand-in for Revit's Autodesk.Revit.DB.TextNoteType.
namespace Autodesk.Revit.DB
{
    public partial class TextNoteType : ElementType
    {
    }
}
