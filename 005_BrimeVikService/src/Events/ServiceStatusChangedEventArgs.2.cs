/*
 * Event data carrying the new ServiceStatus. Only this assembly can create it, and the value
 * cannot be changed from outside the class.
 */
using System;
using BrimeVik.Tools.Rest;

namespace BrimeVik.Service.Events
{
    public class ServiceStatusChangedEventArgs : EventArgs
    {
        public ServiceStatus CurrentNetworkStatus { get; private set; }

        internal ServiceStatusChangedEventArgs(ServiceStatus status)
        {
            CurrentNetworkStatus = status;
        }
    }
}
