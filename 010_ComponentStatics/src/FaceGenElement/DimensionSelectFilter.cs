/*
 * Selection filter that lets the user pick only grids and family instances, while every reference
 * on an allowed element is accepted.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace FaceGenElement
{
    class DimensionSelectFilter : ISelectionFilter
    {
        public bool AllowElement(Element elem)
        {
            if (elem is Grid) return true;
            if (elem is FamilyInstance) return true;
            return false;
        }

        public bool AllowReference(Reference reference, XYZ position)
        {
            return true;
        }
    }
}
