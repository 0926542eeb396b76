/*
 * Holds one cached result and the time it was stored. Two entries are equal when their requests
 * are equal, so a HashSet keeps at most one entry per request.
 */
using System;

namespace BrimeVik.Tools.Rest.Cache
{
    class RequestCache
    {
        internal RequestData Request { get; }

        internal DateTime CreateTime { get; private set; }

        internal object Data { get; private set; }

        internal RequestCache(RequestData request, object data)
        {
            Request = request;
            Data = data;

            CreateTime = DateTime.Now;
        }

        public override bool Equals(object obj)
        {
            var other = obj as RequestCache;

            return other != null && Equals(other);
        }

        public override int GetHashCode()
        {
            // The hash follows Request so that it agrees with Equals; a null Request hashes to 0.
            return Request?.GetHashCode() ?? 0;
        }

        protected bool Equals(RequestCache other)
        {
            return Equals(Request, other.Request);
        }

        internal bool IsValid(int duration)
        {
            // True while the entry's age is under duration milliseconds; for example, 180000
            // accepts an entry created 179 s ago and rejects one created 180 s ago.
            return DateTime.Now - CreateTime < TimeSpan.FromMilliseconds(duration);
        }

        internal void Refresh(object data)
        {
            Data = data;
            // Resetting CreateTime gives the refreshed entry a full new lifespan.
            CreateTime = DateTime.Now;
        }
    }
}
