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
        /// The hash is the same for every point, so points that Equals treats as the same
        /// always fall into the same bucket and are compared with Equals.
        /// </summary>
        public int GetHashCode(XYZ obj)
        {
            return 0;
        }
    }
}
