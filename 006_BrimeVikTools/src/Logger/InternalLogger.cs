/*
 * Writes log lines to the console and, after SetFile, also to a file, through one shared instance;
 * SetFile opens or replaces the file writer and Dispose releases it.
 */
using System;
using System.IO;

namespace BrimeVik.Tools.Logger
{
    internal class InternalLogger : IDisposable
    {
        internal static InternalLogger Logger { get; } = new InternalLogger();
        private StreamWriter Writer         { get; set; }

        private InternalLogger() { }

        internal void Log(String text)
        {
            try
            {
                String t = text + "\r\n";
                Console.WriteLine(t);
                // Writer stays null until SetFile is called, so until then only the console gets
                // the text; flushing after each line keeps the file current.
                Writer?.WriteLine(t);
                Writer?.Flush();
            }
            catch (Exception e)
            {
                // Write failures are printed to the console instead of reaching the caller.
                Console.WriteLine(e);
            }
        }

        internal void SetFile(String fileName)
        {
            Writer?.Close();
            Writer = new StreamWriter(fileName);
        }

        #region IDisposable Support
        private Boolean _disposed = false;
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(Boolean disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    Writer?.Dispose();
                }
                _disposed = true;
            }
        }
        #endregion
    }
}
