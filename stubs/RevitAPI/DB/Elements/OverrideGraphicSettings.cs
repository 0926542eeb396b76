// Stand-in for Revit's Autodesk.Revit.DB.OverrideGraphicSettings: the overrides an element gets in one view.
namespace Autodesk.Revit.DB
{
    public partial class OverrideGraphicSettings
    {
        public Color ProjectionFillColor { get; private set; }

        public OverrideGraphicSettings SetProjectionFillColor(Color color) { ProjectionFillColor = color; return this; }
    }
}
