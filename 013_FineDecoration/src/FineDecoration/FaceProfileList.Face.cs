using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace FineDecoration
{
    /// <summary>
    /// What the keel profile lists read of a face: the face itself and its two directions.
    /// </summary>
    partial class FaceProfileList
    {
        /// <summary>The planar face the loops were taken from (null for loops closed by region lines).</summary>
        public PlanarFace myFace;

        /// <summary>The direction across the face, its thickness (x, y, z).</summary>
        public double[] Thickness_Min;

        /// <summary>The direction along the face that main keels follow on a level face (x, y, z).</summary>
        public double[] Height_Min;

        /// <summary>The points of the outer loop.</summary>
        public List<XYZ> GetOutProfile() => profiles.Count == 0 ? new List<XYZ>() : profiles[0].ToList();
    }
}
