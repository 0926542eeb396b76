using System;

namespace BrimeVik.Tools.Storage
{
    /// <summary>
    /// Keeps the last value read from or stored to an <see cref="IStorage{T}"/> in memory; the
    /// strategy decides when the kept value is stale and read again.
    /// </summary>
    public class StorageCache<T> : IStorage<T> where T : new()
    {
        private IStorage<T> Storage { get; }

        private ICacheStrategy<T> Strategy { get; }

        public T Data { get; private set; }

        public DateTime CacheTime { get; private set; }

        public bool HasData { get; private set; }

        public StorageCache(IStorage<T> storage, ICacheStrategy<T> strategy = null)
        {
            Storage = storage;
            Strategy = strategy;
        }

        public T Read()
        {
            if (!HasData || (Strategy != null && !Strategy.ValidateCache(this)))
                Keep(Storage.Read());
            return Data;
        }

        public void Store(T t)
        {
            Storage.Store(t);
            Keep(t);
        }

        private void Keep(T t)
        {
            Data = t;
            CacheTime = DateTime.Now;
            HasData = true;
        }
    }
}
