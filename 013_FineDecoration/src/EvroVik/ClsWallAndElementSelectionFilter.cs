using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace EvroVik
{
    /// <summary>
    /// Lets walls and every other element be picked; references inside them are not picked.
    /// </summary>
    public class ClsWallAndElementSelectionFilter : ISelectionFilter
    {
        public bool AllowElement(Element elem) => true;

        public bool AllowReference(Reference reference, XYZ position) => false;
    }
}
