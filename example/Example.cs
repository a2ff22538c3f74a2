// Example: plays the game's part, starts Custom Weather with Name=value settings and prints the weather.
#:project ../src/CustomWeather.csproj
#:property PublishAot=false
using CustomWeather;
using MCM.Abstractions.Settings.Base;
using MCM.Abstractions.Settings.Base.Global;
using TaleWorlds.CampaignSystem.SandBox.GameComponents.Map;

// Runs the module's startup hook as the game would, before any setting is changed.
new CWSubModule().OnBeforeInitialModuleScreenSetAsRoot();
var settings = GlobalSettings<WeatherSettings>.Instance;
foreach (var arg in args)
{
    // Each argument is Name=value, so RainToggle=true gives the pair RainToggle and true.
    var pair = arg.Split('=');
    var property = typeof(WeatherSettings).GetProperty(pair[0])!;
    // Season is a dropdown, so its text becomes a list position; text not in the list gives -1.
    if (pair[0] == "Season")
        settings.Season.SelectedIndex = settings.Season.IndexOf(pair[1]);
    else
        property.SetValue(settings, Convert.ChangeType(pair[1], property.PropertyType));
}
// Raises the save notification, which SaveLoadsSettings shows makes the module take up these
// settings.
settings.OnPropertyChanged(BaseSettings.SaveTriggered);
var weather = new DefaultMapWeatherModel().GetAtmosphereModel(default, default);
Console.WriteLine($"Season {weather.TimeInfo.Season}, rain/snow density {weather.RainInfo.Density:0.00}");
