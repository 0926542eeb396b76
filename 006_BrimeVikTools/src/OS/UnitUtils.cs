using System;
using System.Linq;

namespace BrimeVik.Tools.OS
{
    /// <summary>
    /// Util class about physical unit settings.
    /// </summary>
	public class UnitUtils
	{
        /// <summary>
        /// Convert value between all units from one unit to target unit.
        /// </summary>
		public static double Convert(double value, MemoryUnit currentUnit, MemoryUnit targetUnit)
		{
			// The enum values are used as powers of 1024. Byte to KiloByte with 2048 gives 2048 *
			// 1024^-1 = 2, assuming the units are numbered one step apart.
			return value * Math.Pow(1024, (sbyte) currentUnit - (sbyte) targetUnit);
		}
	}
}
