using Autodesk.Revit.DB;

namespace BriveTro
{
    public static class MEPCurveOperation
    {
        /// <summary>
        /// The height of the run's centre line (its mid point), in feet from the project's zero,
        /// the same frame as its location curve.
        /// </summary>
        public static double Elevation(this MEPCurve mepCurve)
        {
            Curve c = (mepCurve.Location as LocationCurve).Curve;
            return (c.GetEndPoint(0).Z + c.GetEndPoint(1).Z) / 2;
        }
    }
}
