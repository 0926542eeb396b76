// Stand-in for Revit's Autodesk.Revit.DB.View: element overrides (graphics per element in this view).
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class View
    {
        internal readonly Dictionary<ElementId, OverrideGraphicSettings> Overrides = new Dictionary<ElementId, OverrideGraphicSettings>();

        public void SetElementOverrides(ElementId elementId, OverrideGraphicSettings overrideGraphicSettings) { Document?.CheckModifiable(); Overrides[elementId] = overrideGraphicSettings; Touch(); }

        public OverrideGraphicSettings GetElementOverrides(ElementId elementId) => Overrides.TryGetValue(elementId, out OverrideGraphicSettings o) ? o : new OverrideGraphicSettings();
    }
}
