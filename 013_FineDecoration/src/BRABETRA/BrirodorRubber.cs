using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace BRABETRA
{
    /// <summary>
    /// 橡皮筋: the line that follows the mouse over the active view while the user draws.
    /// </summary>
    public class BrirodorRubber
    {
        private readonly UIDocument uiDoc;

        public BrirodorRubber(UIDocument uiDoc) { this.uiDoc = uiDoc; }

        /// <summary>
        /// The model point under the mouse, or null when the active view has no open UIView.
        /// </summary>
        public XYZ GetPointFromWinFormsMouseEventArgs(MouseEventArgs e)
        {
            UIView uiView = null;
            if (!RubberTool.FindActiveUIView(uiDoc, ref uiView)) return null;
            return RubberTool.ConvertScreenPt2RevitPt(uiDoc.Document, uiView, e.Location);
        }
    }
}
