using Autodesk.Revit.DB.Electrical;

namespace BriveTro
{
    public static class CabletrayOperation
    {
        /// <summary>The centre line's height, as MEPCurveOperation.Elevation.</summary>
        public static double Elevation(CableTray cabletray)
        {
            return cabletray.Elevation();
        }
    }
}
