/*
 * Logging contract that exposes the log file path plus plain and format-string writers at the
 * debug, error and info levels.
 */
namespace BrimeVik.Tools.Logger
{
    public interface ILog
    {
        string LogFile { get; }
        void Debug(string log);
        void DebugFormat(string format, params object[] objects);
        void Error(string log);
        void ErrorFormat(string format, params object[] objects);
        void Info(string log);
        void InfoFormat(string format, params object[] objects);
    }
}
