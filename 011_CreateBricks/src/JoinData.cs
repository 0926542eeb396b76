using Autodesk.Revit.DB;
using EvroVik.ClipperLib;
using System.Collections.Generic;
using System.Linq;

namespace CreateBricks
{
    /// <summary>
    /// 接缝数据: where another wall joins this one. JoinPoint is in feet on the wall face (X along
    /// the wall, Z up); the opening left for the joint is HoleLength wide, in the integer units of
    /// the face profiles (30480 a foot), and runs the face's full height.
    /// </summary>
    class JoinData
    {
        public bool isIn;
        public IntPoint j;
        private XYZ m_JoinPoint;
        private double m_HoleLength;

        public JoinData(XYZ joinPoint, double holeLength, bool isIn)
        {
            JoinPoint = joinPoint;
            m_HoleLength = holeLength;
            this.isIn = isIn;
        }

        public XYZ JoinPoint
        {
            get => m_JoinPoint;
            set
            {
                m_JoinPoint = value;
                j = new IntPoint(value.X * 30480.0, value.Z * 30480.0);
            }
        }

        public double HoleLength { get => m_HoleLength; set => m_HoleLength = value; }

        /// <summary>
        /// True when the joint's opening overlaps the profile's outer loop along X and its foot
        /// lies below the top of the band from minY to maxY.
        /// </summary>
        public bool IsIntersectWithProfile(List<List<IntPoint>> profile, long minY, long maxY)
        {
            double left = m_JoinPoint.X * 30480.0 - m_HoleLength / 2;
            double right = m_JoinPoint.X * 30480.0 + m_HoleLength / 2;
            return left < profile[0].Max(pt => pt.X) && right > profile[0].Min(pt => pt.X) && j.Y < maxY && minY < maxY;
        }
    }
}
