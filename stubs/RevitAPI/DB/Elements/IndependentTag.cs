// Stand-in for Revit's Autodesk.Revit.DB.IndependentTag: a tag of an element in a view.
namespace Autodesk.Revit.DB
{
    public partial class IndependentTag : Element
    {
        public ElementId TaggedLocalElementId { get; internal set; }
        public XYZ TagHeadPosition { get; set; }
        public TagOrientation TagOrientation { get; set; }
    }
}
