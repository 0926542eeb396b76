/*
 * Carries eight values (four doubles, three XYZ values and a flag) that the constructor sets once
 * and getter methods read back. There are no setters, so the fields do not change after
 * construction.
 */
using Autodesk.Revit.DB;

namespace FineDecoration
{
    class CaculateData
    {
        double u;
        double v;
        double gap;
        double rate;
        XYZ uVec;
        XYZ vVec;
        XYZ pointStart;
        bool isChangeVector;
        public bool GetIsChangeVector()
        {
            return this.isChangeVector;
        }

        /// <summary>
        /// Parameter order differs from field order: rate and isChangeVector come last, after
        /// pointStart, so swapped arguments of the same type would still compile.
        /// </summary>
        public CaculateData(double u, double v, double gap, XYZ uVec, XYZ vVec, XYZ pointStart, double rate, bool isChangeVector)
        {
            this.u = u;
            this.v = v;
            this.gap = gap;
            this.rate = rate;
            this.uVec = uVec;
            this.vVec = vVec;
            this.pointStart = pointStart;
            this.isChangeVector = isChangeVector;
        }

        public double GetRate()
        {
            return this.rate;
        }

        public double GetU()
        {
            return this.u;
        }
        public double GetV()
        {
            return this.v;
        }

        public double GetGap()
        {
            return this.gap;
        }

        public XYZ GetUVec()
        {
            return this.uVec;
        }

        public XYZ GetVVec()
        {
            return this.vVec;
        }
        public XYZ GetPointStart()
        {
            return this.pointStart;
        }
    }
}
