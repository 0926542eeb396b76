using System;
using System.Collections.Generic;
using Autodesk.Revit.UI;

namespace BriveTro
{
    /// <summary>
    /// Hands work from a modeless window or an event to Revit's API context through external
    /// events. Built from a handler (one event, the request says what to do) or from a list of
    /// names (one event each; when Revit runs one, Executed is raised with its name).
    /// </summary>
    public class ExternalEventHelper : IDisposable
    {
        private readonly List<ExternalEvent> events = new List<ExternalEvent>();

        public ExternalEventHelper(IExternalEventHandler handler)
        {
            events.Add(ExternalEvent.Create(handler));
        }

        public ExternalEventHelper(IList<string> names)
        {
            foreach (string name in names)
                events.Add(ExternalEvent.Create(new NamedHandler(this, name)));
        }

        /// <summary>What the handler is asked to do next.</summary>
        public Request Request { get; } = new Request();

        /// <summary>The number of external events held.</summary>
        public int Count => events.Count;

        /// <summary>Raised in the API context when the event of a name runs.</summary>
        public event EventHandler<ExternalEventArg> Executed;

        /// <summary>Raises the first event.</summary>
        public ExternalEventRequest Raise()
        {
            return events[0].Raise();
        }

        /// <summary>Raises every event when all is true, else the first.</summary>
        public void Raise(bool all)
        {
            foreach (ExternalEvent e in all ? events : events.GetRange(0, 1))
                e.Raise();
        }

        public void Dispose()
        {
            events.ForEach(e => e.Dispose());
            events.Clear();
        }

        private class NamedHandler : IExternalEventHandler
        {
            private readonly ExternalEventHelper helper;
            private readonly string name;
            public NamedHandler(ExternalEventHelper helper, string name) { this.helper = helper; this.name = name; }
            public void Execute(UIApplication app) => helper.Executed?.Invoke(helper, new ExternalEventArg(app, name));
            public string GetName() => name;
        }
    }

    /// <summary>
    /// The request a window leaves for its event handler: Make sets it, Take reads and clears it.
    /// </summary>
    public class Request
    {
        private Enum id;

        public void Make(Enum request)
        {
            id = request;
        }

        public Enum Take()
        {
            Enum taken = id;
            id = null;
            return taken;
        }
    }
}
