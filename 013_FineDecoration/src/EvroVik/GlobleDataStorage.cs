/*
 * Holds one shared options set per view detail level, each computing references, reached through
 * Current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace EvroVik
{
    /// <summary>
    /// 全局数据: geometry options for each detail level.
    /// </summary>
    public class GlobleDataStorage
    {
        public static GlobleDataStorage Current { get; } = new GlobleDataStorage();

        /// <summary>
        /// Distinct keeps ToDictionary from throwing if two enum names share a value.
        /// </summary>
        public Dictionary<ViewDetailLevel, Options> OptionDict { get; } = Enum.GetValues(typeof(ViewDetailLevel)).Cast<ViewDetailLevel>()
            .Distinct().ToDictionary(l => l, l => new Options { DetailLevel = l, ComputeReferences = true });
    }
}
