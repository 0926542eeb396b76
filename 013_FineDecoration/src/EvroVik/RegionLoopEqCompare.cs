using Autodesk.Revit.DB;
using PvLogiciels.dotNetProtector.Runtime;
using System.Collections.Generic;
using System.Linq;

namespace EvroVik
{
    /// <summary>
    /// 楼层边界相等比较
    /// </summary>
    internal class RegionLoopEqCompare : IEqualityComparer<List<XYZ>>
    {
        /// <summary>
        /// Lists match only when they have the same count and each pair of points at the same index
        /// is almost equal, so the same loop started at another vertex counts as different.
        /// </summary>
        public bool Equals(List<XYZ> x, List<XYZ> y)
        {
            if (x.Count != y.Count) return false;
            for (int i = 0; i < x.Count; i++)
            {
                if (!x[i].IsAlmostEqualWithFeet(y[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Hashes on the point count only, since points within tolerance can differ in coordinates,
        /// so near-equal lists always reach Equals.
        /// </summary>
        public int GetHashCode(List<XYZ> obj)
        {
            return obj.Count;
        }
    }
}
