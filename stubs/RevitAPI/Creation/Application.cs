// Stand-in for Revit's Autodesk.Revit.Creation.Application (Application.Create): makers of geometry objects.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Creation
{
    public partial class Application
    {
        internal Application() { }
        public Line NewLineBound(XYZ start, XYZ end) => Line.CreateBound(start, end);
        public Line NewLineUnbound(XYZ origin, XYZ direction) => Line.CreateUnbound(origin, direction);
        public Arc NewArc(XYZ end0, XYZ end1, XYZ pointOnArc) => Arc.Create(end0, end1, pointOnArc);
        public Arc NewArc(Plane plane, double radius, double startAngle, double endAngle) => Arc.Create(plane, radius, startAngle, endAngle);
        public Arc NewArc(XYZ center, double radius, double startAngle, double endAngle, XYZ xAxis, XYZ yAxis) => Arc.Create(center, radius, startAngle, endAngle, xAxis, yAxis);
        public Plane NewPlane(XYZ normal, XYZ origin) => Plane.CreateByNormalAndOrigin(normal, origin);
    }
}
