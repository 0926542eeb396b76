// Stand-in for Revit's Autodesk.Revit.DB.GeometryElement: the geometry objects of an element.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class GeometryElement : GeometryObject, IEnumerable<GeometryObject>
    {
        internal readonly List<GeometryObject> Objects = new List<GeometryObject>();
        public GeometryElement() { }
        public GeometryElement(IEnumerable<GeometryObject> objects) { Objects.AddRange(objects); }
        public GeometryElement GetTransformed(Transform transform)
        {
            GeometryElement g = new GeometryElement();
            foreach (GeometryObject o in Objects) g.Objects.Add(o is Curve c ? c.CreateTransformed(transform) : o);
            return g;
        }
        public IEnumerator<GeometryObject> GetEnumerator() => Objects.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => Objects.GetEnumerator();
    }
}
