/*
 * Memory size units as an sbyte: Invalid is 0, then Byte through TeraByte take 1 to 5.
 */
using System;

namespace BrimeVik.Tools.OS
{
    public enum MemoryUnit : sbyte
    {
        Invalid = 0,
        Byte = 1,
        KiloByte = 2,
        MegaByte = 3,
        GigaByte = 4,
        TeraByte = 5
    }
}
