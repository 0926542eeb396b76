using System;
using System.Collections.Concurrent;
using System.Linq;

namespace BrimeVik.Tools.Logger
{
    /// <summary>
    /// Hands out one logger per name; every logger writes through <see cref="InternalLogger"/> to
    /// <see cref="LogConfig.LogFile"/>. Entries broadcast by <see cref="LogBroadcaster"/> are written
    /// by the logger of their sender.
    /// </summary>
    public class LogManager
    {
        public static LogManager Manager { get; } = new LogManager();

        private ConcurrentDictionary<string, ILog> Loggers { get; } = new ConcurrentDictionary<string, ILog>();

        private LogManager()
        {
            LogBroadcaster.Broadcaster.LogGenerated += (sender, e) =>
                ((Log) GetLogger(e.Sender)).Write(e.LogType, Convert.ToString(e.Body));
        }

        public ILog GetLogger<T>() => GetLogger(typeof(T), null);

        /// <summary>
        /// The logger is named <paramref name="name"/>, or the type's full name when none is given.
        /// </summary>
        public ILog GetLogger(Type type, string name)
        {
            return Loggers.GetOrAdd(name ?? type.FullName, key => new Log(key, type.Assembly.GetName().Name));
        }

        private ILog GetLogger(string name)
        {
            return Loggers.GetOrAdd(name, key => new Log(key, string.Empty));
        }

        private class Log : ILog
        {
            private string Name { get; }

            private string AssemblyName { get; }

            public string LogFile => LogConfig.Config.LogFile;

            internal Log(string name, string assemblyName)
            {
                Name = name;
                AssemblyName = assemblyName;
            }

            /// <summary>
            /// One line whose parts follow <see cref="LogPart"/>: time, kind, type, assembly, content.
            /// </summary>
            internal void Write(LogType kind, string content)
            {
                var config = LogConfig.Config;
                var parts = new[]
                {
                    DateTime.Now.ToString(config.DateFormat + " " + config.TimeFormat),
                    kind.ToString(), Name, AssemblyName, content
                };
                InternalLogger.Logger.Log(string.Join(" ", parts.Take((int) LogPart.Content).Select(p => $"[{p}]")) + " " + parts[(int) LogPart.Content]);
            }

            public void Debug(string log) => Write(LogType.Debug, log);

            public void DebugFormat(string format, params object[] objects) => Debug(string.Format(format, objects));

            public void Error(string log) => Write(LogType.Error, log);

            public void ErrorFormat(string format, params object[] objects) => Error(string.Format(format, objects));

            public void Info(string log) => Write(LogType.Info, log);

            public void InfoFormat(string format, params object[] objects) => Info(string.Format(format, objects));
        }
    }
}
