/*
 * Adds the settings each brick info needs beyond its sizes: a concrete flag on every brick info,
 * slanted-brick margins for the upper bricks, and spec arrays, lookup tables and a region manager
 * for the middle and lower bricks. Each constructor passes its nine sizes and gaps to the
 * BrickInfo base unchanged.
 */
using EvroVik.ClipperLib;
using System.Collections.Generic;

namespace CreateBricks
{
    abstract partial class BrickInfo
    {
        /// <summary>
        /// 是否为混凝土砌块
        /// </summary>
        public virtual bool Is_Concrete { get; set; }
    }

    partial class UpBrickInfo
    {
        private double m_Edge;
        private long m_Contraction;
        private long m_TopContraction;

        public UpBrickInfo(long length, long width, long height, long hGap, long hGapDelta, long vGap, long vDeta, long limitation, long overlap)
            : base(length, width, height, hGap, hGapDelta, vGap, vDeta, limitation, overlap)
        {
        }

        /// <summary>
        /// 斜砖下缘的让边
        /// </summary>
        public double Edge { get => m_Edge; set => m_Edge = value; }
        /// <summary>
        /// 斜砖高度的收缩
        /// </summary>
        public long Contraction { get => m_Contraction; set => m_Contraction = value; }
        /// <summary>
        /// 斜砖顶部长度的收缩
        /// </summary>
        public long TopContraction { get => m_TopContraction; set => m_TopContraction = value; }
    }

    partial class MidBrickInfo
    {
        private bool m_HasSupplementBrick;
        /// <summary>
        /// Starts as an empty array rather than null, so enumerating it before any spec is assigned
        /// yields nothing.
        /// </summary>
        internal BrickSpec[] midBrickSpecs = new BrickSpec[0];
        /// <summary>
        /// Both lookup tables start empty, never null.
        /// </summary>
        internal Dictionary<string, long> clipDict = new Dictionary<string, long>();
        internal Dictionary<long, long> specDict = new Dictionary<long, long>();
        /// <summary>
        /// Stays null until something assigns it.
        /// </summary>
        internal RegionMgr regionMgr;
        /// <summary>
        /// 中部砖高与整皮高(砖高加灰缝)
        /// </summary>
        internal long midBrickHeight;
        /// <summary>
        /// In the example command this is 6300 (a 5300 brick plus a 1000 joint), so a profile whose
        /// lowest Y is 12600 lies in course 2.
        /// </summary>
        internal long fullRowHeight;

        public MidBrickInfo(long length, long width, long height, long hGap, long hGapDelta, long vGap, long vDeta, long limitation, long overlap)
            : base(length, width, height, hGap, hGapDelta, vGap, vDeta, limitation, overlap)
        {
        }

        /// <summary>
        /// 是否在左端补砖
        /// </summary>
        public bool HasSupplementBrick { get => m_HasSupplementBrick; set => m_HasSupplementBrick = value; }
    }

    partial class DownBrickInfo
    {
        /// <summary>
        /// Starts empty, never null.
        /// </summary>
        internal List<long> hGapYList = new List<long>();
        internal BrickSpec[] downBrickSpecs = new BrickSpec[0];
        /// <summary>
        /// Stays null until something assigns it.
        /// </summary>
        internal RegionMgr regionMgr;

        public DownBrickInfo(long length, long width, long height, long hGap, long hGapDelta, long vGap, long vDeta, long limitation, long overlap)
            : base(length, width, height, hGap, hGapDelta, vGap, vDeta, limitation, overlap)
        {
        }
    }
}
