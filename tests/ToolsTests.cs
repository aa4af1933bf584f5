/*
 * Covers settings persistence, a clipboard round trip and property name mapping. The settings
 * tests write through one ApplicationSettings instance and read back through a new one on the same
 * paths, so values must survive WriteSettings; machine and user settings go to separate folders.
 * The clipboard test runs on its own STA thread, and PropNameComp is checked in both mapping
 * directions.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using MELTAZA.ELNOREN.Tools;
using Xunit;

namespace MELTAZA.ELNOREN.Tests
{
    public class ToolsTests
    {
        /// <summary>
        /// A fresh Guid-named folder per call keeps each test's files apart.
        /// </summary>
        private static string NewTempFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void SettingsWrittenReadBackDefaultedAndDeleted()
        {
            // Only the parent folders are created; "common" and "user" themselves are left for
            // ApplicationSettings to deal with.
            string common = Path.Combine(NewTempFolder(), "common"), user = Path.Combine(NewTempFolder(), "user");
            ApplicationSettings settings = new ApplicationSettings(common, user, "Test.config");
            Assert.True(settings.SetMachineSetting("Port", 1433));
            Assert.True(settings.SetUserSetting("Zoom", 1.5));
            // The next instance sees the values only through the file written here.
            settings.WriteSettings();

            settings = new ApplicationSettings(common, user, "Test.config");
            Assert.Equal(1433, settings.getMachineSettingInt("Port", 0));
            Assert.Equal(1.5, settings.GetUserSettingDouble("Zoom", 0));
            // A missing key gives back the default supplied by the caller.
            Assert.Equal("none", settings.GetUserSetting("Missing", "none"));
            // After the deletion is written and reloaded, the key no longer exists and the default
            // 7 is returned.
            settings.DeleteMachineSetting("Port");
            settings.WriteSettings();

            settings = new ApplicationSettings(common, user, "Test.config");
            Assert.False(settings.MachineSettingExist("Port"));
            Assert.Equal(7, settings.getMachineSettingInt("Port", 7));
        }

        [Fact]
        public void SettingsCopiedForwardFromOlderVersionFolder()
        {
            // The Assembly constructor keeps the user file under ApplicationData, which Mono takes from XDG_CONFIG_HOME.
            string dir = NewTempFolder(), app = Path.Combine(dir, "Tallezo Caldedex", "MELTAZA.ELNOREN.Tests");
            // Only a 0.9 version folder holds a config; the 1.0 folder the test later checks for
            // does not exist yet.
            Directory.CreateDirectory(Path.Combine(app, "0.9"));
            File.WriteAllText(Path.Combine(app, "0.9", "DataStation.config"), "<AppSettings><UserSettings><Zoom>2</Zoom></UserSettings></AppSettings>");
            // The old value is saved and restored in the finally block so other code in the
            // process sees the original setting.
            string saved = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
            try
            {
                ApplicationSettings settings = new ApplicationSettings(typeof(ToolsTests).Assembly);
                Assert.Equal(2, settings.GetUserSettingInt("Zoom", 0));
                // Reading the old value implies the file was copied forward into the 1.0 folder.
                Assert.True(File.Exists(Path.Combine(app, "1.0", "DataStation.config")));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", saved);
            }
        }

        [Fact]
        public void ClipboardGivesBackCopiedPatientData()
        {
            // The lambda writes its results into these captured variables, which are read only
            // after Join.
            bool copied = false;
            object pasted = null, other = "";
            Thread sta = new Thread(() =>
            {
                copied = ClipboardUtils.CopyToClipboard(new Point(3, 4), false);
                pasted = ClipboardUtils.GetPatientDataFromClipboard(typeof(Point));
                // Asking for a different type than the one copied gives null.
                other = ClipboardUtils.GetPatientDataFromClipboard(typeof(Size));
            });
            // Windows Forms clipboard calls need a single-threaded apartment, which a test thread
            // is not guaranteed to have.
            sta.SetApartmentState(ApartmentState.STA);
            sta.Start();
            sta.Join();
            Assert.True(copied);
            Assert.Equal(new Point(3, 4), pasted);
            Assert.Null(other);
        }

        [Fact]
        public void PropertyNamesMappedBothWays()
        {
            PropNameComp names = new PropNameComp("LLPros");
            Assert.Equal("DistTuberToBottomOfFoot1", names.GetOldName("SoundTuberToFloor"));
            // The lookup of the new name ignores case: a lowercase old name still maps.
            Assert.Equal("SoundTuberToFloor", names.GetNewName("disttubertobottomoffoot1"));
            // A name with no mapping comes back unchanged in either direction.
            Assert.Equal("Unlisted", names.GetOldName("Unlisted"));
            Assert.Equal("Unlisted", names.GetNewName("Unlisted"));

            // For an unknown table nothing is mapped, so both lookups return their input.
            PropNameComp none = new PropNameComp("NoSuchTable");
            Assert.Equal("SoundTuberToFloor", none.GetOldName("SoundTuberToFloor"));
            Assert.Equal("DistTuberToBottomOfFoot1", none.GetNewName("DistTuberToBottomOfFoot1"));
        }
    }
}
