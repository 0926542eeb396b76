using EvroVik.ClipperLib;
using System.Collections.Generic;
using System.Linq;

namespace CreateBricks
{
    /// <summary>
    /// The course-laying half of GeoBrick: a brick placed at a location with its length and
    /// height, then cut to its region (PointChange); or a brick made from one outline.
    /// </summary>
    public partial class GeoBrick
    {
        public enum EType { Type1, Type2, Type3, Type4, Type5, Type6, Type7, Type8, Type9, Type10, Type11 }

        private List<IntPoint> m_Points = new List<IntPoint>();
        private long m_CutLength;
        private EType m_Type;
        private int m_Num;
        private int m_Index;

        public GeoBrick(IntPoint location, long length, long height, string name, int index)
        {
            Location = location;
            CreateLength = length;
            CreateHeight = height;
            Name = name;
            Index = index;
            CreateProfiles = new List<List<IntPoint>>();
            Std = "";
        }

        /// <summary>
        /// A brick of the given type whose outline is points; its location is the outline's lower
        /// left corner and its sizes the outline's extents.
        /// </summary>
        internal GeoBrick(BrickType brickType, List<IntPoint> points, bool isConcrete = false)
        {
            BrickType = brickType;
            CreateProfiles = new List<List<IntPoint>> { points };
            Location = new IntPoint(points.Min(pt => pt.X), points.Min(pt => pt.Y));
            CreateLength = points.Max(pt => pt.X) - points.Min(pt => pt.X);
            CreateHeight = points.Max(pt => pt.Y) - points.Min(pt => pt.Y);
            PointChange(CreateProfiles);
            Std = "";
        }

        public long Length { get => CreateLength; set => CreateLength = value; }
        public long Width { get => CreateWidth; set => CreateWidth = value; }
        public long Height { get => CreateHeight; set => CreateHeight = value; }
        public long Startx => Location.X;
        public IntPoint EndLocation => new IntPoint(Location.X + CreateLength, Location.Y);
        /// <summary>
        /// The outline left after cutting (the first result ring); empty when nothing was left.
        /// </summary>
        public List<IntPoint> Points { get => m_Points; set => m_Points = value; }
        public long CutLength { get => m_CutLength; set => m_CutLength = value; }
        public EType Type { get => m_Type; set => m_Type = value; }
        public int Num { get => m_Num; set => m_Num = value; }
        public int Index { get => m_Index; set => m_Index = value; }

        /// <summary>
        /// Takes the result of cutting the brick to its region: the rings become its profiles,
        /// the first one its outline, and their width along X its cut length.
        /// </summary>
        public void PointChange(List<List<IntPoint>> clipped)
        {
            CreateProfiles = clipped;
            m_Points = clipped.Count > 0 ? clipped[0] : new List<IntPoint>();
            List<IntPoint> all = clipped.SelectMany(p => p).ToList();
            m_CutLength = all.Count > 0 ? all.Max(pt => pt.X) - all.Min(pt => pt.X) : 0;
        }
    }
}
