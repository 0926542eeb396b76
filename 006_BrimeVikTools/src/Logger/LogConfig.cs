using System;
using System.IO;

namespace BrimeVik.Tools.Logger
{
    /// <summary>
    /// Logger configuration class providing necessary configurations for Logger.
    /// </summary>
    public class LogConfig
    {
        private string _logFile;

        public string LogFile
        {
            get
            {
                return _logFile;
            }
            set
            {
                // A null value throws here. Paths that differ only in case count as the same file,
                // so nothing is done for them.
                if (!value.Equals(_logFile, StringComparison.InvariantCultureIgnoreCase))
                {
                    _logFile = value;

                    var dir = Path.GetDirectoryName(_logFile);

                    // For a root path there is no directory, and the function returns before
                    // SetFile, even though the field has already changed.
                    if (dir == null) return;
                    if (!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                    // The file is switched only after its directory exists.
                    InternalLogger.Logger.SetFile(_logFile);
                }
            }
        }

        public string DateFormat { get; set; } = "yyyy-MM-dd";

        /// <summary>
        /// The seconds part uses ':' before the four fractional digits, for example 14:03:22:1234.
        /// </summary>
        public string TimeFormat { get; set; } = "HH:mm:ss:ffff";

        public static LogConfig Config { get; } = new LogConfig();

        private LogConfig() { }

        /// <summary>
        /// Create LogFile name in file system.
        /// </summary>
        public void CreateLogFile(string dir)
        {
            var date = DateTime.Now.ToString(DateFormat);
            var pid = System.Diagnostics.Process.GetCurrentProcess().Id;
            // The date and process id keep concurrent instances from sharing a file, for example
            // BrimeVikLog-[2020-01-31]-[4242].log.
            LogFile = Path.Combine(dir, $"BrimeVikLog-[{date}]-[{pid}].log");
        }
    }
}
