namespace BriveTro
{
    public static class UnitHleper
    {
        /// <summary>
        /// 将离散的单位，转化为公制
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static double FeetToMetric(this double d)
        {
            // Revit stores lengths in feet, and 1 ft = 304.8 mm, so 2 ft gives 609.6 mm.
            return d * 304.8;
        }
        /// <summary>
        /// 公制转换离散的单位
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static double MetricToFeet(this double d)
        {
            // 3000 mm / 304.8 gives about 9.843 ft.
            return d / (304.8);
        }
    }
}
