/*
 * Wraps the process-wide MemoryCache.Default so that a value fetched by an async HTTP delegate is
 * stored under a key and reused until it expires. GetCacheItem checks its arguments and returns an
 * entry already present. On a miss, it blocks on the delegate, caches any non-null result under a
 * policy built by CreatePolicy, and returns it.
 */
using System;
using System.Runtime.Caching;
using System.Threading;
using System.Threading.Tasks;
using RestSharp;

namespace  ObneTor
{
    public static class MemoryCacheHelper
    {

        static readonly object lockobj = new object();
        /// <summary>
        /// Returns the value that was removed, or null when no entry had this key.
        /// </summary>
        public static object RemoveCacheItem(string key)
        {
            return MemoryCache.Default.Remove(key);
        }
        internal static bool ContainsKey(string key)
        {
            return MemoryCache.Default.Contains(key);
        }
        /// <summary>
        /// At least one expiration must be given. The delegate runs only on a cache miss, and the
        /// calling thread waits for its task to finish.
        /// </summary>
        public static T GetCacheItem<T>(RestRequest req, CancellationToken token, string key, Func<RestRequest, CancellationToken, Task<T>> asyncHttpGetFunc, TimeSpan? slidingExpiration = null, DateTime? absoluteExpiration = null)
        {
            if (string.IsNullOrWhiteSpace(key))
            {
                throw new ArgumentException("Invalid cache key");
            }
            if (asyncHttpGetFunc == null)
            {
                throw new ArgumentNullException("httpGetFunc");
            }
            if (slidingExpiration == null && absoluteExpiration == null)
            {
                throw new ArgumentException("Either a sliding expiration or absolute must be provided");
            }
            // A hit is cast straight to T, so an entry stored under the same key with a different
            // type throws InvalidCastException here.
            if (ContainsKey(key))
            {
                return (T)MemoryCache.Default[key];
            }
            if (MemoryCache.Default[key] == null)
            {
                T item = default(T);
                try
                {
                     
                    // Result blocks until the request task completes. Any failure, whether wrapped
                    // in AggregateException or not, is caught below and leaves item at default(T).
                    item = asyncHttpGetFunc.Invoke(req, token).Result;
                }
                catch (AggregateException)
                {
                }
                catch (Exception)
                {
                }
                // Null results are not cached, so the next call with this key runs the fetch
                // again. For a value type T, default such as 0 is not null and does get cached.
                if (item != null)
                {
                    var cacheItem = new CacheItem(key, item);
                    var policy = CreatePolicy(slidingExpiration, absoluteExpiration);
                    MemoryCache.Default.Add(cacheItem, policy);
                    // Add does not overwrite an existing key, so if another caller cached this key
                    // in the meantime, the value read back is theirs.
                    return (T)MemoryCache.Default[key];
                }
                return default(T);
            
            }      
            System.Diagnostics.Trace.TraceError("of cause using cache but cache is empty ==> " + key);
            return default(T);
        }
        /// <summary>
        /// Absolute expiration wins when both are supplied: given a date and a 5-minute sliding
        /// span, only the date is set on the policy.
        /// </summary>
        private static CacheItemPolicy CreatePolicy(TimeSpan? slidingExpiration, DateTime? absoluteExpiration)
        {
            var policy = new CacheItemPolicy();
            if (absoluteExpiration.HasValue)
            {
                policy.AbsoluteExpiration = absoluteExpiration.Value;
            }
            else if (slidingExpiration.HasValue)
            {
                policy.SlidingExpiration = slidingExpiration.Value;
            }
            policy.Priority = CacheItemPriority.Default;
            return policy;

        }

    }
}
