/*
 * Extension methods on FileInfo that pick a display unit for a file's length and convert the
 * length into that unit through UnitUtils.Convert.
 */
using System;
using System.IO;

namespace BrimeVik.Tools.OS
{
    public static class FileInfoMixin
    {
        public static MemoryUnit ChooseProperMemoryUnit(this FileInfo file)
        {
            // The thresholds are strict: a file of exactly 1024 bytes stays in Byte, while 1025
            // bytes gives KiloByte.
            if (file.Length > Math.Pow(1024, 4))
                return MemoryUnit.TeraByte;
            if (file.Length > Math.Pow(1024, 3))
                return MemoryUnit.GigaByte;
            if (file.Length > Math.Pow(1024, 2))
                return MemoryUnit.MegaByte;
            if (file.Length > Math.Pow(1024, 1))
                return MemoryUnit.KiloByte;
            return MemoryUnit.Byte;
        }

        public static double GetSize(this FileInfo file, MemoryUnit unit)
        {
            return UnitUtils.Convert(file.Length, MemoryUnit.Byte, unit);
        }
    }
}
