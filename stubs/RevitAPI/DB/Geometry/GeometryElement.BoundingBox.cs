// Stand-in for Revit's Autodesk.Revit.DB.GeometryElement (part 017's members).
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class GeometryElement
    {
        /// <summary>The box around its curves, solids and instances; null when it holds none.</summary>
        public BoundingBoxXYZ GetBoundingBox() => BoundingBoxXYZ.Of(Points());

        /// <summary>The points of its curves and solid edges, instances' geometry included (tessellated).</summary>
        internal IEnumerable<XYZ> Points() => Objects.SelectMany(o => o is Curve c ? c.Tessellate()
            : o is Solid s ? s.EdgeCurves.SelectMany(e => e.Tessellate()) : o is GeometryInstance gi ? gi.GetInstanceGeometry().Points() : Enumerable.Empty<XYZ>());
    }
}
