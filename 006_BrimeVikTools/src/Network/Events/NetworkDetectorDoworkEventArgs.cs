using System;

namespace BrimeVik.Tools.Network.Events
{
    /// <summary>
    /// Event arguments for Detector.Dowork().
    /// While hit or missed, the event will be triggered.
    /// </summary>
    public class NetworkDetectorDoworkEventArgs : EventArgs
    {
        /// <summary>
        /// The result of a single Dowork detection run.
        /// </summary>
        public NetworkStatus DetectionResult { get; private set; }

        internal NetworkDetectorDoworkEventArgs(NetworkStatus result)
        {
            DetectionResult = result;
        }
    }
}
