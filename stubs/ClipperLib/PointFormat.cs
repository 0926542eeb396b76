// Stand-in for EvroVik.api.Clipper, the point formatter beside EvroVik.ClipperLib (built in the EvroVik.ClipperLib assembly only).
#if EVROVIK
using EvroVik.ClipperLib;

namespace EvroVik.api
{
    public static class Clipper
    {
        /// <summary>"(X, Y)" with each coordinate divided by delta, the integer units per printed unit.</summary>
        public static string PointToString(IntPoint pt, double delta)
        {
            return "(" + (pt.X / delta) + ", " + (pt.Y / delta) + ")";
        }
    }
}
#endif
