namespace BRABETRA
{
    /// <summary>
    /// 单位换算
    /// </summary>
    public static class Convert
    {
        /// <summary>Metres in a foot.</summary>
        public const double FTtoM = 0.3048;
    }
}
