using System;

namespace BrimeVik.Core.Config
{
    /// <summary>
    /// Flags let one setting combine options, for example HTTP | Business = 5.
    /// </summary>
    [Flags]
    public enum DebugEnum
    {
        /// <summary>
        /// Zero turns all tracing off. It must stay 0 so that HasFlag and bitwise tests behave
        /// correctly.
        /// </summary>
        None = 0,

        /// <summary>
        /// 显示http通信
        /// </summary>
        HTTP = 1,

        /// <summary>
        /// 跟踪.net异常
        /// </summary>
        DTrace = 2,

        /// <summary>
        /// 跟踪业务逻辑性能
        /// </summary>
        Business = 4,

        /// <summary>
        /// 跟踪所有业务逻辑
        /// </summary>
        BusinessDetail = 8,

        /// <summary>
        /// 显示http通信业务
        /// </summary>
        HttpBusiness = 16,

        /// <summary>
        /// 显示http通信返回业务
        /// </summary>
        HttpBusinessResult = 32,

        /// <summary>
        /// 跟踪RVT性能
        /// </summary>
        Performance = 256
    }
}
