using System;

namespace BrimeVik.Tools.OS
{
    /// <summary>
    /// Util class for GetLabel() extension method.
    /// </summary>
	public static class MemoryUnitMixin
	{
        /// <summary>
        /// Mapping each MemorUnit with a string.
        /// </summary>
		public static string GetLabel(this MemoryUnit unit)
		{
			// Every value not listed, including Invalid, gets an empty label, so callers should
			// not rely on the label being non-empty.
			switch (unit)
			{
				case MemoryUnit.Byte:
					return "B";
				case MemoryUnit.KiloByte:
					return "KB";
				case MemoryUnit.MegaByte:
					return "MB";
				case MemoryUnit.GigaByte:
					return "GB";
				case MemoryUnit.TeraByte:
					return "TB";
				case MemoryUnit.Invalid:
				default:
					return string.Empty;
			}
		}
	}
}
