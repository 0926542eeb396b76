using System;

namespace BrimeVik.Tools.Network.Events
{
    /// <summary>
    /// Event arguments provides current network status, the value might be: Available, NotAvailable, or Error.
    /// </summary>
    public class NetworkStatusChangedEventArgs : EventArgs
    {
        /// <summary>
        /// current network status, the value might be: Available, NotAvailable, or Error.
        /// </summary>
        public NetworkStatus CurrentNetworkStatus { get; private set; }

        /// <summary>
        /// Only code inside this assembly can create these arguments, so outside code only receives
        /// them.
        /// </summary>
        internal NetworkStatusChangedEventArgs(NetworkStatus status)
        {
            CurrentNetworkStatus = status;
        }
    }
}
