using BrimeVik.Core.Config;
using BrimeVik.Core.Utilities;
using System;
using System.Windows;

namespace BrimeVik.Upgrader
{
    /// <summary>
    /// The updater reports these values as its process exit code. Any caller that checks them
    /// depends on the numbers staying the same.
    /// </summary>
    enum ExitCode
    {
        /// <summary>
        /// This is the only negative value. Success is 0, and failures are positive.
        /// </summary>
        OldResult = -1,

        /// <summary>
        /// 更新成功
        /// </summary>
        Sucess = 0,

        /// <summary>
        /// 取消更新
        /// </summary>
        Cancelled = 1,

        /// <summary>
        /// Revit运行中
        /// </summary>
        RevitRunning = 2,

        /// <summary>
        /// 异常退出
        /// </summary>
        Exception = 3,

        /// <summary>
        /// 文件操作失败
        /// </summary>
        Failed = 4
    }
}
