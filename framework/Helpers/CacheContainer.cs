/*
 * Keeps cached objects in one static dictionary with an expiry time, keyed by the container's
 * cache key plus an identifier. Because the dictionary is static, containers built with equal keys
 * see the same entries. Expired entries are not swept; CacheExists drops one when it meets it, and
 * FromCache and ToCache go through the same key.
 */
using System;
using System.Collections.Concurrent;

namespace CysaRio.Helpers
{
    /// <summary>
    /// an in-memory cache shared by every container of the same cache key; items expire after their minutes
    /// </summary>
    public class CacheContainer
    {
        private static readonly ConcurrentDictionary<string, Tuple<object, DateTime>> items = new ConcurrentDictionary<string, Tuple<object, DateTime>>();
        private readonly string cacheKey;
        private readonly int minutes;

        public CacheContainer(string cacheKey, int minutes)
        {
            this.cacheKey = cacheKey;
            this.minutes = minutes;
        }

        private string Key(string identifier) => cacheKey + "|" + identifier;

        public bool CacheExists(string identifier)
        {
            Tuple<object, DateTime> item;
            if (!items.TryGetValue(Key(identifier), out item)) return false;
            if (item.Item2 > DateTime.UtcNow) return true;
            items.TryRemove(Key(identifier), out item);
            return false;
        }

        public T FromCache<T>(string identifier)
        {
            Tuple<object, DateTime> item;
            // Returns default(T) when the entry is missing, expired or of another type, so a
            // cached null or zero can't be told apart from a miss.
            if (CacheExists(identifier) && items.TryGetValue(Key(identifier), out item) && item.Item1 is T) return (T)item.Item1;
            return default(T);
        }

        public void ToCache<T>(string identifier, T item, int minutes)
        {
            // A minutes value below 1 falls back to the constructor's minutes; e.g. ToCache(id, x,
            // 0) on a container made with 15 expires 15 minutes from now.
            items[Key(identifier)] = Tuple.Create((object)item, DateTime.UtcNow.AddMinutes(minutes < 1 ? this.minutes : minutes));
        }

        public void ClearCache(string identifier)
        {
            Tuple<object, DateTime> item;
            items.TryRemove(Key(identifier), out item);
        }
    }
}
