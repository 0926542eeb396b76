/*
 * Keeps the results of REST requests in memory, grouped by the request's runtime type, for request
 * types registered as cacheable. AddOrUpdate only enqueues an entry; if no drain is running, it
 * starts a background task that moves queued entries into the per-type sets, refreshing an entry
 * whose request is already present. Readers look up the set for the request's type and accept an
 * entry younger than the sweeper's lifespan. A timer-driven CacheSweeper removes stale entries,
 * and every access to a per-type set is done while holding a lock on that set.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BrimeVik.Tools.Logger;

namespace BrimeVik.Tools.Rest.Cache
{
    public class CacheManager
    {
        /// <summary>
        /// Single shared instance; the private constructor starts the sweeper timer when the type
        /// is initialized.
        /// </summary>
        public static CacheManager Manager { get; } = new CacheManager();

        private ILog Logger { get; } = LogManager.Manager.GetLogger<CacheManager>();

        // Type -> 请求缓存<Type,RequestCache>
        private ConcurrentDictionary<Type, HashSet<RequestCache>> Caches { get; }

        // Cache queue, while caching, read queue not queue.
        private ConcurrentQueue<RequestCache> CacheQueue { get; } = new ConcurrentQueue<RequestCache>();

        // Cache refresh/update may conflict, so we use a update locker.
        private readonly object _updateLocker = new object();

        /// <summary>
        /// Holds exact runtime types only: a subclass of a registered type is not cached unless it
        /// is registered itself.
        /// </summary>
        private IList<Type> CachingTypes { get; } = new List<Type>();

        /// <summary>
        /// True from the start of a drain until its task ends; it stops AddOrUpdate from starting a
        /// second drain.
        /// </summary>
        private bool IsCaching { get; set; }

        private CacheSweeper Sweeper { get; }

        private CacheManager()
        {
            Caches = new ConcurrentDictionary<Type, HashSet<RequestCache>>();

            // Sweeps every 10 seconds and treats entries older than 3 minutes as stale.
            // GetCachedResult uses the same lifespan, so a stale entry is not served even before
            // it is swept.
            Sweeper = new CacheSweeper(10 * 1000, 3 * 60 * 1000)
            {
                SweepAction = cache =>
                {
                    // 同缓存类型可能出现重入，锁同集合进行PRUNE。
                    var caches = GetCaches(cache.Request.GetType());
                    if (caches != null)
                        lock (caches)
                        {
                            if (caches.Contains(cache))
                                caches.Remove(cache);
                        }
                },
                GetCaches = () => Caches.Values.SelectMany(caches =>
                {
                    lock (caches)
                    {
                        // Each set is copied under its own lock, so the sweeper walks a snapshot
                        // while other threads keep changing the sets.
                        return caches.ToList();
                    }
                }).ToList()
            };

            Sweeper.Start();
        }

        public void AddOrUpdate(RequestData request, object data)
        {
            if (!IsValidCachingRequest(request))
                return;

            var cache = new RequestCache(request, data);

            // The data is queued, not stored, so a GetCachedResult right after this call may still
            // miss.
            CacheQueue.Enqueue(cache);

            if (!IsCaching)
                CacheFromQueue();
        }

        public T GetCachedResult<T>(RequestData request)
        {
            if (!IsValidCachingRequest(request))
                return default(T);

            var cache = GetCache(request);

            if (cache == null)
                return default(T);
            // Example: with the 3-minute lifespan, an entry created 200 seconds ago returns
            // default even if the sweeper has not yet removed it.
            if (!cache.IsValid(Sweeper.LifeSpan))
                return default(T);

            // The cast throws InvalidCastException if T does not match the type of the stored
            // result.
            return (T)cache.Data;
        }

        public void RegisterCacheType<T>() where T : RequestData
        {
            var type = typeof(T);

            if (type.IsAbstract)
                return;
            // All() is true on an empty sequence, so a type with no RequestDataAttribute is not
            // registered; at least one attribute with UsingCache set to true is required.
            if (type.GetCustomAttributes(typeof(RequestDataAttribute), false).Cast<RequestDataAttribute>().All(attr => !attr.UsingCache))
                return;

            CachingTypes.Add(type);
        }

        public bool RemoveCache(RequestData request)
        {
            var caches = GetCaches(request.GetType());

            if (caches == null)
                return true;

            lock (caches)
            {
                // The probe entry carries null data; the set matches it to the stored entry
                // through RequestCache equality, which compares only the requests, and returns
                // false when no equal request is cached.
                return caches.Remove(new RequestCache(request, null));
            }
        }

        private void CacheFromQueue()
        {
            IsCaching = true;

            Task.Factory.StartNew(q =>
            {
                if (!(q is ConcurrentQueue<RequestCache>))
                    return;

                while (!CacheQueue.IsEmpty)
                {
                    if (!CacheQueue.TryDequeue(out RequestCache cache))
                        continue;

                    var caches = GetCaches(cache.Request.GetType());
                    if (caches == null)
                        continue;

                    lock (caches)
                    {
                        // The lock order is the type's set and then _updateLocker. GetCache locks
                        // the same set again, which Monitor allows on the same thread.
                        lock (_updateLocker)
                        {
                            var existingCache = GetCache(cache.Request);

                            if (existingCache == null)
                                caches.Add(cache);
                            else
                                existingCache.Refresh(cache.Data);
                        }
                    }
                }
            }, CacheQueue).ContinueWith(t => IsCaching = false);
        }

        private RequestCache GetCache(RequestData request)
        {
            var caches = GetCaches(request.GetType());

            if (caches == null)
                return null;

            lock (caches)
            {
                return caches.FirstOrDefault(cache => cache.Request.Equals(request));
            }
        }

        /// <summary>
        /// Creates the set on first use, so it never returns null. The check and the add are
        /// a single atomic step, so concurrent callers share the same set.
        /// </summary>
        private HashSet<RequestCache> GetCaches(Type type)
        {
            return Caches.GetOrAdd(type, _ => new HashSet<RequestCache>());
        }

        private bool IsValidCachingRequest(RequestData request)
        {
            // Calling GetType on a null request throws NullReferenceException.
            var type = request.GetType();

            return CachingTypes.Contains(type);
        }
    }
}
