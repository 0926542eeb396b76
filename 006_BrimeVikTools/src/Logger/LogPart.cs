namespace BrimeVik.Tools.Logger
{
    /// <summary>
    /// 日志分段信息
    /// </summary>
    internal enum LogPart : uint
    {
        /// <summary>
        /// 日志时间
        /// </summary>
        Time = 0,
        /// <summary>
        /// 日志类型，如Debug或者Info
        /// </summary>
        Kind = 1,
        /// <summary>
        /// 日志产生时，包含错误的类型
        /// </summary>
        Type = 2,
        /// <summary>
        /// 日志产生时，相关错误的程序集
        /// </summary>
        Assembly = 3,
        /// <summary>
        /// 日志内容信息，如错误信息
        /// </summary>
        Content = 4
    }
}
