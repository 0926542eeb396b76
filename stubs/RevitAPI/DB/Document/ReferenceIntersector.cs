// Stand-in for Revit's Autodesk.Revit.DB.ReferenceIntersector: casts a ray through the elements of a 3D view's document (their bounding boxes).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class ReferenceIntersector
    {
        private readonly View3D view;
        private readonly ElementFilter filter;
        public ReferenceIntersector(View3D view3d) : this(null, FindReferenceTarget.Element, view3d) { }
        public ReferenceIntersector(ElementFilter filter, FindReferenceTarget targetType, View3D view3d)
        {
            if (view3d == null) throw new Autodesk.Revit.Exceptions.ArgumentNullException("view3d");
            this.filter = filter; TargetType = targetType; view = view3d;
        }
        /// <summary>
        /// Find in this stub reads neither TargetType nor FindReferencesInRevitLinks, whereas Revit
        /// uses them to return face, edge or linked-model hits.
        /// </summary>
        public FindReferenceTarget TargetType { get; set; }
        public bool FindReferencesInRevitLinks { get; set; }

        /// <summary>Every element (passing the filter) whose bounding box the ray enters, nearest first.</summary>
        public IList<ReferenceWithContext> Find(XYZ origin, XYZ direction)
        {
            var hits = new List<ReferenceWithContext>();
            foreach (Element e in view.Document.Elements.Where(x => !(x is View) && (x.Location != null || x.Geometry != null)))
            {
                if (filter != null && !filter.PassesFilter(e)) continue;
                BoundingBoxXYZ box = e.get_BoundingBox(view);
                if (box == null || !Enter(box, origin, direction, out double t)) continue;
                hits.Add(new ReferenceWithContext(new Reference(e.Id, origin + direction * t), t));
            }
            return hits.OrderBy(h => h.Proximity).ToList();
        }

        public ReferenceWithContext FindNearest(XYZ origin, XYZ direction) => Find(origin, direction).FirstOrDefault();

        // slab test: the distance along the ray at which it enters the box (0 when it starts inside)
        private static bool Enter(BoundingBoxXYZ box, XYZ o, XYZ d, out double t)
        {
            double near = 0, far = double.PositiveInfinity;
            double[] os = { o.X, o.Y, o.Z }, ds = { d.X, d.Y, d.Z }, mins = { box.Min.X, box.Min.Y, box.Min.Z }, maxs = { box.Max.X, box.Max.Y, box.Max.Z };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(ds[i]) < 1e-12) { if (os[i] < mins[i] - 1e-9 || os[i] > maxs[i] + 1e-9) { t = 0; return false; } continue; }
                double a = (mins[i] - os[i]) / ds[i], b = (maxs[i] - os[i]) / ds[i];
                near = Math.Max(near, Math.Min(a, b)); far = Math.Min(far, Math.Max(a, b));
            }
            t = near;
            return near <= far + 1e-9;
        }
    }
}
