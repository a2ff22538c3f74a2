/*
 * Drives the module through the weather stub, whose zeroed results show whether the module changed
 * anything. All tests share one settings instance, and the static constructor starts the module
 * once, so each test sets the values it relies on.
 */
using MCM.Abstractions.Settings.Base;
using MCM.Abstractions.Settings.Base.Global;
using TaleWorlds.CampaignSystem.SandBox.GameComponents.Map;
using TaleWorlds.Core;
using Xunit;

namespace CustomWeather.Tests
{
    public class CWSubModuleTests
    {
        static readonly WeatherSettings settings = GlobalSettings<WeatherSettings>.Instance;

        static CWSubModuleTests() => new CWSubModule().OnBeforeInitialModuleScreenSetAsRoot();

        static AtmosphereInfo Weather() => new DefaultMapWeatherModel().GetAtmosphereModel(default, default);

        [Fact]
        public void RainAndSnow()
        {
            settings.RainChance = 1;
            settings.RainDensity = 2;
            // With the toggle off, chance 1 still leaves the stub's 0.
            Assert.Equal(0, Weather().RainInfo.Density);
            settings.RainToggle = true;
            Assert.Equal(2, Weather().RainInfo.Density);
            settings.RainRandomDensity = true;
            // Random density replaces the set 2 with a value from 0 to 1.
            Assert.InRange(Weather().RainInfo.Density, 0, 1);
            settings.RainChance = 0;
            Assert.Equal(0, Weather().RainInfo.Density);
        }

        [Fact]
        public void Season()
        {
            settings.SeasonChance = 1;
            Assert.Equal(0, Weather().TimeInfo.Season);
            settings.SeasonToggle = true;
            Assert.InRange(Weather().TimeInfo.Season, 0, 3);
            settings.SeasonChance = 0;
            // With chance 0 the season is 1, not the stub's 0.
            Assert.Equal(1, Weather().TimeInfo.Season);
        }

        [Fact]
        public void SaveLoadsSettings()
        {
            // Clearing the field first shows that the save event, not startup, sets it again.
            CWSubModule.settings = null;
            settings.OnPropertyChanged(BaseSettings.SaveTriggered);
            Assert.Same(settings, CWSubModule.settings);
        }
    }
}
