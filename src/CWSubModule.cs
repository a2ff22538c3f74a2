/*
 * Rewrites the campaign map's weather after the game computes it, using values from an MCM global
 * settings page. At startup the module loads the settings and subscribes to their change events.
 * It then attaches a Harmony postfix to the map weather model's GetAtmosphereModel. The static
 * settings field is shared by the startup hook, the save handler and the postfix, which reads it
 * on every weather query.
 */
using HarmonyLib;
using MCM.Abstractions.Settings.Base.Global;
using System.ComponentModel;
using System.Reflection;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.SandBox.GameComponents.Map;
using TaleWorlds.Core;
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade;

namespace CustomWeather
{
    class CWSubModule : MBSubModuleBase
    {
        public static WeatherSettings settings;

        public static void LoadSettings()
        {
            settings = GlobalSettings<WeatherSettings>.Instance;
        }

        /// <summary>
        /// Harmony fills __result, matched by name, with the game's result by reference, so
        /// assignments here replace the computed weather. With RainChance 0.3, a roll of 0.2 sets
        /// the density and a roll of 0.5 leaves the game's value.
        /// </summary>
        public static void GetAtmosphereModel(ref AtmosphereInfo __result, CampaignTime timeOfYear, Vec3 pos)
        {
            if(settings.RainToggle)
                if (MBRandom.RandomFloat < settings.RainChance)
                    if (settings.RainRandomDensity)
                        __result.RainInfo.Density = MBRandom.RandomFloat;
                    else
                        __result.RainInfo.Density = settings.RainDensity;

            if (settings.SeasonToggle)
            {
                // RandomInt's upper bound is exclusive, so a random season is one of indices 0 to
                // 3, matching the four dropdown entries.
                if (MBRandom.RandomFloat < settings.SeasonChance)
                    __result.TimeInfo.Season = MBRandom.RandomInt(0, 4);
                else
                    __result.TimeInfo.Season = settings.Season.SelectedIndex;
                }


        }


        protected static void OnPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Settings are reloaded only on a save, not after each individual property edit.
            if (sender is WeatherSettings && args.PropertyName == "SAVE_TRIGGERED")
            {
                LoadSettings();
            }
        }

        protected override void OnBeforeInitialModuleScreenSetAsRoot()
        {
            settings = GlobalSettings<WeatherSettings>.Instance;
            settings.PropertyChanged += OnPropertyChanged;
            LoadSettings();
            Harmony harmony = new Harmony("CustomWeather");

            MethodInfo methodOriginal = typeof(DefaultMapWeatherModel).GetMethod("GetAtmosphereModel");
            MethodInfo methodPatch = typeof(CWSubModule).GetMethod("GetAtmosphereModel");

            harmony.Patch(methodOriginal, postfix: new HarmonyMethod(methodPatch));

        }
    }

}
