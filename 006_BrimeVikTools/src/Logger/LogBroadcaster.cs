using System;
using System.Diagnostics;
using BrimeVik.Tools.Mixins;

namespace BrimeVik.Tools.Logger
{
    /// <summary>
    /// A class that make global log message generated convenient.
    /// Any class can send log message or crash log by invoke appropriate methods with arrtibute of LogType.
    /// </summary>
    public class LogBroadcaster
    {
        /// <summary>
        /// Handlers are called synchronously on the thread that logs.
        /// </summary>
        public event EventHandler<LogGeneratedEventArgs> LogGenerated;
        public static LogBroadcaster Broadcaster { get; }

        static LogBroadcaster()
        {
            Broadcaster = new LogBroadcaster();
        }

        private LogBroadcaster()
        {

        }

        /// <summary>
        /// Calls to this method are removed from builds that do not define DEBUG.
        /// </summary>
        [Conditional("DEBUG")]
        public void Debug(string sender, object o)
        {
            OnLogGenerated(LogType.Debug, sender, o);
        }

        /// <summary>
        /// Resolve the name of the caller.
        /// </summary>
        [Conditional("DEBUG")]
        public void Debug(object o)
        {
            var stackTrace = new StackTrace();
            // Frame 1 is the caller; inlining or a lambda caller can change the name that is
            // resolved here.
            var sender = stackTrace.GetFrame(1).GetMethod().ReflectedType.GetFullName();
        }

        [Conditional("DEBUG")]
        public void DebugFormat(string format, params object[] args)
        {

        }

        public void Error(string sender, object o)
        {
            OnLogGenerated(LogType.Error, sender, o);
        }

        public void Error(object o)
        {
            var stackTrace = new StackTrace();
            // ReflectedType is null for dynamic methods, which would make GetFullName throw.
            var type = stackTrace.GetFrame(1).GetMethod().ReflectedType;
            var sender = type.GetFullName();

            Error(sender, o);
        }

        public void ErrorFormat(string format, params object[] args)
        {
            // The sender is resolved from the caller's stack frame before the formatted text is logged.
            var sender = new StackTrace().GetFrame(1).GetMethod().ReflectedType.GetFullName();
            Error(sender, string.Format(format, args));
        }

        public void Info( string sender, object o)
        {
            OnLogGenerated(LogType.Info, sender, o);
        }
        public void Info(object o)
        {
            var stackTrace = new StackTrace();
            var type = stackTrace.GetFrame(1).GetMethod().ReflectedType;
            var sender = type.GetFullName();

            Info(sender, o);
        }

        public void InfoFormat(string format, params object[] args)
        {
            // As with ErrorFormat, the sender is resolved from the caller's stack frame.
            var sender = new StackTrace().GetFrame(1).GetMethod().ReflectedType.GetFullName();
            Info(sender, string.Format(format, args));
        }

        private void OnLogGenerated(LogType type, string sender, object body)
        {
            // Does nothing when no one has subscribed.
            LogGenerated?.Invoke(this, new LogGeneratedEventArgs(type, sender, body));
        }
    }
}
