/*
 * Aspect that times an intercepted call. Before records the start time under the call definition's
 * Id, and After subtracts that time from the current time and logs the span at info level.
 * Exceptions are not logged here.
 */
using BrimeVik.Tools.Aop;
using BrimeVik.Tools.Aop.Definitions;
using BrimeVik.Tools.Logger;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace BrimeVik.Core.Aop
{
    public class PerformanceAttribute : AopMethodAttribute, IAopIntercept
    {
        /// <summary>
        /// Keyed by definition Id so that overlapping calls keep separate start times.
        /// </summary>
        private IDictionary<Guid, DateTime> StartTimes { get; } = new ConcurrentDictionary<Guid, DateTime>();

        public PerformanceAttribute() : base("Performance")
        {
        }

        public void Before(AopDefinition definition)
        {
            // IDictionary.Add throws if the same Id is already pending.
            StartTimes.Add(definition.Id, DateTime.Now);
        }

        public void OnException(Exception exception)
        {
        }

        public void After(AopDefinition definition)
        {
            var end = DateTime.Now;
            // After without a matching Before logs nothing.
            if (StartTimes.ContainsKey(definition.Id))
            {
                var start = StartTimes[definition.Id];
                StartTimes.Remove(definition.Id);
                // E.g. a start of 10:00:00.0 and an end of 10:00:01.5 log Time:00:00:01.5000000.
                var span = end - start;
                LogBroadcaster.Broadcaster.Info($"Time:{span}");
            }
        }

        string IAopIntercept.AspectName
        {
            get { return base.AspectName; }
        }
    }
}
