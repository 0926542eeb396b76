// Stand-in for Revit's Autodesk.Revit.DB.FilledRegionType.
namespace Autodesk.Revit.DB
{
    public partial class FilledRegionType : ElementType
    {
        public ElementId BackgroundPatternId { get; set; } = ElementId.InvalidElementId;
    }
}
