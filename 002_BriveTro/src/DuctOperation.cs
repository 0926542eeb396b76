using Autodesk.Revit.DB.Mechanical;

namespace BriveTro
{
    public static class DuctOperation
    {
        /// <summary>The centre line's height, as MEPCurveOperation.Elevation.</summary>
        public static double Elevation(Duct duct)
        {
            return duct.Elevation();
        }
    }
}
