using Autodesk.Revit.DB;

namespace FaceGenElement
{
    static partial class CurveLoopMethods
    {
        /// <summary>
        /// 按面积方向翻转: a loop whose signed area in XY is negative (clockwise seen from +Z) is
        /// flipped in place, so it runs counterclockwise.
        /// </summary>
        internal static CurveLoop ReverseCurveLoopByArea(this CurveLoop loop)
        {
            if (loop.IsCounterclockwise(-XYZ.BasisZ)) loop.Flip();
            return loop;
        }
    }
}
