/*
 * Region managers keep, per instance, the region blocks and the loops cut from each layer as lists
 * of integer-point loops. The down and mid subclasses hand their join data, outer path, holes and
 * brick info to the base constructor, and keep that info again in a field of its own type.
 */
using EvroVik.ClipperLib;
using System.Collections.Generic;

namespace CreateBricks
{
    abstract partial class RegionMgr
    {
        /// <summary>
        /// 区域块与按层切出的轮廓(每个轮廓: 外环、内环，末尾为规格环)
        /// </summary>
        internal List<RegionBlockInfo> blockInfoList = new List<RegionBlockInfo>();
        internal List<List<List<IntPoint>>> profileLoopsList = new List<List<List<IntPoint>>>();
        internal List<List<List<IntPoint>>> polyLoopsList = new List<List<List<IntPoint>>>();
    }

    partial class DownRegionMgr
    {
        public DownRegionMgr(List<JoinData> joinDataList, List<IntPoint> outPath, List<List<IntPoint>> inPaths, DownBrickInfo info)
            : base(joinDataList, outPath, inPaths, info)
        {
            // The typed copy lets down-region code read DownBrickInfo members without a cast.
            downBrickInfo = info;
        }
    }

    partial class MidRegionMgr
    {
        public MidRegionMgr(List<JoinData> joinDataList, List<IntPoint> outPath, List<List<IntPoint>> inPaths, MidBrickInfo info)
            : base(joinDataList, outPath, inPaths, info)
        {
            midBrickInfo = info;
        }
    }
}
