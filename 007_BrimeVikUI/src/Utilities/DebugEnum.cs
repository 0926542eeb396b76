/*
 * Bit flags that combine with OR, so HTTP | Business gives 5; None is 0 and Performance sits at
 * 0x0100.
 */
using System;

namespace BrimeVik.UI.Utilities
{
    // 客户端调试日志开关
    [Flags]
    public enum DebugEnum
    {
        None = 0,

        HTTP = 0x0001,

        DTrace = 0x0002,

        Business = 0x0004,

        BusinessDetail = 0x0008,

        HttpBusiness = 0x0010,

        HttpBusinessResult = 0x0020,

        Performance = 0x0100,
    }
}
