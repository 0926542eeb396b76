using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace FineDecoration
{
    /// <summary>
    /// Points within Revit's tolerance are equal.
    /// </summary>
    class XYZComparer_Temp : IEqualityComparer<XYZ>
    {
        public bool Equals(XYZ x, XYZ y) => x.IsAlmostEqualTo(y);

        // Near points may round apart, so every point shares one bucket.
        public int GetHashCode(XYZ obj) => 0;
    }
}
