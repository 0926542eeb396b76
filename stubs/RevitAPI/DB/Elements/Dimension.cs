// Stand-in for Revit's Autodesk.Revit.DB.Dimension: a dimension drawn in a view along a line.
namespace Autodesk.Revit.DB
{
    public partial class Dimension : Element
    {
        public Curve Curve { get; internal set; }
        public ReferenceArray References { get; internal set; }
        public double? Value { get; internal set; }
        public View View => Document?.GetElement(OwnerViewId) as View;
    }
}
