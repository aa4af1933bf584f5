using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Windows.Forms;
using System.Collections;
using MELTAZA.ELNOREN.Diagnostics;

namespace MELTAZA.ELNOREN.Tools
{
    /// <summary>
    /// Handles application settings for as much or little of an application as you'd like. It makes the settings
    /// always available when you construct it. The app settings are saved into a subdirectory of All Users or Current User
    /// directories (different platforms have different directory roots).
    /// </summary>
    public class ApplicationSettings : IApplicationSettings
    {
        #region Fields

        private const string importConfig = "DBUpdate.config";
        private const string legacyImportConfig = "DBImport.config";

        /// <summary>
        /// Section names double as DataTable names in both DataSets; GetSection maps each value to
        /// its table name, so renaming a member changes which XML element is read and written.
        /// </summary>
        private enum settingsSection
        {
            MachineSettings,
            UserSettings,
        }

        /// <summary>
        /// Empty until a constructor sets it; WriteSettings and ReadSettings use whatever path is
        /// stored here, so a parameterless instance has no file to read or write.
        /// </summary>
        private string allUserConfigFilePath;
        private string currentUserConfigFilePath;

        private DataSet allUserConfig;
        private DataSet currentUserConfig;

        #endregion

        #region Constructors

        /// <summary>
        /// This constructor should be used by Client Apps instead of using its
        /// own static assembly. Using its own assembly would make the DataStation.config
        /// settings file in Tallezo Caldedex\ClientAppExe\1.0.1.abcd but we want it in the installed
        /// directory. This is the reason why ClientAppExe  already exists in the
        /// DataStationManager directory of Application Data.
        /// </summary>
        /// <param name="assemblyName"></param>
        /// <param name="configFilename"></param>
        public ApplicationSettings(AssemblyName assemblyName, string configFilename)
            : this()
        {
            // Get the full common application directory path.
            DirectoryInfo allUsers = new DirectoryInfo(Application.CommonAppDataPath);

            // Get the full current-user application directory path.
            DirectoryInfo currentUser = new DirectoryInfo(Application.UserAppDataPath);

            // LoadApplicationSettings climbs two levels above each given folder before adding the
            // assembly name and a two-part version, so the files land beside Application's own
            // per-version folders rather than inside them.
            this.LoadApplicationSettings(assemblyName, configFilename, allUsers, currentUser);
        }

        /// <summary>
        /// Empty constructor. Initialises the paths
        /// </summary>
        public ApplicationSettings()
        {
            allUserConfigFilePath = string.Empty;
            currentUserConfigFilePath = string.Empty;
        }

        public ApplicationSettings(Assembly assembly)
            : this()
        {
            // Get the common application directory path with the specified assembly and path history.
            string commonAppPath = DefineAllUsersPath(assembly);

            // Get the current user application directory path with the specified assembly and path history.
            string userAppPath = DefineCurrentUserPath(assembly);

            // Get the full common application directory path.
            DirectoryInfo allUsers = new DirectoryInfo(commonAppPath);

            // Get the full current-user application directory path.
            DirectoryInfo currentUser = new DirectoryInfo(userAppPath);

            // The file name is fixed here; only the folder depends on the assembly, through its
            // name and major.minor version.
            this.LoadApplicationSettings(assembly.GetName(), "DataStation.config", allUsers, currentUser);
        }

        /// <summary>
        /// Constructor. Load the settings file named after the assembly
        /// </summary>
        /// <param name="assemblyName">Assembly name; its name plus ".config" is the settings file</param>
        public ApplicationSettings(AssemblyName assemblyName)
            : this(assemblyName, assemblyName.Name + ".config")
        { }

        public ApplicationSettings(string configFileName)
            : this()
        {
            // first we need to figure out which folders to work with
            allUserConfig = new DataSet("AppSettings");
            // Path.GetFullPath only normalises the folder; the file name is appended as given, so
            // a name holding separators reaches into subfolders.
            allUserConfigFilePath = Path.GetFullPath(Application.CommonAppDataPath) + Path.DirectorySeparatorChar + configFileName;
            currentUserConfig = new DataSet("AppSettings");
            currentUserConfigFilePath = Path.GetFullPath(Application.UserAppDataPath) + Path.DirectorySeparatorChar + configFileName;

            ReadConfigFiles(allUserConfigFilePath, currentUserConfigFilePath);
        }

        public ApplicationSettings(string commonAppDataPath, string userAppDataPath, string configFileName)
            : this()
        {
            // first we need to figure out which folders to work with
            allUserConfig = new DataSet("AppSettings");
            allUserConfigFilePath = commonAppDataPath + Path.DirectorySeparatorChar + configFileName;
            currentUserConfig = new DataSet("AppSettings");
            currentUserConfigFilePath = userAppDataPath + Path.DirectorySeparatorChar + configFileName;
            // Invariant locale keeps parsing and formatting independent of the user's regional
            // settings; only this constructor and the Load methods set it on the DataSets.
            allUserConfig.Locale = System.Globalization.CultureInfo.InvariantCulture;
            currentUserConfig.Locale = System.Globalization.CultureInfo.InvariantCulture;
            this.ReadConfigFiles(allUserConfigFilePath, currentUserConfigFilePath);
        }


        #endregion

        #region private methodes

        /// <summary>
        /// Returns a relative fragment; callers combine it under a special folder, giving for
        /// example "Tallezo Caldedex\MyApp".
        /// </summary>
        private static string TallezoCaldedexSettingsPath(string assemblyName)
        {
            string tallezoDataPath = Path.Combine("Tallezo Caldedex", assemblyName);
            return tallezoDataPath;
        }

        /// <summary>
        /// Reads all relevant config setting files (AllUsers an CurrentUser) and merges them into DataSets.
        /// </summary>
        /// <param name="allUserConfigFilePath">Path for all users.</param>
        /// <param name="currentUserConfigFilePath">Path for current user.</param>
        private void ReadConfigFiles(string allUserConfigFilePath, string currentUserConfigFilePath)
        {
            ReadAllUsersConfig(allUserConfigFilePath);
            ReadCurrentUserConfig(currentUserConfigFilePath);
        }

        /// <summary>
        /// Reads the specified config file and merges it into the <see cref="allUserConfig">AllUsers</see> DataSet.
        /// </summary>
        /// <param name="configFilePath">Specified config file.</param>
        private void ReadAllUsersConfig(string configFilePath)
        {
            try
            {
                // Reads from a copy so the original file is never held open by ReadXml; when the
                // path is empty or the file is absent the original path comes back and ReadXml
                // raises the not-found error caught below.
                String tempCfgFile = TempConfigFileCopy(configFilePath);
                // ReadXml merges into what the DataSet already holds, so callers that want a fresh
                // read must replace the DataSet first, as ReadSettings(true) does.
                allUserConfig.ReadXml(tempCfgFile, XmlReadMode.Auto);
                // Skipped if ReadXml throws, which leaves the temporary copy behind.
                File.Delete(tempCfgFile);
            }
            //seems like it wasn't such a big deal after all...
            catch (FileNotFoundException) { }
            catch (DirectoryNotFoundException) { /* intentionally left blank */ }
            catch (XmlException) { /* intentionally left blank */ }
            catch (Exception exc)
            {
                DiagnosticUtilities.WriteSDTSLog("Reading all users config", exc.Message);
            }
            return;
        }

        /// <summary>
        /// Makes a copy of the file given from it's given location and save it in the Internet cache folder
        /// </summary>
        /// <param name="configFilePath">file to be copied temporarily</param>
        /// <returns>full path for temporarily saved file</returns>
        private String TempConfigFileCopy(string configFilePath)
        {
            String retVal = configFilePath;
            if (!String.IsNullOrEmpty(configFilePath) && ConfigFileExist(configFilePath))
            {
                // The copy goes to the Internet cache folder under a new GUID name, for example
                // "3f2a…c1.config", so concurrent readers never collide.
                String tempFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.InternetCache);
                retVal = Path.Combine(tempFolderPath, Guid.NewGuid().ToString("N") + ".config");
                File.Copy(configFilePath, retVal, true);
            }
            return retVal;
        }

        /// <summary>
        /// Reads the specified config file and merges it into the <see cref="currentUserConfig">CurrentUser</see> DataSet.
        /// </summary>
        /// <param name="configFilePath">Specified config file.</param>
        private void ReadCurrentUserConfig(string configFilePath)
        {
            try
            {
                String tempCfgFile = TempConfigFileCopy(configFilePath);
                // Same temporary-copy read as for all users; a missing or malformed user file
                // leaves the user settings empty, and reads then fall back to machine settings.
                currentUserConfig.ReadXml(tempCfgFile, XmlReadMode.Auto);
                File.Delete(tempCfgFile);
            }
            //we need to keep on going, even if this fails
            catch (FileNotFoundException) { /* intentionally left blank */ }
            catch (DirectoryNotFoundException) { /* intentionally left blank */ }
            catch (IOException) { /* intentionally left blank */ }
            catch (XmlException) { /* intentionally left blank */ }
            //stupid... we don't know when generic exception can be thrown...
            catch (Exception exc)
            {
                DiagnosticUtilities.WriteSDTSLog("Reading current user config", exc.Message);
            }
        }

        private static string DefineAllUsersPath(Assembly assembly)
        {
            return DefinePath(assembly, Environment.SpecialFolder.CommonApplicationData);
        }

        private static string DefineCurrentUserPath(Assembly assembly)
        {
            return DefinePath(assembly, Environment.SpecialFolder.ApplicationData);
        }

        private static string DefinePath(Assembly assembly, Environment.SpecialFolder specFolder)
        {
            string settingsFolderName = TallezoCaldedexSettingsPath(assembly.GetName().Name);
            string assemblyVersion = assembly.GetName().Version.ToString(2);
            string directory = Environment.GetFolderPath(specFolder);
            directory = Path.Combine(directory, settingsFolderName);
            directory = Path.Combine(directory, assemblyVersion);
            return directory;
        }

        /// <summary>
        /// Updates the DirectoryInfo object for all user config, p.ex. from "XX" to "YY".
        /// </summary>
        /// <param name="allUserDI">Objekt that should be updated.</param>
        /// <returns>Updated object.</returns>
        private DirectoryInfo AllUsersDirInf(DirectoryInfo allUserDI)
        {
            if (allUserDI != null)
            {
                allUserDI = allUserDI.Parent;
                if (allUserDI != null)
                {
                    allUserDI = allUserDI.Parent;
                }
            }

            //Return the updated object
            return allUserDI;
        }

        /// <summary>
        /// Updates the DirectoryInfo object for current user config, p.ex. from "XX" to "YY".
        /// </summary>
        /// <param name="currentUserDI">Objekt that should be updated.</param>
        /// <returns>Updated object.</returns>
        private DirectoryInfo CurrentUserDirInf(DirectoryInfo currentUserDI)
        {
            if (currentUserDI != null)
            {
                currentUserDI = currentUserDI.Parent;
                if (currentUserDI != null)
                {
                    currentUserDI = currentUserDI.Parent;
                }
            }

            return currentUserDI;
        }

        /// <summary>
        /// Determines the all user application settings file with the given assembly name and creates an empty
        /// settings set for it. It starts from the common application directory <c>root</c>\CommonAppData
        /// and then appends <c>assemblyName.Name</c> (the name of the application for which we're loading settings).
        /// Then, it appends the version of the application and <c>configFilename</c> (a file generally of
        /// whatever <c>AssemblyName.Name</c> is + <c>.Config</c>. Finally, it returns the path of that file.<br/>
        /// For clarification, the file is found in:<br/>
        /// COMMONAPPDATADIR\AssemblyName.Name\\[Assembly.Version]\<configFileName><br/>
        /// For example: C:\\Program Files\Tallezo Caldedex\TypeP\1.0.1.2785\DataStation.Config<br/>
        /// <remarks>See class summary for information on how current versions of Windows have different root paths for each value we're looking for.</remarks>
        /// </summary>
        /// <param name="assemblyName">Assembly name (i.e. Type P Pediatric Socket Machining System)</param>
        /// <param name="allUserDI">Complete DirectoryInfo of c:\program files</param>
        /// <param name="configFilename">Configuration filename (i.e. DataStation.Config)</param>
        private string LoadAllUsersAppSettings(AssemblyName assemblyName, DirectoryInfo allUserDI, string configFilename)
        {
            // Replaces any previously loaded machine settings; the file itself is read later by
            // LoadApplicationSettings.
            allUserConfig = new DataSet("AppSettings");
            allUserConfig.Locale = CultureInfo.InvariantCulture;
            string xmlPath = string.Empty;
            string importPath = string.Empty;


            // If the climb fails the returned path stays empty, and then reads find no file and
            // writes use an empty path.
            allUserDI = AllUsersDirInf(allUserDI);

            if (allUserDI != null)
            {
                xmlPath = Path.Combine(allUserDI.FullName, assemblyName.Name);
                // Version folder is major.minor, for example "2.1", matching the folder names that
                // CheckForPreviousConfigs parses.
                xmlPath = Path.Combine(xmlPath, assemblyName.Version.ToString(2));

                importPath = Path.Combine(xmlPath, ApplicationSettings.importConfig);

                xmlPath = Path.Combine(xmlPath, configFilename);

                // Copying must happen before the file is read, so a first run of a new version
                // starts from the newest earlier settings.
                this.CopyOldConfigToNewConfigFolder(xmlPath, assemblyName, configFilename, allUserDI);
                // The import config is tried first by its current name.
                this.CopyOldConfigToNewConfigFolder(importPath, assemblyName, ApplicationSettings.importConfig, allUserDI);
                // The legacy name is searched in older folders but copied to the current import
                // path, so an old DBImport.config becomes DBUpdate.config; this runs only if the
                // previous step found nothing.
                this.CopyOldConfigToNewConfigFolder(importPath, assemblyName, ApplicationSettings.legacyImportConfig, allUserDI);
            }

            return xmlPath;
        }

        /// <summary>
        /// Load the current user application setting file with the given assemny name and merge these settings with fox all users.
        /// For clarification, the file is found in:<br/>
        /// USERAPPDATADIR\AssemblyName.Name\\[Assembly.Version]\<configFilename><br/>
        /// For example: C:\Documents and Settings\&lt;loginname&gt;\Application Data\Tallezo Caldedex\TypeP\1.0.1.2785\DataStation.Config<br/>
        /// <remarks>See class summary for information on how current versions of Windows have different root paths for each value we're looking for.</remarks>
        /// </summary>
        /// <param name="assemblyName">Assembly name (i.e. Type P Pediatric Socket Machining System)</param>
        /// <param name="currentUserDI">Complete DirectoryInfo of c:\program files</param>
        /// <param name="configFilename">Configuration filename (i.e. DataStation.Config)</param>
        private string LoadCurrentUserAppSettings(AssemblyName assemblyName, DirectoryInfo currentUserDI, string configFilename)
        {
            currentUserConfig = new DataSet("AppSettings");
            currentUserConfig.Locale = CultureInfo.InvariantCulture;
            string xmlPath = string.Empty;

            // A null result leaves the user path empty, and the user DataSet then stays empty.
            currentUserDI = CurrentUserDirInf(currentUserDI);

            if (currentUserDI != null)
            {
                xmlPath = Path.Combine(currentUserDI.FullName, assemblyName.Name);
                xmlPath = Path.Combine(xmlPath, assemblyName.Version.ToString(2));
                xmlPath = Path.Combine(xmlPath, configFilename);

                this.CopyOldConfigToNewConfigFolder(xmlPath, assemblyName, configFilename, currentUserDI);
            }

            return xmlPath;
        }

        private void CopyOldConfigToNewConfigFolder(string configFilePath, AssemblyName assemblyName, string configFilename, DirectoryInfo dirInf)
        {
            // Existing files are never overwritten; older folders are only searched when the
            // target is missing.
            if (!String.IsNullOrEmpty(configFilePath) && !this.ConfigFileExist(configFilePath))
            {
                // if the desired setting was not already in the path, let's look for it in older version directories
                CheckForPreviousConfigs(dirInf.FullName, assemblyName, configFilename, configFilePath);
            }
        }


        /// <summary>
        /// Loads all user and current user application values.
        /// </summary>
        private void LoadApplicationSettings(AssemblyName assemblyName, string configFilename, DirectoryInfo allUserDI, DirectoryInfo currentUserDI)
        {
            // Order matters: both paths and any copies from older versions must be in place before
            // the reads below.
            allUserConfigFilePath = this.LoadAllUsersAppSettings(assemblyName, allUserDI, configFilename);
            currentUserConfigFilePath = LoadCurrentUserAppSettings(assemblyName, currentUserDI, configFilename);

            this.ReadAllUsersConfig(allUserConfigFilePath);
            this.ReadCurrentUserConfig(currentUserConfigFilePath);

        }


        #endregion


        #region Interface Functions

        #region Reading functions

        public bool GetUserSettingBool(string setting, bool defaultValue)
        {
            try
            {
                // The default is formatted invariantly so that a missing setting round-trips
                // through ToBoolean; a stored value that is not "True" or "False" also yields the
                // default through the FormatException.
                return System.Convert.ToBoolean(this.GetUserSetting(setting, defaultValue.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                // this happens if no entry is found in the config file
                return defaultValue;
            }
        }

        public long GetUserSettingLong(string setting, long defaultValue)
        {
            try
            {
                // An out-of-range number raises OverflowException, which is not caught here and
                // reaches the caller.
                return System.Convert.ToInt64(this.GetUserSetting(setting, defaultValue.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                // this happens if no entry is found in the config file
                return defaultValue;
            }
        }

        public int GetUserSettingInt(string setting, int defaultValue)
        {
            try
            {
                return System.Convert.ToInt32(this.GetUserSetting(setting, defaultValue.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                // this happens if no entry is found in the config file
                return defaultValue;
            }
        }

        public float GetUserSettingFloat(string setting, float defaultValue)
        {
            try
            {
                return Convert.ToSingle(this.GetUserSetting(setting, defaultValue.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                // this happens if no entry is found in the config file
                return defaultValue;
            }
        }

        public double GetUserSettingDouble(string setting, double defaultValue)
        {
            try
            {
                return System.Convert.ToDouble(this.GetUserSetting(setting, defaultValue.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                // this happens if no entry is found in the config file
                return defaultValue;
            }
        }

        public Guid GetUserSettingGUID(string setting, Guid defaultValue)
        {
            try
            {
                // GUID settings use the default's "D" text form; text that does not parse falls
                // back to the default.
                return new Guid(this.GetUserSetting(setting, defaultValue.ToString()));
            }
            catch (FormatException)
            {
                // this happens if no entry is found in the config file
                return defaultValue;
            }
        }

        public string GetUserSetting(string setting)
        {
            // An empty default means a missing setting yields "", which GetSetting cannot tell
            // apart from an empty stored value.
            return GetUserSetting(setting, "");
        }

        public string GetUserSetting(string setting, string defaultValue)
        {
            try
            {
                // GetSetting does not itself raise FormatException.
                return this.GetSetting(setting, defaultValue, settingsSection.UserSettings);
            }
            catch (FormatException)
            {
                // this happens if no entry is found in the config file
                return defaultValue;
            }
        }

        /// <summary>
        /// Stores the specific application settings in the current-user application setting file.
        /// </summary>
        /// <param name="setting">A string of the setting to store.</param>
        /// <param name="newValue">A string of the value to store.</param>
        /// <returns>true if stored properly, otheriwise false.</returns>
        public bool SetUserSetting(string setting, int newValue)
        {
            return SetUserSetting(setting, newValue.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Stores the specific application settings in the current-user application setting file.
        /// </summary>
        /// <param name="setting">A string of the setting to store.</param>
        /// <param name="newValue">A string of the value to store.</param>
        /// <returns>true if stored properly, otheriwise false.</returns>
        public bool SetUserSetting(string setting, long newValue)
        {
            return SetUserSetting(setting, newValue.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Stores the specific application settings in the current-user application setting file.
        /// </summary>
        /// <param name="setting">A string of the setting to store.</param>
        /// <param name="newValue">A string of the value to store.</param>
        /// <returns>true if stored properly, otheriwise false.</returns>
        public bool SetUserSetting(string setting, float newValue)
        {
            return SetUserSetting(setting, newValue.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Stores the specific application settings in the current-user application setting file.
        /// </summary>
        /// <param name="setting">A string of the setting to store.</param>
        /// <param name="newValue">A string of the value to store.</param>
        /// <returns>true if stored properly, otheriwise false.</returns>
        public bool SetUserSetting(string setting, double newValue)
        {
            return SetUserSetting(setting, newValue.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Stores the specific application settings in the current-user application setting file.
        /// </summary>
        /// <param name="setting">A string of the setting to store.</param>
        /// <param name="newValue">A string of the value to store.</param>
        /// <returns>true if stored properly, otheriwise false.</returns>
        public bool SetUserSetting(string setting, bool newValue)
        {
            return SetUserSetting(setting, newValue.ToString(CultureInfo.InvariantCulture));
        }
        #endregion

        /// <summary>
        /// Stores the specific application settings in the current-user application setting file.
        /// </summary>
        /// <param name="setting">A string of the setting to store.</param>
        /// <param name="newValue">A string of the value to store.</param>
        /// <returns>true if stored properly, otheriwise false.</returns>
        public bool SetUserSetting(string setting, string newValue)
        {
            return this.SetSetting(setting, newValue, settingsSection.UserSettings, false);
        }

        /// <summary>
        /// Stores the specific application settings in the current-user application setting file.
        /// </summary>
        /// <param name="setting">A string of the setting to store.</param>
        /// <param name="newValue">A string of the value to store.</param>
        /// <param name="writeSettingImmediately">Write setting imidiately to config file.</param>
        /// <returns>true if stored properly, otheriwise false.</returns>
        public bool SetUserSetting(string setting, string newValue, bool writeSettingImmediately)
        {
            return this.SetSetting(setting, newValue, settingsSection.UserSettings, writeSettingImmediately);
        }

        /// <summary>
        /// Reads the specific application settings in the all-user application setting file.
        /// </summary>
        /// <param name="setting">A string of the setting to read.</param>
        /// <returns>Value of the setting.</returns>
        public string GetMachineSetting(string setting)
        {
            return GetMachineSetting(setting, "");
        }

        /// <summary>
        /// Reads the specific application settings in the all-user application setting file.
        /// </summary>
        /// <param name="setting">A string of the setting to read.</param>
        /// <param name="defaultValue">A string default-value of the setting.</param>
        /// <returns>Value of the setting. defaultValue if not exist.</returns>
        public string GetMachineSetting(string setting, string defaultValue)
        {
            // Machine reads still look at the user DataSet first, so a user-file MachineSettings
            // table overrides the all-users one.
            return this.GetSetting(setting, defaultValue, settingsSection.MachineSettings);
        }

        /// <summary>
        /// Checks whether the specific machine setting is present in the application setting files.
        /// </summary>
        /// <param name="setting">A string of the setting to read.</param>
        /// <returns>True if the setting exists.</returns>
        public bool MachineSettingExist(string setting)
        {
            return this.SettingExist(setting, settingsSection.MachineSettings);
        }

        /// <summary>
        /// Reads the specific application settings in the all-user application setting file.
        /// </summary>
        /// <param name="setting">A string of the setting to read.</param>
        /// <param name="defaultValue">A long default-value of the setting.</param>
        /// <returns>Value of the setting. defaultValue if not exist.</returns>
        public long getMachineSettingLong(string setting, long defaultValue)
        {
            try
            {
                return System.Convert.ToInt64(this.GetMachineSetting(setting, defaultValue.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                // this happens if no entry is found in the config file
                return defaultValue;
            }
        }

        /// <summary>
        /// Reads the specific application settings in the all-user application setting file.
        /// </summary>
        /// <param name="setting">A string of the setting to read.</param>
        /// <param name="defaultValue">A boolean default-value of the setting.</param>
        /// <returns>Value of the setting. defaultValue if not exist.</returns>
        public bool getMachineSettingBoolean(string setting, bool defaultValue)
        {
            try
            {
                return System.Convert.ToBoolean(this.GetMachineSetting(setting, defaultValue.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                // this happens if no entry is found in the config file
                return defaultValue;
            }
        }

        /// <summary>
        /// Reads the specific application settings in the all-user application setting file.
        /// </summary>
        /// <param name="setting">A string of the setting to read.</param>
        /// <param name="defaultValue">A integer default-value of the setting.</param>
        /// <returns>Value of the setting. defaultValue if not exist.</returns>
        public int getMachineSettingInt(string setting, int defaultValue)
        {
            try
            {
                return System.Convert.ToInt32(this.GetMachineSetting(setting, defaultValue.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                // this happens if no entry is found in the config file
                return defaultValue;
            }
        }

        /// <summary>
        /// Reads the specific application settings in the all-user application setting file.
        /// </summary>
        /// <param name="setting">A string of the setting to read.</param>
        /// <param name="defaultValue">A float default-value of the setting.</param>
        /// <returns>Value of the setting. defaultValue if not exist.</returns>
        public float getMachineSettingFloat(string setting, float defaultValue)
        {
            try
            {
                return System.Convert.ToSingle(this.GetMachineSetting(setting, defaultValue.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                // this happens if no entry is found in the config file
                return defaultValue;
            }

        }

        /// <summary>
        /// Reads the specific application settings in the all-user application setting file.
        /// </summary>
        /// <param name="setting">A string of the setting to read.</param>
        /// <param name="defaultValue">A double default-value of the setting.</param>
        /// <returns>Value of the setting. defaultValue if not exist.</returns>
        public double getMachineSettingDouble(string setting, double defaultValue)
        {
            try
            {
                return System.Convert.ToDouble(this.GetMachineSetting(setting, defaultValue.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                // this happens if no entry is found in the config file
                return defaultValue;
            }
        }

        /// <summary>
        /// Stores the specific application settings in the all-user application setting file.
        /// </summary>
        /// <param name="setting">A string of the setting to store.</param>
        /// <param name="newValue">A string of the value to store.</param>
        /// <returns>true if stored properly, otheriwise false.</returns>
        public bool SetMachineSetting(string setting, int newValue)
        {

            return this.SetMachineSetting(setting, newValue.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Stores the specific application settings in the all-user application setting file.
        /// </summary>
        /// <param name="setting">A string of the setting to store.</param>
        /// <param name="newValue">A string of the value to store.</param>
        /// <returns>true if stored properly, otheriwise false.</returns>
        public bool SetMachineSetting(string setting, long newValue)
        {
            return this.SetMachineSetting(setting, newValue.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Stores the specific application settings in the all-user application setting file.
        /// </summary>
        /// <param name="setting">A string of the setting to store.</param>
        /// <param name="newValue">A string of the value to store.</param>
        /// <returns>true if stored properly, otheriwise false.</returns>
        public bool SetMachineSetting(string setting, float newValue)
        {
            return this.SetMachineSetting(setting, newValue.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Stores the specific application settings in the all-user application setting file.
        /// </summary>
        /// <param name="setting">A string of the setting to store.</param>
        /// <param name="newValue">A string of the value to store.</param>
        /// <returns>true if stored properly, otheriwise false.</returns>
        public bool SetMachineSetting(string setting, double newValue)
        {
            return this.SetMachineSetting(setting, newValue.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Stores the specific application settings in the all-user application setting file.
        /// </summary>
        /// <param name="setting">A string of the setting to store.</param>
        /// <param name="newValue">A string of the value to store.</param>
        /// <returns>true if stored properly, otheriwise false.</returns>
        public bool SetMachineSetting(string setting, bool newValue)
        {
            return this.SetMachineSetting(setting, newValue.ToString(CultureInfo.InvariantCulture));
        }

        public void DeleteMachineSetting(string setting)
        {
            this.DeleteSetting(setting, settingsSection.MachineSettings);
        }

        public void DeleteUserSetting(string setting)
        {
            this.DeleteSetting(setting, settingsSection.UserSettings);
        }

        /// <summary>
        /// Stores the specific application settings in the all-user application setting file.
        /// </summary>
        /// <param name="setting">A string of the setting to store.</param>
        /// <param name="newValue">A string of the value to store.</param>
        /// <returns>true if stored properly, otheriwise false.</returns>
        public bool SetMachineSetting(string setting, string newValue)
        {
            return this.SetSetting(setting, newValue, settingsSection.MachineSettings, false);
        }

        /// <summary>
        /// Stores the specific application settings in the all-user application setting file.
        /// </summary>
        /// <param name="setting">A string of the setting to store.</param>
        /// <param name="newValue">A string of the value to store.</param>
        /// <param name="writeSettingImmediately">Write setting imidiately to config file.</param>
        /// <returns>true if stored properly, otheriwise false.</returns>
        public bool SetMachineSetting(string setting, string newValue, bool writeSettingImmediately)
        {
            return this.SetSetting(setting, newValue, settingsSection.MachineSettings, writeSettingImmediately);
        }

        /// <summary>
        /// Reads the application settings from all user and current user application setting files.
        /// </summary>
        public void ReadSettings()
        {
            ReadSettings(true);
        }

        /// <summary>
        /// Reads the application settings from all users and current users config file.
        /// </summary>
        /// <param name="clearExistingSettings">bool</param>
        public void ReadSettings(bool clearExistingSettings)
        {
            // With clearExistingSettings false, the file contents are merged into the current
            // in-memory values, and unsaved changes in columns present in the file are
            // overwritten.
            if (clearExistingSettings || allUserConfig == null)
            {
                allUserConfig = new DataSet("AppSettings");
            }

            if (clearExistingSettings || currentUserConfig == null)
            {
                currentUserConfig = new DataSet("AppSettings");
            }

            // The paths are reused as set at construction; a default-constructed instance reads
            // nothing.
            ReadAllUsersConfig(allUserConfigFilePath);
            ReadCurrentUserConfig(currentUserConfigFilePath);

        }

        /// <summary>
        /// Ensures that the config file is writeable by removing ReadOnly flag from the attrubutes.
        /// </summary>
        /// <param name="path">Config file to be writeable.</param>
        private void EnsureFileWritable(string path)
        {
            // Only ReadOnly is cleared; other attributes are left as they are.
            if (this.ConfigFileExist(path))
            {
                FileAttributes attrs = File.GetAttributes(path);

                // this will mask out the read-only attribute from the complete attributes.
                //add more as needed... (See: http://msdn2.microsoft.com/en-us/library/system.io.fileattributes.aspx )
                if ((attrs & FileAttributes.ReadOnly) != 0)
                {
                    // remove the read only attribute.
                    attrs ^= FileAttributes.ReadOnly;

                    // write the attributes
                    File.SetAttributes(path, attrs);
                }
            }
            else if(!Directory.Exists(Path.GetDirectoryName(path)))
                Directory.CreateDirectory(Path.GetDirectoryName(path));
        }

        /// <summary>
        /// Writes the application-settings.
        /// </summary>
        public void WriteSettings()
        {
            try
            {
                EnsureFileWritable(allUserConfigFilePath);
                // The schema is left out, so column types come back as strings on the next read.
                allUserConfig.WriteXml(allUserConfigFilePath, XmlWriteMode.IgnoreSchema);
                // Only the all-users file gets its access rights widened, so other users of the
                // machine can write it.
                DiagnosticUtilities.SetAllUserAccessRights(allUserConfigFilePath);
            }
            //the request failed because an IO error occurred
            //if this was potentially an issue someplace else, I'd definitely want to deal with it, whether
            //by prompting the user or rethrowing the IO exception, but in this case I don't want to bomb
            //all clients out of the water because of problems writing to a configuration file.
            catch (IOException exc)
            {
                // IOException and UnauthorizedAccessException, for example from a protected
                // folder, are logged so the current-user file is still written.
                DiagnosticUtilities.WriteSDTSLog("WriteSettings", exc.Message);
            }
            catch (UnauthorizedAccessException exc)
            {
                DiagnosticUtilities.WriteSDTSLog("WriteSettings", exc.Message);
            }

            try
            {
                // Runs even if the all-users write failed, because each file is handled in its own
                // try.
                EnsureFileWritable(currentUserConfigFilePath);
                currentUserConfig.WriteXml(currentUserConfigFilePath, XmlWriteMode.IgnoreSchema);
            }

            catch (IOException exc)
            {
                DiagnosticUtilities.WriteSDTSLog("WriteSettings", exc.Message);
            }
        }

        /// <summary>
        /// Determines whether there is an all user config file.
        /// </summary>
        /// <returns>True if all user config file exist</returns>
        public bool ConfigFileExistAllUser()
        {
            return ConfigFileExist(allUserConfigFilePath);
        }

        /// <summary>
        /// Determines whether there is a current user config file.
        /// </summary>
        /// <returns>True if current user config file exist</returns>
        public bool ConfigFileExistcurrentUser()
        {
            return ConfigFileExist(currentUserConfigFilePath);
        }
        #endregion

        #region Private functions
        /// <summary>
        /// A column counts as present even when the table has no rows or the value is empty.
        /// </summary>
        private bool SettingExist(string setting, settingsSection section)
        {
            bool retVal = false;

            string tableName = GetSection(section);
            // Checks the user DataSet first, then all users, in the same order GetSetting reads
            // them.
            foreach (DataSet dataSet in new DataSet[] { currentUserConfig, allUserConfig })
            {
                if (dataSet.Tables.Contains(tableName) && dataSet.Tables[tableName].Columns.Contains(setting))
                {
                    retVal = true;
                }
            }
            return retVal;
        }


        /// <summary>
        /// Attempts to read the setting from current-user application setting config file first and if not, tries all user config file. If none exist then it
        /// returns the default-value.
        /// </summary>
        /// <param name="setting">Setting we are looking for.</param>
        /// <param name="defaultValue">Default-value.</param>
        /// <param name="section">Application setting section.</param>
        /// <returns>Value of req. setting in a string format.</returns>
        private string GetSetting(string setting, string defaultValue, settingsSection section)
        {
            string retVal = "";
            string tableName = GetSection(section);

            // The user DataSet takes precedence; the first table with the column and a readable
            // first row wins.
            foreach (DataSet dataSet in new DataSet[] { currentUserConfig, allUserConfig })
            {
                if (dataSet.Tables.Contains(tableName) && dataSet.Tables[tableName].Columns.Contains(setting))
                {
                    try
                    {
                        // Only the first row is used; with no rows the indexer throws, and the
                        // loop moves on to the next DataSet.
                        retVal = dataSet.Tables[tableName].Rows[0][setting].ToString();
                    }
                    catch
                    {
                        continue;
                    }

                    break;
                }
            }

            // "{}" stands for an explicit empty value that overrides the default; a plain empty
            // string, including a DBNull cell, means "use the default".
            if (retVal == "{}")
                retVal = "";
            else if (retVal == "")
                retVal = defaultValue;

            return retVal;
        }

        /// <summary>
        /// Returns a Payload section name for app setting:<br/>
        /// <list type="bullet">
        /// <item><description>Section.UserSettings -> "UserSettings"</description></item>
        /// <item><description>Section.MachineSettings -> "MachineSettings"</description></item>
        /// </list>
        /// </summary>
        /// <param name="section">Application setting section.</param>
        /// <returns>Section name as string.</returns>
        private string GetSection(settingsSection section)
        {
            switch (section)
            {
                case settingsSection.MachineSettings:
                    return "MachineSettings";
                case settingsSection.UserSettings:
                    return "UserSettings";
            }
            // Reached only for a value outside the enum; an empty table name then matches no
            // table.
            return string.Empty;
        }

        private void DeleteSetting(string setting, settingsSection section)
        {
            DataSet appSettings = GetConfig(section);
            if (appSettings != null)
            {
                string tableName = GetSection(section);
                // GetConfig adds the table when it is missing, so the indexer cannot fail here;
                // removing a column drops the setting for every row and stays in memory until
                // WriteSettings.
                if (appSettings.Tables[tableName].Columns.Contains(setting))
                {
                    appSettings.Tables[tableName].Columns.Remove(setting);
                }
            }
        }


        private DataSet GetConfig(settingsSection section)
        {
            string tableName = GetSection(section);
            DataSet appSettings = null;

            switch (section)
            {
                case settingsSection.MachineSettings:
                    appSettings = allUserConfig;
                    break;
                case settingsSection.UserSettings:
                    appSettings = currentUserConfig;
                    break;
            }
            // Creates an empty section table so that callers can index it without a null check.
            if (appSettings != null && !appSettings.Tables.Contains(tableName))
            {
                appSettings.Tables.Add(tableName);
            }
            return appSettings;
        }


        private bool SetSetting(string setting, string newValue, settingsSection section, bool writeSettingImmediately)
        {
            string tableName = GetSection(section);
            DataSet appSettings = new DataSet();

            switch (section)
            {
                case settingsSection.MachineSettings:
                    appSettings = allUserConfig;
                    break;
                case settingsSection.UserSettings:
                    appSettings = currentUserConfig;
                    break;
                default:
                    return false;
            }

            // A section read from XML without a schema may already exist with its own columns; a
            // new one starts empty.
            if (!appSettings.Tables.Contains(tableName))
            {
                appSettings.Tables.Add(tableName);
            }

            try
            {
                if (!appSettings.Tables[tableName].Columns.Contains(setting))
                {
                    // New columns are string-typed, matching how all values are read back through
                    // ToString.
                    appSettings.Tables[tableName].Columns.Add(setting, typeof(string));
                }
                // Settings live in one row; a new row gets only this column's value and leaves the
                // others null.
                if (appSettings.Tables[tableName].Rows.Count == 0)
                {
                    DataRow newRow = appSettings.Tables[tableName].NewRow();
                    newRow[setting] = newValue;
                    appSettings.Tables[tableName].Rows.Add(newRow);
                }
                else
                {
                    appSettings.Tables[tableName].Rows[0][setting] = newValue;
                }
            }
            catch (ArgumentException)
            {
                MessageBox.Show("The element \"" + setting + "\" isn't specified in " + tableName + ". It should be added to the Project File Settings.xsd.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Writes both files, not only the section just changed.
            if (writeSettingImmediately)
                this.WriteSettings();

            return true;
        }

        /// <summary>
        /// Checks to see if there is a config file with the desired name in a subdirectory of the desired folder.
        /// If so, copies it to the desired application path.
        /// </summary>
        /// <param name="rootPath"></param>
        /// <param name="assemblyName"></param>
        /// <param name="targetConfigFilename">desired file name, i.e. DataStation.config</param>
        /// <param name="targetConfigPath">desired complete file path, i.e. c:\Program Files\Tallezo Caldedex\Type P\1.0.3927.29851\DataStation.Config</param>
        private void CheckForPreviousConfigs(string rootPath, AssemblyName assemblyName, string targetConfigFilename, string targetConfigPath)
        {
            string searchPath = System.IO.Path.Combine(rootPath, assemblyName.Name);
            System.Version assemblyVersion = assemblyName.Version;
            // Looks in Root\AssemblyName, the same layout the Load methods build.
            DirectoryInfo searchDIRInf = new DirectoryInfo(System.IO.Path.Combine(rootPath, assemblyName.Name));

            //make sure that this path exists, otherwise we'll get an exception trying to get subdirectories
            if (searchDIRInf.Exists)
            {
                DirectoryInfo[] versionalSubs = searchDIRInf.GetDirectories();
                SortedList versionalSorted = new SortedList();

                //trim to only those subdirectories that are version numbered
                foreach (DirectoryInfo info in versionalSubs)
                {
                    System.Version v = null;

                    try
                    {
                        // Folder names that do not parse as a Version, for example "logs", are
                        // skipped.
                        v = new System.Version(info.Name);
                    }
                    catch (Exception) { /* intentionally blank */}

                    // Only versions up to and including the running one are kept, so settings are
                    // never taken from a newer install.
                    if (v != null && (assemblyVersion.CompareTo(v) >= 0))
                    {
                        // Two folders that parse to an equal Version would make SortedList.Add
                        // throw, and that exception is not caught here.
                        versionalSorted.Add(v, v);
                    }
                }

                if (versionalSorted.Count > 0)
                {
                    IList sortedKeyList = versionalSorted.GetValueList();

                    // Walks from the highest version down, so the newest earlier config is copied.
                    for (int loopCounter = sortedKeyList.Count - 1; loopCounter >= 0; loopCounter--)
                    {
                        // The folder is rebuilt from major.minor, so a folder such as "1.2.3" is
                        // probed as "1.2".
                        string searchPathCandidate = ((System.Version)sortedKeyList[loopCounter]).ToString(2);
                        searchPathCandidate = System.IO.Path.Combine(searchPath, searchPathCandidate);
                        searchPathCandidate = System.IO.Path.Combine(searchPathCandidate, targetConfigFilename);

                        if (this.ConfigFileExist(searchPathCandidate))
                        {
                            try
                            {
                                //copy it into the new directory
                                if(!Directory.Exists(Path.GetDirectoryName(targetConfigPath)))
                                    Directory.CreateDirectory(Path.GetDirectoryName(targetConfigPath));

                                // No overwrite: if the target appeared meanwhile, the copy throws,
                                // and the break below still stops the search.
                                System.IO.File.Copy(searchPathCandidate, targetConfigPath, false);
                                string sMessage = "Config file copied from " + searchPathCandidate + " to " + targetConfigPath + ": " + System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString();
                                StreamWriter stream = System.IO.File.AppendText(targetConfigPath);
                                stream.WriteLine();
                                stream.WriteLine();
                                // An XML comment appended after the root element; ReadXml accepts
                                // trailing comments, so the file stays loadable.
                                stream.WriteLine("<!-- " + sMessage + " -->");
                                stream.Flush();
                                stream.Close();
                                Console.WriteLine(sMessage);
                            }
                            catch (Exception) { /* intentionally blank */}
                            // Stops after the first existing candidate, whether or not the copy
                            // worked.
                            break;
                        }
                    }
                }
            }
        }

        private bool ConfigFileExist(string fullFilePath)
        {
            bool retVal = false;
            // An empty or null path counts as missing and is not passed to File.Exists.
            if (!String.IsNullOrEmpty(fullFilePath))
            {
                retVal = File.Exists(fullFilePath);
            }
            return retVal;
        }

        #endregion

        #region Platform-specific Variants

        #region Properties

        public string AllUserConfigFilePath
        {
            get
            {
                return allUserConfigFilePath;
            }
        }

        public string CurrentUserConfigFilePath
        {
            get
            {
                return currentUserConfigFilePath;
            }
        }

        public string PathCurrentUser
        {
            get
            {
                if (!String.IsNullOrEmpty(currentUserConfigFilePath))
                {
                    // The folder part of the path; empty when the path was never set.
                    return Path.GetDirectoryName(currentUserConfigFilePath);
                }
                return string.Empty;
            }
        }

        public string PathAllUsers
        {
            get
            {
                if (!String.IsNullOrEmpty(allUserConfigFilePath))
                {
                    return Path.GetDirectoryName(allUserConfigFilePath);
                }
                return string.Empty;
            }
        }
        #endregion
        #endregion
    }
}
