using EvroVik.ClipperLib;
using System.Collections.Generic;
using System.Linq;

namespace CreateBricks
{
    /// <summary>
    /// What the brick creators read from a region: its brick information, the bricks it lays
    /// (join units) and its extents.
    /// </summary>
    partial class SRegion
    {
        BrickInfo m_BrickInfo;
        List<GeoBrick> m_JoinUnitsList;

        /// <summary>
        /// The region a brick covers: its profiles.
        /// </summary>
        public SRegion(GeoBrick brick) : this(brick.CreateProfiles)
        {
        }

        internal BrickInfo BrickInfo { get => m_BrickInfo; set => m_BrickInfo = value; }

        /// <summary>
        /// The bricks the region lays, laid on first reading.
        /// </summary>
        public List<GeoBrick> JoinUnitsList
        {
            get => m_JoinUnitsList ?? (m_JoinUnitsList = createBrickList() ?? new List<GeoBrick>());
            set => m_JoinUnitsList = value;
        }

        /// <summary>
        /// True when the region lays at least one brick.
        /// </summary>
        public bool IsCanCreate => JoinUnitsList.Count > 0;

        public List<IntPoint> Points => RegionProfile;
        public long Length => RegionProfile.Max(pt => pt.X) - RegionProfile.Min(pt => pt.X);
        public long Height => RegionProfile.Max(pt => pt.Y) - RegionProfile.Min(pt => pt.Y);
    }
}
