using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace EvroVik
{
    /// <summary>
    /// Element, parameter and placement helpers for keels and their fittings.
    /// </summary>
    public static class KeelExtension
    {
        /// <summary>
        /// The family instances of the document (keels, fittings, tiles).
        /// </summary>
        public static FilteredElementCollector GetFilteredElementCollector(this Document doc) => new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance));

        /// <summary>
        /// The element's parameter of that name, else its type's; null when neither has it.
        /// </summary>
        public static Parameter FindParameter(this Element element, string name) =>
            element.LookupParameter(name) ?? element.Document?.GetElement(element.GetTypeId())?.LookupParameter(name);

        public static Parameter GetParamValue(this Element element, string name) => element.FindParameter(name);

        public static Parameter GetParamValue(this Element element, BuiltInParameter builtInParameter) =>
            element.get_Parameter(builtInParameter) ?? element.Document?.GetElement(element.GetTypeId())?.get_Parameter(builtInParameter);

        /// <summary>
        /// The parameter's text, or an empty string when the element has no such parameter.
        /// </summary>
        public static string GetParamValueStringOrDefault(this Element element, string name)
        {
            var p = element.FindParameter(name);
            if (p == null) return string.Empty;
            return (p.StorageType == StorageType.String ? p.AsString() : p.AsValueString()) ?? string.Empty;
        }

        public static bool SetValue(this Parameter parameter, double value) => parameter.Set(value);

        public static bool SetValue(this Parameter parameter, ElementId value) => parameter.Set(value);

        /// <summary>
        /// Puts the instance at that height above its level: its elevation parameter and its point (a
        /// line-based one's line).
        /// </summary>
        public static FamilyInstance SetHeight(this FamilyInstance instance, double height)
        {
            var level = instance.Document.GetElement(instance.LevelId) as Level
                        ?? instance.Document.GetElement(instance.get_Parameter(BuiltInParameter.SCHEDULE_LEVEL_PARAM)?.AsElementId() ?? ElementId.InvalidElementId) as Level;
            instance.get_Parameter(BuiltInParameter.INSTANCE_ELEVATION_PARAM)?.Set(height);
            var z = (level?.Elevation ?? 0) + height;
            if (instance.Location is LocationPoint lp)
                lp.Point = new XYZ(lp.Point.X, lp.Point.Y, z);
            else if (instance.Location is LocationCurve lc)
                lc.Move(new XYZ(0, 0, z - lc.Curve.GetEndPoint(0).Z));
            return instance;
        }

        /// <summary>
        /// Turns the instance about Z so that its family direction familyDir points along dir, and
        /// moves it in plan to center; its height stays.
        /// </summary>
        public static void SetLocationByCenterDirection(this FamilyInstance instance, XYZ center, XYZ familyDir, XYZ dir)
        {
            var lp = (LocationPoint)instance.Location;
            var current = Transform.CreateRotation(XYZ.BasisZ, lp.Rotation).OfVector(familyDir);
            var angle = current.AngleOnPlaneTo(new XYZ(dir.X, dir.Y, 0), XYZ.BasisZ);
            lp.Rotate(Line.CreateUnbound(lp.Point, XYZ.BasisZ), angle);
            lp.Point = new XYZ(center.X, center.Y, lp.Point.Z);
        }

        public static bool IsInLine(this XYZ point, Line line, double tolerance) => line.Distance(point) <= tolerance;

        public static IEnumerable<XYZ> GetEndPoints(this Line line)
        {
            yield return line.GetEndPoint(0);
            yield return line.GetEndPoint(1);
        }

        public static bool IsAlmostEqualTo(this double a, double b, double tolerance) => Math.Abs(a - b) <= tolerance;
    }
}
