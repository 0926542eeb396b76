// Stand-in for Revit's Autodesk.Revit.DB.ReferencePlane.
namespace Autodesk.Revit.DB
{
    public partial class ReferencePlane : Element
    {
        public XYZ BubbleEnd { get; internal set; } = XYZ.Zero;
        public XYZ Normal { get; internal set; } = XYZ.BasisY;
    }
}
