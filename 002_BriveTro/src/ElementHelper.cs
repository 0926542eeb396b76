using Autodesk.Revit.DB;

namespace BriveTro
{
    public static class ElementHelper
    {
        public static Element GetElement(ElementId id, Document doc)
        {
            return doc.GetElement(id);
        }

        /// <summary>The element a pick or a ray hit refers to.</summary>
        public static Element GetElement(this Reference reference, Document doc)
        {
            return doc.GetElement(reference);
        }
    }
}
