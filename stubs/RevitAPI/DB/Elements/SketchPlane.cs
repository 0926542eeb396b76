// Stand-in for Revit's Autodesk.Revit.DB.SketchPlane.

namespace Autodesk.Revit.DB
{
    public partial class SketchPlane : Element
    {
        internal Plane plane;
        public Plane GetPlane() => plane;
        public static SketchPlane Create(Document document, Plane plane)
        {
            SketchPlane s = new SketchPlane { plane = plane };
            // Unlike Revit, which throws outside a transaction, this stub never checks that the
            // document is modifiable.
            document.AddNew(s, null);
            return s;
        }
    }
}
