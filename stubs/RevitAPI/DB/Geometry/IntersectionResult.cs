// Stand-in for Revit's Autodesk.Revit.DB.IntersectionResult: a point found by a projection or an intersection.
namespace Autodesk.Revit.DB
{
    public partial class IntersectionResult
    {
        public XYZ XYZPoint { get; set; }
        public UV UVPoint { get; set; }
        public double Parameter { get; set; }
        public double Distance { get; set; }
    }
}
