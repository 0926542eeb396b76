using System.Collections.Generic;

namespace EvroVik.FineDecoration
{
    /// <summary>
    /// The stirrup spacings of the current run, in feet.
    /// </summary>
    public static class SetStirrupsParamTemplate
    {
        public static List<double> HorizontalDistance { get; } = new List<double>();
    }
}
