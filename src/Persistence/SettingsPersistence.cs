/*
 * Reads named settings from the settings provider, converts each to the requested type and caches
 * the converted value under the setting name.
 */
using CysaRio.Framework;
using CysaRio.Framework.Persistence;
using System;

namespace CysaRio.AlmeLio.Persistence
{
    public class SettingsPersistence : AbstractPersistence, ISettingPersistence
    {
        public override string CacheKey
        {
            get { return "F59B3525-43D5-44C5-ABB9-17B2C03AE35E"; }
        }

        public override int Minutes
        {
            get { return 20; }
        }

        /// <summary>
        /// Order of steps: a cache hit is returned at once. Otherwise the raw string is fetched,
        /// and if it is null or empty, default(T) is returned and nothing is cached, so the next
        /// call queries again. Any other value is converted with Convert.ChangeType and cached. For
        /// example, "30" with T as int gives 30, while "abc" throws FormatException.
        /// </summary>
        public T GetSetting<T>(string key)
        {
            if (cache.CacheExists(key))
            {
                return this.FromCache<T>(key);
            }

            var dbSetting = ServiceLocator.Instance().GetService<CysaRio.Framework.Providers.ISettingsProvider>().GetSetting(key);

            if (string.IsNullOrEmpty(dbSetting))
            {
                return default(T);
            }

            var setting = (T)Convert.ChangeType(dbSetting, typeof(T));
            this.ToCache(key, setting);

            return setting;
        }

        /// <summary>
        /// Works like the overload above, but returns defaultValue when the setting is missing;
        /// that default is never cached. A value already in the cache wins over defaultValue.
        /// </summary>
        public T GetSetting<T>(string key, T defaultValue)
        {
            if (cache.CacheExists(key))
            {
                return this.FromCache<T>(key);
            }

            var dbSetting = ServiceLocator.Instance().GetService<CysaRio.Framework.Providers.ISettingsProvider>().GetSetting(key);
            if (string.IsNullOrEmpty(dbSetting))
            {
                return defaultValue;
            }

            var setting = (T)Convert.ChangeType(dbSetting, typeof(T));
            this.ToCache(key, setting);

            return setting;
        }
    }
}
