// Stand-in for Revit's Autodesk.Revit.UI.Selection.Selection (part 002's members).
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Selection
{
    public partial class Selection
    {
        /// <summary>The picked point, as given (the snaps apply while the user points).</summary>
        public XYZ PickPoint(ObjectSnapTypes snapSettings) => PickPoint("");
    }
}
