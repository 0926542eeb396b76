/*
 * Produces a transformed copy of a CurveArray: each item is cast to Curve, CreateTransformed makes
 * a new curve, and the results are appended in the original order, leaving the input array as it
 * was.
 */
using Autodesk.Revit.DB;
using PvLogiciels.dotNetProtector.Runtime;

namespace EvroVik
{
    /// <summary>
    /// 变换扩展
    /// </summary>
    public static class TransformExtension
    {
        /// <summary>
        /// 变换曲线
        /// </summary>
        /// <param name="transform"></param>
        /// <param name="curveArray"></param>
        /// <returns></returns>
        [NoInline]
        public static CurveArray OfCurveArray(this Transform transform, CurveArray curveArray)
        {
            CurveArray newCurveArray = new CurveArray();
            foreach (var item in curveArray)
            {
                newCurveArray.Append((item as Curve).CreateTransformed(transform));
            }

            return newCurveArray;
        }
    }
}
