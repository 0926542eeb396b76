/*
 * Interception aspect that logs each intercepted call: the call definition goes to the shared
 * broadcaster at info level before the call, and any exception goes at error level.
 */
using BrimeVik.Tools.Aop;
using BrimeVik.Tools.Aop.Definitions;
using BrimeVik.Tools.Logger;
using System;

namespace BrimeVik.Core.Aop
{
    public sealed class LogAttribute : AopMethodAttribute, IAopIntercept
    {
        public LogAttribute() : base("Log")
        {
        }

        public void Before(AopDefinition definition)
        {
            LogBroadcaster.Broadcaster.Info(definition);
        }

        public void OnException(Exception exception)
        {
            LogBroadcaster.Broadcaster.Error(exception);
        }

        public void After(AopDefinition definition)
        {
            // do nothing.
        }

        /// <summary>
        /// Explicit interface member that returns the base attribute's aspect name.
        /// </summary>
        string IAopIntercept.AspectName
        {
            get { return base.AspectName; }
        }
    }
}
