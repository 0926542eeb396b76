using Autodesk.Revit.DB;
using PvLogiciels.dotNetProtector.Runtime;
using System.Collections.Generic;

namespace EvroVik
{
    /// <summary>
    /// 点的相等比较
    /// </summary>
    public class XYZEqcompare : IEqualityComparer<XYZ>
    {
        /// <summary>
        /// Equality uses a tolerance, so it is not transitive across a chain of nearby points.
        /// </summary>
        public bool Equals(XYZ x, XYZ y)
        {
            return x.IsAlmostEqualWithFeet(y);
        }

        /// <summary>
        /// The hash comes from the exact coordinates, so two points that Equals treats as the same
        /// can fall into different buckets.
        /// </summary>
        public int GetHashCode(XYZ obj)
        {
            return new { Xs = obj.X.GetHashCode(), Ys = obj.Y.GetHashCode(), Zs = obj.Z.GetHashCode() }.GetHashCode();
        }
    }
}
