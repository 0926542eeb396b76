namespace BrimeVik.Tools.Logger
{
    /// <summary>
    /// 日志记录类型枚举
    /// </summary>
    public enum LogType
    {
        /// <summary>
        /// 调试日志
        /// </summary>
        Debug = 0,
        /// <summary>
        /// 错误日志
        /// </summary>
        Error = 1,
        /// <summary>
        /// 普通信息
        /// </summary>
        Info = 2
    }
}
