using System.Linq;
using Autodesk.Revit.UI;

namespace BriveTro
{
    public static class BrideZo
    {
        /// <summary>The open UIView of the document's active view; null when it is not open.</summary>
        public static UIView Activeuiview(UIDocument uidoc)
        {
            return uidoc.GetOpenUIViews().FirstOrDefault(v => v.ViewId.IntegerValue == uidoc.ActiveView.Id.IntegerValue);
        }
    }
}
