/*
 * Base for persistence classes that cache items in a CacheContainer named by the subclass's
 * CacheKey, with entries living Minutes by default. Reads and writes go by a string identifier,
 * and the int overloads only convert to text, so 5 and "5" reach the same entry. Setting
 * BypassCache turns reads and writes into no-ops.
 */
using CysaRio.Helpers;
using System;

namespace CysaRio.AlmeLio.Persistence
{
    public abstract class AbstractPersistence
    {
        protected CacheContainer cache;
        public abstract string CacheKey { get; }
        public abstract int Minutes { get; }

        public bool BypassCache { get; set; }
        protected readonly DateTime MinDate = new DateTime(1900, 1, 1);
        public AbstractPersistence()
        {
            // Initialize runs inside the base constructor, before any derived constructor body, so
            // CacheKey and Minutes overrides must not rely on state set there.
            Initialize();
        }

        protected virtual void Initialize()
        {
            cache = new CacheContainer(CacheKey, Minutes);
        }

        public T FromCache<T>(int identifier)
        {
            return FromCache<T>(identifier.ToString());
        }

        public T FromCache<T>(string identifier)
        {
            if (cache == null) return default(T);
            if (BypassCache) return default(T);
            var item = cache.FromCache<T>(identifier);
            if (item == null) return default(T);
            return item;
        }

        public void ToCache<T>(int identifier, T item, int minutes = 0)
        {
            ToCache<T>(identifier.ToString(), item, minutes);
        }

        public void ToCache<T>(string identifier, T item, int minutes = 0)
        {
            if (cache == null) return;
            if (BypassCache) return;
            // A minutes value of 0 or below falls back to Minutes; for example, 0 becomes 15 for a
            // subclass whose Minutes returns 15.
            if (minutes < 1) minutes = Minutes;
            cache.ToCache<T>(identifier, item, minutes);
        }

        public void Remove(int identifier)
        {
            Remove(identifier.ToString());
        }

        public void Remove(string identifier)
        {
            // Unlike reads and writes, removal is not skipped when BypassCache is set.
            if (cache.CacheExists(identifier)) cache.ClearCache(identifier);
        }

    }
}
