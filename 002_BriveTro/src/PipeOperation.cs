using Autodesk.Revit.DB.Plumbing;

namespace BriveTro
{
    public static class PipeOperation
    {
        /// <summary>The centre line's height, as MEPCurveOperation.Elevation.</summary>
        public static double Elevation(Pipe pipe)
        {
            return pipe.Elevation();
        }
    }
}
