/*
 * Holds the size and spacing settings of a brick type as plain mutable values. An abstract base
 * keeps length, width, height, the horizontal and vertical gaps with their deltas, a limitation
 * and an overlap, and three subclasses add settings for the top, middle and bottom parts. Every
 * property is a direct get/set over its field with no checks, so any value, including zero or
 * negative, is stored exactly as given.
 */
namespace CreateBricks
{
    /// <summary>
    /// 砌块信息
    /// </summary>
    abstract partial class BrickInfo
    {
        private long m_Length;
        private long m_Width;
        private long m_Height;
        private long m_HGap;
        private long m_HGapDelta;
        private long m_VGap;
        private long m_VDeta;
        private long m_Limitation;
        private long m_Overlap;

        private string m_Name;


        /// <summary>
        /// Each parameter shadows the field of the same name, which is why every assignment goes
        /// through this. Name is not among the arguments and stays null until the Name property is
        /// set.
        /// </summary>
        public BrickInfo(long m_Length, long m_Width, long m_Height, long m_HGap, long m_HGapDelta, long m_VGap, long m_VDeta, long m_Limitation, long m_Overlap)
        {
            this.m_Length = m_Length;
            this.m_Width = m_Width;
            this.m_Height = m_Height;
            this.m_HGap = m_HGap;
            this.m_HGapDelta = m_HGapDelta;
            this.m_VGap = m_VGap;
            this.m_VDeta = m_VDeta;
            this.m_Limitation = m_Limitation;
            this.m_Overlap = m_Overlap;
        }

        public long Length { get => m_Length; set => m_Length = value; }
        public long Width { get => m_Width; set => m_Width = value; }
        public long Height { get => m_Height; set => m_Height = value; }
        public long HGap { get => m_HGap; set => m_HGap = value; }
        public long HGapDelta { get => m_HGapDelta; set => m_HGapDelta = value; }
        public long VGap { get => m_VGap; set => m_VGap = value; }
        /// <summary>
        /// VGapDeta reads and writes m_VDeta, so the property name and the field name differ.
        /// </summary>
        public long VGapDeta { get => m_VDeta; set => m_VDeta = value; }
        public long Limitation { get => m_Limitation; set => m_Limitation = value; }
        public long Overlap { get => m_Overlap; set => m_Overlap = value; }
        public string Name { get => m_Name; set => m_Name = value; }
    }

    /// <summary>
    /// 顶部砌块信息
    /// </summary>
    partial class UpBrickInfo : BrickInfo
    {
        /// <summary>
        /// Angle bounds are kept as double while every size is a long; nothing here ties MinRad to
        /// MaxRad or MinHeight to MaxHeight.
        /// </summary>
        private double m_MinRad;
        private double m_MaxRad;
        private long m_MaxHeight;
        private long m_MinHeight;
        private long m_maxLength;

        private ObliqueWay m_ObliqueWay;
        /// <summary>
        /// Backing field for the Is_Concrete override; each subclass that overrides it keeps its
        /// own field, so the flag is stored per subclass instance.
        /// </summary>
        private bool is_Concrete;

        public double MinRad { get => m_MinRad; set => m_MinRad = value; }
        public double MaxRad { get => m_MaxRad; set => m_MaxRad = value; }
        public long MaxHeight { get => m_MaxHeight; set => m_MaxHeight = value; }
        public long MinHeight { get => m_MinHeight; set => m_MinHeight = value; }
        public long MaxLength { get => m_maxLength; set => m_maxLength = value; }
        internal ObliqueWay ObliqueWay { get => m_ObliqueWay; set => m_ObliqueWay = value; }
        public override bool Is_Concrete { get => is_Concrete; set => is_Concrete = value; }
    }

    /// <summary>
    /// 中部砌块信息
    /// </summary>
    partial class MidBrickInfo : BrickInfo
    {
        private long m_LimitationHeight;
        public long LimitationHeight { get => m_LimitationHeight; set => m_LimitationHeight = value; }
    }

    /// <summary>
    /// 底部砌块信息
    /// </summary>
    partial class DownBrickInfo: BrickInfo
    {
        /// <summary>
        /// Bottom bricks add a creation mode and their own concrete flag to the shared sizes.
        /// </summary>
        private DownCreateWay m_CreateWay;
        private bool is_Concrete;
        public override bool Is_Concrete { get => is_Concrete; set => is_Concrete = value; }
        internal DownCreateWay CreateWay { get => m_CreateWay; set => m_CreateWay = value; }
    }

}
