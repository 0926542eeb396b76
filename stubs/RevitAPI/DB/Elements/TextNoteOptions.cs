// Stand-in for Revit's Autodesk.Revit.DB.TextNoteOptions.
namespace Autodesk.Revit.DB
{
    public partial class TextNoteOptions
    {
        public HorizontalTextAlignment HorizontalAlignment { get; set; }
        public double RotationAngle { get; set; }
        /// <summary>
        /// Left invalid by default; Revit takes this type id in the constructor, and
        /// TextNote.Create rejects an invalid one.
        /// </summary>
        public ElementId TypeId { get; set; } = ElementId.InvalidElementId;
    }
}
