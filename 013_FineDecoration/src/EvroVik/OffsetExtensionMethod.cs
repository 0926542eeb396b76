using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace EvroVik
{
    /// <summary>
    /// 偏移扩展
    /// </summary>
    public static class OffsetExtensionMethod
    {
        /// <summary>
        /// A horizontal loop with every edge moved by distance to its right (outward for an
        /// anticlockwise loop), corners mitred.
        /// </summary>
        public static List<XYZ> CreateOffset(this List<XYZ> loop, double distance)
        {
            int n = loop.Count;
            return loop.Select((p, i) =>
            {
                XYZ a = (p - loop[(i - 1 + n) % n]).Normalize(), b = (loop[(i + 1) % n] - p).Normalize();
                XYZ na = new XYZ(a.Y, -a.X, 0), nb = new XYZ(b.Y, -b.X, 0);
                XYZ m = (na + nb).Normalize();
                return p + m * (distance / m.DotProduct(nb));
            }).ToList();
        }
    }
}
