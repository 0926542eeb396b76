namespace FineDecoration
{
    /// <summary>
    /// The parameter names the keel and fitting families carry.
    /// </summary>
    static class BRIRODORKeel
    {
        /// <summary>
        /// A hanger's or insert's number (0 until one is given).
        /// </summary>
        public const string InKeelIDString = "ID";

        /// <summary>
        /// The number of the keel a hanger or insert holds, as "01.02".
        /// </summary>
        public const string RefConnectedKeelIndexString = "关联龙骨编号";

        /// <summary>
        /// A keel's offset from its hanging points.
        /// </summary>
        public const string OffsetString = "偏移值(m)";
    }
}
