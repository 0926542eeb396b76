/*
 * Immutable event data carrying one ServiceStatus, fixed at construction, for status-change
 * subscribers.
 */
using BrimeVik.Tools.Rest;

namespace BrimeVik.Service.Events
{
  public class ServiceStatusChangedEventArgs
  {
    public ServiceStatusChangedEventArgs(ServiceStatus status)
    {
      Status = status;
    }

    public ServiceStatus Status { get; }
  }
}
