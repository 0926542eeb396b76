// Part of the Revit UI stand-in: one pick the host was given (an element, a point, or the end of a multiple pick).
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Selection
{
    internal partial class Pick
    {
        public ElementId Id = ElementId.InvalidElementId;
        /// <summary>An element of the linked model shown by the link instance Id (a pick in a linked model).</summary>
        public ElementId LinkedId = ElementId.InvalidElementId;
        public XYZ Point;
        /// <summary>"end": finishes PickObjects; "cancel": the user pressed Esc.</summary>
        public bool End, Cancel;
    }
}
