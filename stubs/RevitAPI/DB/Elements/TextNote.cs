// Stand-in for Revit's Autodesk.Revit.DB.TextNote: a text placed in a view.
namespace Autodesk.Revit.DB
{
    public partial class TextNote : Element
    {
        public string Text { get; set; }
        public HorizontalTextAlignment HorizontalAlignment { get; set; }

        public static TextNote Create(Document document, ElementId viewId, XYZ position, string text, TextNoteOptions options)
        {
            document.CheckModifiable();
            // Position and options.RotationAngle are dropped; Revit places the note at position,
            // rotated by that angle.
            TextNote note = new TextNote { OwnerViewId = viewId, Text = text, TypeId = options.TypeId, HorizontalAlignment = options.HorizontalAlignment };
            return document.AddNew(note, BuiltInCategory.OST_TextNotes);
        }
    }
}
