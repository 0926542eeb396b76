/*
 * Bit flags for debug categories that combine with OR, e.g. HTTP | Business = 5.
 */
using System;

namespace BrimeVik.Core.Config
{
    [Flags]
    public enum DebugEnum
    {
        None = 0,
        HTTP = 1,
        DTrace = 2,
        Business = 4,
        BusinessDetail = 8,
        HttpBusiness = 16,
        HttpBusinessResult = 32,
        Performance = 256
    }
}
