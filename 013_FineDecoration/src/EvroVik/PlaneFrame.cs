using Autodesk.Revit.DB;

namespace EvroVik
{
    /// <summary>
    /// 平面坐标系: an origin and two perpendicular unit axes of a plane.
    /// </summary>
    public class PlaneFrame
    {
        public XYZ Origin { get; set; }
        public XYZ BasisX { get; set; }
        public XYZ BasisY { get; set; }
        public XYZ Normal => BasisX.CrossProduct(BasisY);

        public PlaneFrame(XYZ origin, XYZ basisX, XYZ basisY)
        {
            Origin = origin; BasisX = basisX.Normalize(); BasisY = basisY.Normalize();
        }

        public Plane ToPlane() => Plane.CreateByNormalAndOrigin(Normal, Origin);

        /// <summary>The point's coordinates in the frame (Z along the normal).</summary>
        public XYZ ToLocal(XYZ p) { XYZ d = p - Origin; return new XYZ(d.DotProduct(BasisX), d.DotProduct(BasisY), d.DotProduct(Normal)); }

        /// <summary>The point of the plane at local (x, y).</summary>
        public XYZ ToGlobal(double x, double y) => Origin + BasisX * x + BasisY * y;

        /// <summary>The point projected onto the plane.</summary>
        public XYZ Project(XYZ p) { XYZ l = ToLocal(p); return ToGlobal(l.X, l.Y); }
    }

    /// <summary>
    /// 视图平面
    /// </summary>
    public static class PlaneFrameExtension
    {
        /// <summary>
        /// The view's work plane: its sketch plane, else the plan's level, else the ground plane.
        /// </summary>
        public static PlaneFrame GetPlaneFrame(this View view)
        {
            Plane plane = view.SketchPlane?.GetPlane();
            if (plane != null) return new PlaneFrame(plane.Origin, plane.XVec, plane.YVec);
            double z = (view as ViewPlan)?.GenLevel?.ProjectElevation ?? 0;
            return new PlaneFrame(new XYZ(0, 0, z), XYZ.BasisX, XYZ.BasisY);
        }
    }
}
