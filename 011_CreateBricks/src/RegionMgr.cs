/*
 * Base for building a matrix of regions from an outer section ring and inner rings, using join
 * data and brick info passed to the constructor. Subclasses implement createRegionMatrix to fill
 * SRegionMatrix. YList holds level heights, which modifyYList merges and reorders in place and
 * then writes to the console.
 */
using EvroVik;
using EvroVik.ClipperLib;
using System;
using System.Collections.Generic;

namespace CreateBricks
{
    /// <summary>
    /// 区域管理器
    /// </summary>
    abstract partial class RegionMgr
    {
        private List<JoinData> m_JoinDataList;
        //核心的两个环
        private List<IntPoint> m_OutPath; //外截面
        private List<List<IntPoint>> m_InPaths; //内截面

        private BrickInfo m_brickInfo; //砌块信息

        private List<List<SRegion>> m_SRegionMatrix; //SRegion矩阵

        private List<long> m_YList; //平分层级

        public abstract void createRegionMatrix(); 

        /// <summary>
        /// Stores the given lists by reference, so later changes to them by the caller are seen
        /// here; YList and SRegionMatrix stay null until they are assigned.
        /// </summary>
        protected RegionMgr(List<JoinData> m_JoinDataList, List<IntPoint> m_OutPath, List<List<IntPoint>> m_InPaths, BrickInfo m_brickInfo)
        {
            this.m_JoinDataList = m_JoinDataList;
            this.m_OutPath = m_OutPath;
            this.m_InPaths = m_InPaths;
            this.m_brickInfo = m_brickInfo;
        }

        public List<long> YList { get => m_YList; set => m_YList = value; }
        public List<IntPoint> OutPath { get => m_OutPath; set => m_OutPath = value; }
        public List<List<IntPoint>> InPaths { get => m_InPaths; set => m_InPaths = value; }
        internal List<JoinData> JoinDataList { get => m_JoinDataList; set => m_JoinDataList = value; }
        internal List<List<SRegion>> SRegionMatrix { get => m_SRegionMatrix; set => m_SRegionMatrix = value; }



        /// <summary>
        /// 修正层级信息
        /// </summary>
        internal virtual void modifyYList() {
            bool isUpdate1 = false;
            // Repeats while the merging pass changed something; the swapping pass alone never
            // causes another round.
            do
            {
                isUpdate1 = false;
                for (int i = 0; i < YList.Count; i++)
                {
                    for (int j = i + 1; j < YList.Count; j++)
                    {
                        // Pulls a value onto any later value that differs from it by less than
                        // 400. For [1000, 1300, 2000], index 0 becomes 1300; the next round finds
                        // no change and the loop ends.
                        if (YList[i] != YList[j] && Math.Abs(YList[i] - YList[j]) < 400)
                        {
                            YList[i] = YList[j];
                            isUpdate1 = true;
                        }
                    }
                }
                // Looks at each run of three consecutive levels. If either neighbouring gap
                // exceeds WALL_THICKNESS, or the outer gap exceeds twice that, it exchanges the
                // first and third values. With fewer than three levels this loop does not run.
                for (int i = 0; i < YList.Count - 2; i++)
                {
                    if (Math.Abs(YList[i] - YList[i + 1]) > BRIRODORParameter.WALL_THICKNESS || Math.Abs(YList[i + 1] - YList[i + 2]) > BRIRODORParameter.WALL_THICKNESS || Math.Abs(YList[i] - YList[i + 2]) > 2*BRIRODORParameter.WALL_THICKNESS)
                    {
                        if (YList[i] < YList[i + 1])
                        {
                            long temp = YList[i + 2];
                            YList[i + 2] = YList[i];
                            YList[i] = temp;

                        }
                        else
                        {
                            long temp = YList[i];
                            YList[i] = YList[i + 2];
                            YList[i + 2] = temp;
                        }
                    }
                }
            } while (isUpdate1);
            // Writes each level as the point (0, y), formatted with BRIRODORParameter.deltaMode.
            for (int i = 0; i < YList.Count; i++)
            {
                Console.WriteLine(EvroVik.api.Clipper.PointToString(new IntPoint(0, YList[i]), BRIRODORParameter.deltaMode));
            }
        }
    }
}
