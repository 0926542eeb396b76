// Stand-in for Revit's Autodesk.Revit.DB.GeometryElement (part 017's members).
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class GeometryElement
    {
        /// <summary>The box around its solids and curves; null when it holds none.</summary>
        public BoundingBoxXYZ GetBoundingBox()
        {
            List<XYZ> points = new List<XYZ>();
            foreach (GeometryObject o in Objects)
            {
                BoundingBoxXYZ box = (o as Solid)?.GetBoundingBox();
                if (box != null) points.AddRange(new[] { box.Min, box.Max });
                if (o is Curve c) points.AddRange(c.Tessellate());
            }
            return BoundingBoxXYZ.Of(points);
        }
    }
}
