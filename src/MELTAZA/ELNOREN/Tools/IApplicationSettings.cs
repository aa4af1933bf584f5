/*
 * Declares a settings store with a per-user and a per-machine scope. It offers typed getters that
 * take a fallback value, setters that each return a bool, deletes for single settings, and calls
 * that read, write or check for the whole store. Callers reach everything through these string
 * setting names, so an implementation decides what the bool results and the fallbacks mean.
 */
using System;

namespace MELTAZA.ELNOREN.Tools
{
    /// <summary>
    /// The settings store's calls, as ApplicationSettings implements them.
    /// </summary>
    public interface IApplicationSettings
    {
        /// <summary>
        /// Each typed getter receives the value to fall back on as defaultValue; which cases use it
        /// is left to the implementation.
        /// </summary>
        bool GetUserSettingBool(string setting, bool defaultValue);
        long GetUserSettingLong(string setting, long defaultValue);
        int GetUserSettingInt(string setting, int defaultValue);
        float GetUserSettingFloat(string setting, float defaultValue);
        double GetUserSettingDouble(string setting, double defaultValue);
        Guid GetUserSettingGUID(string setting, Guid defaultValue);
        string GetUserSetting(string setting);
        string GetUserSetting(string setting, string defaultValue);
        bool SetUserSetting(string setting, int newValue);
        bool SetUserSetting(string setting, long newValue);
        bool SetUserSetting(string setting, float newValue);
        bool SetUserSetting(string setting, double newValue);
        bool SetUserSetting(string setting, bool newValue);
        bool SetUserSetting(string setting, string newValue);
        bool SetUserSetting(string setting, string newValue, bool writeSettingImmediately);
        string GetMachineSetting(string setting);
        string GetMachineSetting(string setting, string defaultValue);
        /// <summary>
        /// Only the machine scope declares an existence check for a single setting.
        /// </summary>
        bool MachineSettingExist(string setting);
        /// <summary>
        /// The machine-scope typed getters are spelled with a lowercase get and use Boolean where
        /// the user scope uses Bool, so implementers must match these names exactly.
        /// </summary>
        long getMachineSettingLong(string setting, long defaultValue);
        bool getMachineSettingBoolean(string setting, bool defaultValue);
        int getMachineSettingInt(string setting, int defaultValue);
        float getMachineSettingFloat(string setting, float defaultValue);
        double getMachineSettingDouble(string setting, double defaultValue);
        bool SetMachineSetting(string setting, int newValue);
        bool SetMachineSetting(string setting, long newValue);
        bool SetMachineSetting(string setting, float newValue);
        bool SetMachineSetting(string setting, double newValue);
        bool SetMachineSetting(string setting, bool newValue);
        void DeleteMachineSetting(string setting);
        void DeleteUserSetting(string setting);
        bool SetMachineSetting(string setting, string newValue);
        bool SetMachineSetting(string setting, string newValue, bool writeSettingImmediately);
        void ReadSettings();
        void ReadSettings(bool clearExistingSettings);
        void WriteSettings();
        bool ConfigFileExistAllUser();
        bool ConfigFileExistcurrentUser();
    }
}
