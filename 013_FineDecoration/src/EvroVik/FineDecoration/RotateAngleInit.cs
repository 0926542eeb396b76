using System.Collections.Generic;

namespace EvroVik.FineDecoration
{
    /// <summary>
    /// The tile rotation angles of the current run, in radians.
    /// </summary>
    public static class RotateAngleInit
    {
        public static List<double> XAngleList { get; } = new List<double>();
    }
}
