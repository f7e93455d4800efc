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
        }
    }
}
