namespace CreateBricks
{
    /// <summary>
    /// 砌筑参数 in the integer units of the profiles (30480 a foot, 100 a millimetre).
    /// </summary>
    static class BRIRODORParameter
    {
        /// <summary>
        /// 墙厚 240 mm
        /// </summary>
        public const long WALL_THICKNESS = 24000;
        /// <summary>
        /// Integer units per printed unit (mm).
        /// </summary>
        public const double deltaMode = 100.0;
    }
}
