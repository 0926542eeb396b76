/*
 * Gives subclasses Debug, Info and Error helpers over a logger. The logger is created on first use
 * and named by the runtime type, so each subclass logs under its own type, and each helper logs
 * the argument's ToString().
 */
using BrimeVik.Tools.Logger;

namespace BrimeVik.Core
{
    public abstract class LogObject
    {
        private ILog _logger;

        protected ILog Logger
        {
            get
            {
                return this._logger ?? (this._logger = LogManager.Manager.GetLogger(GetType(), null));
            }
        }

        protected void Debug(object o)
        {
            this.Logger.Debug(o.ToString());
        }

        protected void Error(object o)
        {
            this.Logger.Error(o.ToString());
        }

        protected void Info(object o)
        {
            this.Logger.Info(o.ToString());
        }

        protected LogObject()
        {
        }
    }
}
