// An example that plays the portal (the web host, not part of AlmeLio): it loads AlmeLio as the host does and calls its services.
using System;
using CysaRio.Framework;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;
using CysaRio.Framework.Providers;
using CysaRio.Framework.Services;

namespace Portal
{
    public static class Program
    {
        public static void Main()
        {
            new CysaRio.AlmeLio.AssemblyLoader().Load();
            var locator = ServiceLocator.Instance();
            Console.WriteLine("IQuoteService        -> " + locator.GetService<IQuoteService>().GetType().FullName);
            Console.WriteLine("IQuotePersistence    -> " + locator.GetService<IQuotePersistence>().GetType().FullName);
            Console.WriteLine("IQuote               -> " + locator.GetService<IQuote>().GetType().FullName);
            Console.WriteLine("ILocation            -> " + locator.GetService<ILocation>().GetType().FullName);
            Console.WriteLine("ISettingPersistence  -> " + locator.GetService<ISettingPersistence>().GetType().FullName);
            Console.WriteLine("IESignatureProvider  -> " + locator.GetService<IESignatureProvider>().GetType().FullName);

            // settings, read through SettingsPersistence and LocalDbProvider from the database
            Console.WriteLine("Setting Quote.Ekey   =  " + locator.GetService<ISettingsService>().GetSetting<string>("Quote.Ekey"));
        }
    }
}
