/*
 * Base for the brick-laying regions. It holds the clip profiles, the horizontal bounds LeftX and
 * RightX, the SJData join list and an Index, and it builds the plain rectangles that subclasses
 * intersect with the profiles. createBrickList returns null here and is overridden by each region
 * kind.
 */
using Autodesk.Revit.DB.Structure;
using EvroVik.ClipperLib;
using System.Collections.Generic;

namespace CreateBricks
{
    partial class SRegion
    {
        long m_LeftX;
        long m_RightX;
        List<SJData> m_sjDataList;

        List<List<IntPoint>> m_RegionProfiles;
        List<GeoBrick> m_DownBrickList;
        int m_Index;

        public virtual List<GeoBrick> createBrickList() { return null; }
        public SRegion(List<List<IntPoint>> m_RegionProfiles)
        {
            RegionProfiles = m_RegionProfiles;
        }

        public List<GeoBrick> DownBrickList {

            get => m_DownBrickList;
            set => m_DownBrickList = value;
        }
        /// <summary>
        /// The first path of RegionProfiles serves as the region's outline; reading it throws when
        /// RegionProfiles is null or empty.
        /// </summary>
        public List<IntPoint> RegionProfile => RegionProfiles[0];

        public List<List<IntPoint>> RegionProfiles {
            get => m_RegionProfiles;
            set => m_RegionProfiles = value;
        }

        public int Index {

            get => m_Index;
            set => m_Index = value;
        }
        public long LeftX {
            get => m_LeftX;
            set => m_LeftX = value;
        }

        public long RightX {
            get => m_RightX;
            set => m_RightX = value;
        }

        internal List<SJData> SjDataList {

            get => m_sjDataList;
            set => m_sjDataList = value;
        }

        /// <summary>
        /// Corners go bottom-left, bottom-right, top-right, top-left, taking Y as up. For example,
        /// location (10,20), length 100 and height 50 give (10,20), (110,20), (110,70) and (10,70).
        /// </summary>
        internal List<IntPoint> createStandardBrick(IntPoint loctaion, long length, long height)
        {
            List<IntPoint> nodes = new List<IntPoint>();
            IntPoint p0 = new IntPoint(loctaion.X, loctaion.Y);
            IntPoint p1 = new IntPoint(loctaion.X + length, loctaion.Y);
            IntPoint p2 = new IntPoint(loctaion.X + length, loctaion.Y + height);
            IntPoint p3 = new IntPoint(loctaion.X, loctaion.Y + height);
            nodes.Add(p0);
            nodes.Add(p1);
            nodes.Add(p2);
            nodes.Add(p3);
            return nodes;
        }
        /// <summary>
        /// Counts paths only: any region with two or more profile paths returns true.
        /// </summary>
        public bool isRect()
        {
            return (RegionProfiles.Count > 1);
        }
    }
}
