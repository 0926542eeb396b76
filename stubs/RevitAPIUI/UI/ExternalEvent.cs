// Stand-in for Revit's Autodesk.Revit.UI.ExternalEvent: the host has no idle loop, so a raised event's handler runs at once
// in the session (a raise from inside the running handler is Pending and runs once after it); a disposed event is Denied;
// an exception the handler throws is printed, as Revit reports it, and the session goes on.
using System;

namespace Autodesk.Revit.UI
{
    public partial class ExternalEvent : IDisposable
    {
        private IExternalEventHandler handler;
        private bool running, pending;

        private ExternalEvent(IExternalEventHandler handler) { this.handler = handler; }

        public static ExternalEvent Create(IExternalEventHandler handler) => new ExternalEvent(handler ?? throw new ArgumentNullException(nameof(handler)));

        public ExternalEventRequest Raise()
        {
            if (handler == null) return ExternalEventRequest.Denied;
            if (running) { pending = true; return ExternalEventRequest.Pending; }
            running = true;
            try
            {
                Console.WriteLine("[RevitHost] external event: " + handler.GetName());
                handler.Execute(UIApplication.Session);
            }
            catch (Exception e) { Console.WriteLine("[RevitHost] external event failed: " + e.GetType().Name + ": " + e.Message); }
            finally { running = false; }
            if (pending) { pending = false; return Raise(); }
            return ExternalEventRequest.Accepted;
        }

        public void Dispose() => handler = null;
    }
}
