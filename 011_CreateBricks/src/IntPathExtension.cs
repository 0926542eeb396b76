/*
 * Gives a closed integer path a fixed winding in place. It takes the leftmost vertex, picks the
 * neighbour with the greater Y, and reverses the list when a cross-product test on those points is
 * positive.
 */
using EvroVik.ClipperLib;
using System.Collections.Generic;
using System.Linq;

namespace CreateBricks
{
    static class IntPathExtension
    {
        public static void makeIntPathCCW(this List<IntPoint> path)
        {
            // Uses the first vertex with the smallest X; an empty path throws, and a one-point
            // path fails on the neighbour lookup.
            IntPoint leftMostPoint = path.First(p => p.X == path.Min(p0 => p0.X));
            int leftMostIndex = path.IndexOf(leftMostPoint);
            int index = 0;
            // Index wraps: when the leftmost vertex is first, its other neighbour is the last
            // vertex, and when it is last, only the previous vertex is taken.
            if (leftMostIndex == 0)
            {
                if (path[leftMostIndex + 1].Y > path[path.Count() - 1].Y)
                {
                    index = leftMostIndex + 1;
                }
                else
                {
                    index = path.Count() - 1;
                }
            }
            else
            {
                if (leftMostIndex != path.Count() - 1)
                {
                    if (path[leftMostIndex + 1].Y > path[leftMostIndex - 1].Y)
                    {
                        index = leftMostIndex + 1;
                    }
                    else
                    {
                        index = leftMostIndex - 1;
                    }
                }
                else
                {
                    index = leftMostIndex - 1;
                }
            }
            IntPoint cur = path[leftMostIndex];
            IntPoint init = path[index];
            IntPoint next = path[(index + 1) % path.Count()];
            // r is the negated cross product of (cur − init) and (next − init). For example, cur
            // (0,0), init (0,10) and next (5,10) give r = 0·0 + (−10)·5 = −50, so the path stays
            // as it is.
            long r = (cur.X - init.X) * (init.Y - next.Y) + (cur.Y - init.Y) * (next.X - init.X);
            if (r > 0L)
            {
                path.Reverse();
            }
        }
    }
}
