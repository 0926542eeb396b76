/*
 * Builds a vertical translation that lifts plan coordinates to the elevation of the view's level;
 * the view must be a ViewPlan, or the cast leaves null.
 */
using Autodesk.Revit.DB;
using PvLogiciels.dotNetProtector.Runtime;

namespace EvroVik
{
    /// <summary>
    /// 视图扩展
    /// </summary>
    public static class ViewExtension
    {
        /// <summary>
        /// 获取视图至空间的变换矩阵
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        [NoInline]
        public static Transform GetTransform(this View view)
        {
            ViewPlan viewPlan = view as ViewPlan;
            return Transform.CreateTranslation(XYZ.BasisZ * viewPlan.GenLevel.ProjectElevation);
        }
    }
}
