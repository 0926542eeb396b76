using System;

namespace BrimeVik.Tools.Logger
{
    /// <summary>
    /// One entry raised by <see cref="LogBroadcaster"/>: its kind, the name of the class that sent it, and its body.
    /// </summary>
    public class LogGeneratedEventArgs : EventArgs
    {
        public LogType LogType { get; }

        public string Sender { get; }

        public object Body { get; }

        public LogGeneratedEventArgs(LogType type, string sender, object body)
        {
            LogType = type;
            Sender = sender;
            Body = body;
        }
    }
}
