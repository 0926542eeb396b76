/*
 * Base for rules that place points along a line. It holds a first-point offset (side) and a
 * spacing (mid), both set at construction. The Line overload reads the start point, length and
 * direction from the line and passes them to the abstract overload.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
namespace FineDecoration
{
    abstract class LocPointsCaculator
    {
        protected readonly double side;
        protected readonly double mid;
        public abstract List<XYZ> CaculateLocPoints(XYZ startPoint, double length, XYZ dir);

        protected LocPointsCaculator(double side, double mid)
        {
            this.side = side;
            this.mid = mid;
        }

        public List<XYZ> CaculateLocPoints(Line line)
        {
            double length = line.Length;
            XYZ vDirection = line.Direction;
            XYZ startPoint = line.GetEndPoint(0);
            return CaculateLocPoints(startPoint, length, vDirection);
        }
    }
}
