// Stand-in for Revit's Autodesk.Revit.DB.Mechanical.FlexDuct: a flexible duct through points (located by the line from its first to its last point).
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Mechanical
{
    public partial class FlexDuct : Autodesk.Revit.DB.MEPCurve
    {
        public IList<XYZ> Points { get; private set; }

        public static FlexDuct Create(Document document, ElementId systemTypeId, ElementId ductTypeId, ElementId levelId, IList<XYZ> points)
        {
            if (points == null || points.Count < 2) throw new Autodesk.Revit.Exceptions.ArgumentException("A flexible duct needs two points at least.");
            FlexDuct d = Create<FlexDuct>(document, systemTypeId, ductTypeId, levelId, points[0], points[points.Count - 1], BuiltInCategory.OST_FlexDuctCurves, BuiltInParameter.RBS_CURVE_WIDTH_PARAM, BuiltInParameter.RBS_CURVE_HEIGHT_PARAM);
            d.Points = points.ToList();
            return d;
        }
    }
}
