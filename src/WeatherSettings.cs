/*
 * Declares the options MCM shows on one settings page, in two groups: rain and snow, and season.
 * Each property is read by the weather postfix on every query, so changes take effect without a
 * restart. Every chance and density is a 0 to 1 float, compared against or used as a random value.
 */
using MCM.Abstractions.Attributes;
using MCM.Abstractions.Attributes.v2;
using MCM.Abstractions.Dropdown;
using MCM.Abstractions.Settings.Base.Global;
using TaleWorlds.Library;

namespace CustomWeather
{
    class WeatherSettings : AttributeGlobalSettings<WeatherSettings>
    {
        public override string Id => "CustomWeather";

        public override string DisplayName => "Custom Weather";

        public override string FolderName => "CustomWeather";

        /// <summary>
        /// IsToggle makes this bool switch the whole group on or off.
        /// </summary>
        [SettingPropertyGroup("Rain and Snow", GroupOrder = 0)]
        [SettingPropertyBool("Toggle", RequireRestart = false, IsToggle = true)]
        public bool RainToggle { get; set; } = false;

        [SettingPropertyGroup("Rain and Snow", GroupOrder = 0)]
        [SettingPropertyBool("Random density", RequireRestart = false)]
        public bool RainRandomDensity { get; set; } = false;

        /// <summary>
        /// Used only when random density is off.
        /// </summary>
        [SettingPropertyGroup("Rain and Snow")]
        [SettingPropertyFloatingInteger("Set density", 0, 1f, "0.00", RequireRestart = false, Order = 1)]
        public float RainDensity { get; set; } = 0;

        /// <summary>
        /// A value of 0 never applies rain settings, and 1 applies them on every query.
        /// </summary>
        [SettingPropertyGroup("Rain and Snow")]
        [SettingPropertyFloatingInteger("Chance of rain/snow", 0f, 1f, "0.00", RequireRestart = false, Order = 0)]
        public float RainChance { get; set; } = 0;






        [SettingPropertyGroup("Season", GroupOrder = 1)]
        [SettingPropertyBool("Toggle", RequireRestart = false, IsToggle = true)]
        public bool SeasonToggle { get; set; } = false;

        [SettingPropertyGroup("Season")]
        [SettingPropertyFloatingInteger("Chance of random season", 0, 1f, "0.00", RequireRestart = false, Order = 0)]
        public float SeasonChance { get; set; } = 0;

        [SettingPropertyGroup("Season")]
        [SettingPropertyDropdown("Set season", RequireRestart = false, Order = 1)]
        public DropdownDefault<string> Season { get; set; } = new DropdownDefault<string>(new string[] { "Spring", "Summer", "Autumn", "Winter" }, 1);




    }
}
