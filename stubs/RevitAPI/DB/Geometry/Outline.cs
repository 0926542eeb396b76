// Stand-in for Revit's Autodesk.Revit.DB.Outline: an axis-aligned box.
using System;

namespace Autodesk.Revit.DB
{
    public partial class Outline
    {
        public XYZ MinimumPoint { get; set; }
        public XYZ MaximumPoint { get; set; }
        public Outline(XYZ minimumPoint, XYZ maximumPoint) { MinimumPoint = minimumPoint; MaximumPoint = maximumPoint; }
        public bool IsEmpty => MinimumPoint.X > MaximumPoint.X || MinimumPoint.Y > MaximumPoint.Y || MinimumPoint.Z > MaximumPoint.Z;
        public bool Contains(XYZ point, double tolerance) =>
            point.X >= MinimumPoint.X - tolerance && point.Y >= MinimumPoint.Y - tolerance && point.Z >= MinimumPoint.Z - tolerance &&
            point.X <= MaximumPoint.X + tolerance && point.Y <= MaximumPoint.Y + tolerance && point.Z <= MaximumPoint.Z + tolerance;
    }
}
