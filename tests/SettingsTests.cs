/*
 * checks settings read from the database, default answers for missing keys, and that every path
 * that encrypts fails when the quote key setting is absent. The last test swaps the locator's
 * ISettingPersistence registration for NoSettings and restores it afterwards, because the locator
 * is one instance shared by all tests.
 */
using System;
using CysaRio.AlmeLio.Entities;
using CysaRio.AlmeLio.Persistence;
using CysaRio.Framework;
using CysaRio.Framework.Persistence;
using CysaRio.Framework.Services;
using Xunit;

namespace CysaRio.AlmeLio.Tests
{
    public class SettingsTests
    {
        private readonly ISettingsService settings = Portal.Locator.GetService<ISettingsService>();

        [Fact]
        public void ReadsASettingFromTheDatabase()
        {
            Assert.Equal("AlmeLio-Portal-Quote-Key-2026", settings.GetSetting<string>("Quote.Ekey"));
        }

        [Fact]
        public void AMissingKeyAnswersTheDefaultAndFromDateReadsAsAnInt()
        {
            Assert.Null(settings.GetSetting<string>("No.Such.Key"));
            Assert.Equal(0, settings.GetSetting<int>("No.Such.Number"));
            Assert.Equal(30, settings.GetSetting<int>("FromDate"));
            // MockSettings answers the given default, or default(T) when none is given.
            Assert.Equal(new object[] { "none", 5, 0 }, new object[] { new MockSettings().GetSetting("No.Such.Key", "none"), new MockSettings().GetSetting("No.Such.Number", 5), new MockSettings().GetSetting<int>("No.Such.Number") });
        }

        private class NoSettings : ISettingPersistence
        {
            /// <summary>
            /// answers the default for every key, so the quote key reads as missing.
            /// </summary>
            public T GetSetting<T>(string key) => default(T);
            public T GetSetting<T>(string key, T defaultValue) => defaultValue;
        }

        [Fact]
        public void WithoutTheQuoteKeySettingNothingIsEncrypted()
        {
            var locator = (ServiceLocator)Portal.Locator;
            // the current type is kept so the finally block can restore it; without that, later
            // tests would resolve NoSettings too.
            var settingPersistence = locator.GetService<ISettingPersistence>().GetType();
            locator.Register(typeof(ISettingPersistence), typeof(NoSettings));
            try
            {
                // report history, quote save and agency save each encrypt a field, and each fails
                // with a message naming the missing key.
                Assert.Contains("Quote.Ekey", Assert.ThrowsAny<Exception>(() => locator.GetService<IReportHistoryPersistence>().InsertReportHistory(1, "<mvr/>", 1)).Message);
                Assert.Contains("Quote.Ekey", Assert.ThrowsAny<Exception>(() => QuoteTests.Save(QuoteTests.NewQuote("NoKey"))).Message);
                Assert.Contains("Quote.Ekey", Assert.ThrowsAny<Exception>(() => locator.GetService<IAgencyService>().SaveAgency(Portal.Request(d => d.Agency = new Agency { TaxId = "12-3456789" }))).Message);
            }
            finally
            {
                locator.Register(typeof(ISettingPersistence), settingPersistence);
            }
        }
    }
}
