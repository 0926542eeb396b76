using System;

namespace BrimeVik.Tools.Message
{

    /// <summary> 
    /// Event arguments for Service Status change. When service process terminate, shut down, ready, start or stop, this event generated.
    /// </summary>
    public class ServiceStatusChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The raw int is kept, so a value not defined in ServiceStatus is still cast without an
        /// error.
        /// </summary>
        private int StatusValue { get; }

        /// <summary>
        /// Service Status
        /// </summary>
        public ServiceStatus Status => (ServiceStatus) StatusValue;

        public ServiceStatusChangedEventArgs(int status)
        {
            // Nothing checks whether the value is defined in the enum.
            StatusValue = status;
        }
    }
}
