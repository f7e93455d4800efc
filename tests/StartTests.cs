/*
 * checks that loading AlmeLio registers each interface to the class whose name is the interface's
 * without its leading I, across services, persistence, entities and providers.
 */
using CysaRio.AlmeLio.Entities;
using CysaRio.AlmeLio.Persistence;
using CysaRio.AlmeLio.Providers;
using CysaRio.AlmeLio.Services;
using CysaRio.Framework.Entities;
using CysaRio.Framework.Persistence;
using CysaRio.Framework.Providers;
using CysaRio.Framework.Services;
using Xunit;

namespace CysaRio.AlmeLio.Tests
{
    public class StartTests
    {
        [Fact]
        public void LoadingRegistersTheAssemblyByTheNamingRule()
        {
            var locator = Portal.Locator;

            Assert.IsType<QuoteService>(locator.GetService<IQuoteService>());
            Assert.IsType<QuotePersistence>(locator.GetService<IQuotePersistence>());
            Assert.IsType<Quote>(locator.GetService<IQuote>());
            Assert.IsType<Location>(locator.GetService<ILocation>());
            Assert.IsType<SettingsPersistence>(locator.GetService<ISettingPersistence>());
            var provider = Assert.IsType<ESignatureProvider>(locator.GetService<IESignatureProvider>());
            // the provider is built with the Db connection string from configuration.
            Assert.Equal(Portal.Db, provider.ConnectionString);
            // each request for an entity yields a new instance rather than a shared one.
            Assert.NotSame(locator.GetService<IQuote>(), locator.GetService<IQuote>());
        }
    }
}
