/*
 * Tests two longs within a tolerance; at the default 0.001 only equal values pass.
 */
using System;
using EvroVik.ClipperLib;

namespace CreateBricks
{
    internal static class IntPointExtension
    {
        public static bool IsAlmostEqualTo(this long num0, long num1, double tolarence = 0.001)
        {
            return Math.Abs(num0 - num1) <= tolarence;
        }
    }
}
