/*
 * Lets the user pick several elements, with the filter letting through only curve elements, and
 * returns them from the document. Cancelling the pick returns null rather than an empty list, so
 * callers must check for null.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace FineDecoration
{
    /// <summary>
    /// 拾取线: the user picks drawn curves (model and detail lines).
    /// </summary>
    internal class PickUpDraw
    {
        private readonly UIDocument uiDoc;

        public PickUpDraw(UIDocument uiDoc) { this.uiDoc = uiDoc; }

        /// <summary>The picked curves; null when the user cancels.</summary>
        public List<Element> PickDrawEntities()
        {
            try
            {
                return uiDoc.Selection.PickObjects(ObjectType.Element, new CurveFilter(), "选择线").Select(r => uiDoc.Document.GetElement(r)).ToList();
            }
            catch (Autodesk.Revit.Exceptions.OperationCanceledException)
            {
                return null;
            }
        }

        private class CurveFilter : ISelectionFilter
        {
            public bool AllowElement(Element elem) => elem is CurveElement;
            /// <summary>
            /// Every reference on an allowed element is accepted, so the element test alone decides
            /// what can be picked.
            /// </summary>
            public bool AllowReference(Reference reference, XYZ position) => true;
        }
    }
}
