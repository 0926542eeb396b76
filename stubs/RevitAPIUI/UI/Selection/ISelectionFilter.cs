// Stand-in for Revit's Autodesk.Revit.UI.Selection.ISelectionFilter: which picked elements a pick accepts.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Selection
{
    public partial interface ISelectionFilter
    {
        bool AllowElement(Element elem);
        bool AllowReference(Reference reference, XYZ position);
    }
}
