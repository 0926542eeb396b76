// Stand-in for ClipperLib's IntPoint (integer point with a Z), built as ClipperLib and as EvroVik.ClipperLib.
using System;

#if EVROVIK
namespace EvroVik.ClipperLib
#else
namespace ClipperLib
#endif
{
    /// <summary>
    /// A point on the integer grid. Z is carried along as data: clipping keeps it on the input
    /// vertices that survive and gives 0 to new ones. A single value goes into Z alone.
    /// </summary>
    public struct IntPoint : IComparable<IntPoint>, IComparable
    {
        public long X;
        public long Y;
        public long Z;

        public IntPoint(long x, long y, long z = 0)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>Rounds half away from zero.</summary>
        public IntPoint(double x, double y, double z = 0)
            : this(Round(x), Round(y), Round(z))
        {
        }

        public IntPoint(long z) : this(0, 0, z)
        {
        }

        public IntPoint(double z) : this(0, 0, Round(z))
        {
        }

        static long Round(double d) => (long)Math.Round(d, MidpointRounding.AwayFromZero);

        public static IntPoint operator *(IntPoint p, long k) => new IntPoint(p.X * k, p.Y * k, p.Z * k);

        public static IntPoint operator +(IntPoint a, IntPoint b) => new IntPoint(a.X + b.X, a.Y + b.Y, a.Z + b.Z);

        /// <summary>Orders by Y, then X, then Z.</summary>
        public int CompareTo(IntPoint other)
        {
            int c = Y.CompareTo(other.Y);
            if (c == 0) c = X.CompareTo(other.X);
            return c != 0 ? c : Z.CompareTo(other.Z);
        }

        public int CompareTo(object obj) => CompareTo((IntPoint)obj);
    }
}
