using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace EvroVik
{
    /// <summary>
    /// 取点
    /// </summary>
    public static class BrirodorWindow
    {
        /// <summary>A point the user picks, brought onto the frame's plane.</summary>
        public static XYZ GetPoint(UIDocument uidoc, PlaneFrame pf) => pf.Project(uidoc.Selection.PickPoint("拾取点"));
    }
}
