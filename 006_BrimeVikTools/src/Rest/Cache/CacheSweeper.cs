/*
 * Runs a periodic timer that asks its owner for a snapshot of cache entries and passes each entry
 * older than LifeSpan to SweepAction. Both delegates come from the owner, so the sweeper holds no
 * entries itself. Nothing is swept until Start creates the timer, and a tick with no GetCaches
 * delegate does nothing.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using BrimeVik.Tools.Logger;

namespace BrimeVik.Tools.Rest.Cache
{
    sealed class CacheSweeper
    {
        private int _interval;

        internal Func<List<RequestCache>> GetCaches { get; set; }

        internal int Interval
        {
            get => _interval;
            set
            {
                _interval = value;
                // Before Start the timer is null, so setting Interval only stores the value; after
                // Start it reschedules the timer with an immediate first tick.
                Timer?.Change(0, _interval);
            }
        }

        private ILog Logger { get; } = LogManager.Manager.GetLogger<CacheSweeper>();

        internal int LifeSpan { get; set; }

        internal Action<RequestCache> SweepAction { get; set; }

        private Timer Timer { get; set; }

        internal CacheSweeper(int interval = 2 * 60 * 1000)
            : this(interval, 5 * 60 * 1000)
        {
        }

        internal CacheSweeper(int interval, int lifeSpan)
        {
            Interval = interval;
            LifeSpan = lifeSpan;
        }

        internal void Start()
        {
            Stop();
            // LifeSpan is passed as the timer state, so a later change to LifeSpan does not reach
            // Sweep until Start is called again.
            Timer = new Timer(Sweep, LifeSpan, 0, Interval);
        }

        internal void Stop()
        {
            Timer?.Dispose();
        }

        private void Sweep(object life)
        {
            try
            {
                var lifeSpan = (int)life;
                var caches = GetCaches?.Invoke();

                caches?.ForEach(cache =>
                {
                    if (cache.IsValid(lifeSpan))
                        return;

                    Logger.Debug($"[Sweeper] Cache swept! {cache.Request.GetType()} which created at {cache.CreateTime:hh:mm:ss tt zz}");

                    SweepAction?.Invoke(cache);
                });
            }
            catch (Exception ex)
            {
                Logger.Error(ex.ToString());
            }
        }
    }
}
