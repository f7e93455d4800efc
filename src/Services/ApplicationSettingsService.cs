/*
 * Reads typed settings by key, handing each lookup to the setting persistence that the service
 * locator resolves anew on every call.
 */
using CysaRio.Framework.Services;
using CysaRio.Framework.Entities;
using CysaRio.Framework;
using CysaRio.Framework.Persistence;
using CysaRio.Helpers;

namespace CysaRio.AlmeLio.Services
{
    public class ApplicationSettingsService : ISettingsService
    {
        public ApplicationSettingsService()
        {
        }


        public virtual T GetSetting<T>(string key)
        {
            return ServiceLocator.Instance().GetService<ISettingPersistence>().GetSetting<T>(key);
        }
    }
}
