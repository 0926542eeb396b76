// Stand-in for Revit's Autodesk.Revit.UI.UIDocument: the active document with its selection and views.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public partial class UIDocument
    {
        public UIDocument(Document document) { Document = document; Selection = new Selection.Selection(document); }
        public Document Document { get; }
        public Selection.Selection Selection { get; }
        public View ActiveView { get => Document.ActiveView; set => Document.ActiveView = value; }
        /// <summary>
        /// Lists only the active view, unlike Revit, which lists every open view.
        /// </summary>
        public IList<UIView> GetOpenUIViews() => Document.ActiveView == null ? new List<UIView>() : new List<UIView> { new UIView(Document.ActiveView) };
    }
}
