// Plain stand-ins for Bannerlord (TaleWorlds.*) and Mod Configuration Menu (MCM.*): only what Custom Weather uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TaleWorlds.Library
{
    public struct Vec3 { }
}

namespace TaleWorlds.CampaignSystem
{
    public struct CampaignTime { }
}

namespace TaleWorlds.Core
{
    public struct RainInfo { public float Density; }

    public struct TimeInfo { public int Season; }

    public struct AtmosphereInfo
    {
        public RainInfo RainInfo;
        public TimeInfo TimeInfo;
    }

    public static class MBRandom
    {
        static readonly Random random = new Random();

        public static float RandomFloat => (float)random.NextDouble();

        public static int RandomInt(int minValue, int maxValue) => random.Next(minValue, maxValue);
    }
}

namespace TaleWorlds.MountAndBlade
{
    public abstract class MBSubModuleBase
    {
        protected internal virtual void OnBeforeInitialModuleScreenSetAsRoot()
        {
        }
    }
}

namespace TaleWorlds.CampaignSystem.SandBox.GameComponents.Map
{
    public class DefaultMapWeatherModel
    {
        /// <summary>
        /// This stub returns a zeroed AtmosphereInfo for any time and position, unlike the game's
        /// model, which works the weather out from them.
        /// </summary>
        public Core.AtmosphereInfo GetAtmosphereModel(CampaignTime timeOfYear, Library.Vec3 pos) => new Core.AtmosphereInfo();
    }
}

namespace MCM.Abstractions.Attributes
{
    public class SettingPropertyGroupAttribute : Attribute
    {
        public int GroupOrder;

        /// <summary>
        /// The group name is dropped in this stub, whereas MCM keeps it to group the setting in its
        /// menu.
        /// </summary>
        public SettingPropertyGroupAttribute(string groupName)
        {
        }
    }
}

namespace MCM.Abstractions.Attributes.v2
{
    public class SettingPropertyBoolAttribute : Attribute
    {
        public bool RequireRestart;
        public bool IsToggle;

        public SettingPropertyBoolAttribute(string displayName)
        {
        }
    }

    public class SettingPropertyFloatingIntegerAttribute : Attribute
    {
        public bool RequireRestart;
        public int Order;

        public SettingPropertyFloatingIntegerAttribute(string displayName, float minValue, float maxValue, string valueFormat)
        {
        }
    }

    public class SettingPropertyDropdownAttribute : Attribute
    {
        public bool RequireRestart;
        public int Order;

        public SettingPropertyDropdownAttribute(string displayName)
        {
        }
    }
}

namespace MCM.Abstractions.Dropdown
{
    public class DropdownDefault<T> : List<T>
    {
        public int SelectedIndex;

        public DropdownDefault(IEnumerable<T> values, int selectedIndex) : base(values) => SelectedIndex = selectedIndex;
    }
}

namespace MCM.Abstractions.Settings.Base
{
    public abstract class BaseSettings : INotifyPropertyChanged
    {
        public const string SaveTriggered = "SAVE_TRIGGERED";

        public abstract string Id { get; }

        public abstract string DisplayName { get; }

        public abstract string FolderName { get; }

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}

namespace MCM.Abstractions.Settings.Base.Global
{
    public abstract class GlobalSettings<T> : BaseSettings where T : GlobalSettings<T>, new()
    {
        /// <summary>
        /// This stub makes the instance once with new T(), while MCM returns the one its settings
        /// provider holds, with saved values loaded.
        /// </summary>
        public static T Instance { get; } = new T();
    }

    public abstract class AttributeGlobalSettings<T> : GlobalSettings<T> where T : GlobalSettings<T>, new()
    {
    }
}
