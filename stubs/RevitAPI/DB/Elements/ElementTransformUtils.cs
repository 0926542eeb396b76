// Stand-in for Revit's Autodesk.Revit.DB.ElementTransformUtils: moves, rotates and copies elements by their locations.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public static partial class ElementTransformUtils
    {
        public static void RotateElement(Document document, ElementId elementId, Line axis, double angle)
        {
            document.CheckModifiable();
            document.GetElement(elementId).Location?.Rotate(axis, angle);
        }

        public static ICollection<ElementId> CopyElement(Document document, ElementId elementId, XYZ translation) => CopyElements(document, new List<ElementId> { elementId }, translation);

        public static ICollection<ElementId> CopyElements(Document document, ICollection<ElementId> elementIds, XYZ translation)
        {
            document.CheckModifiable();
            List<ElementId> copies = new List<ElementId>();
            foreach (ElementId id in elementIds)
            {
                Element copy = document.GetElement(id).Copy();
                document.AddNew(copy, null);
                // Only the location moves; geometry held outside a location stays in place, unlike
                // Revit, which shifts the whole copy.
                copy.Location?.Move(translation);
                copies.Add(copy.Id);
            }
            return copies;
        }
    }
}
