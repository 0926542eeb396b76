using System;

namespace BrimeVik.Tools.Network.Detectors
{
    /// <summary>
    /// 网络探测器接口
    /// </summary>
    public interface INetworkDetector : IDisposable
    {
        /// <summary>
        /// 探测当前网络状态
        /// </summary>
        /// <returns>网络状态</returns>
        bool DetectNetwork();
    }
}
