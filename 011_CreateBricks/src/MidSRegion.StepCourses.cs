using EvroVik.ClipperLib;
using System.Collections.Generic;

namespace CreateBricks
{
    partial class MidSRegion
    {
        public MidSRegion(List<List<IntPoint>> profiles, MidBrickInfo info) : base(profiles)
        {
            m_BrickInfo = info;
            base.BrickInfo = info;
        }

        /// <summary>
        /// Lays step courses from tempY up, each from LeftX to RightX: the left end piece
        /// (end.Length long) first, then whole bricks while they fit before the right end piece
        /// (start.Length long, when shorter than a brick), then the rest up to RightX. Each piece
        /// is a whole brick cut to the region: the brick of a left end piece that stops short of
        /// RightX ends where the piece ends, so LeftX cuts it to the piece.
        /// </summary>
        private void put(ref List<GeoBrick> bricks, long length, long width, long height, long tempY, EndBrick start, EndBrick end, long step)
        {
            for (long k = 0; k < step; k++)
            {
                long y = tempY + k * height;
                long x = LeftX;
                List<long> lengths = new List<long>();
                if (end != null && end.Length > 0)
                    lengths.Add(System.Math.Min(end.Length, RightX - x));
                long rightEnd = RightX - (start != null && start.Length < length ? start.Length : 0L);
                long sum = LeftX + (lengths.Count > 0 ? lengths[0] : 0L);
                while (sum + length <= rightEnd)
                {
                    lengths.Add(length);
                    sum += length;
                }
                if (sum < RightX)
                    lengths.Add(RightX - sum);
                foreach (long l in lengths)
                {
                    GeoBrick brick = createBrick(x == LeftX && x + l < RightX ? x + l - length : x, y, l);
                    brick.Width = width;
                    brick.Height = height;
                    brick.Name = m_BrickInfo.Name + Index;
                    brick.Index = Index;
                    brick.Type = l >= length ? GeoBrick.EType.Type9 : GeoBrick.EType.Type8;
                    bricks.Add(brick);
                    x += l;
                }
            }
        }
    }
}
