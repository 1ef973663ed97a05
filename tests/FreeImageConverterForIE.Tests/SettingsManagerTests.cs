/*
 * Tests SettingsManager against a throwaway config root: the constructor points XDG_CONFIG_HOME at
 * a new temporary folder and Dispose restores the variable and deletes the folder. xUnit builds a
 * new instance for each test, so every test starts with no settings file. One test checks that the
 * first read writes defaults, and the other checks that a write creates the folder and that the
 * fields read back unchanged.
 */
using System;
using System.Drawing;
using System.IO;
using Xunit;

namespace FreeImageConverterForIE.Tests
{
    // One class, so that the tests that set XDG_CONFIG_HOME never run in parallel.
    public class SettingsManagerTests : IDisposable
    {
        /// <summary>
        /// May be null when the variable was unset, and Dispose then sets it back to null.
        /// </summary>
        private readonly string oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        /// <summary>
        /// Each test instance gets its own empty, uniquely named folder.
        /// </summary>
        private readonly DirectoryInfo appData = Directory.CreateTempSubdirectory();

        public SettingsManagerTests()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData.FullName);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfigHome);
            // The recursive delete also removes the WebImageConverter folder and the settings.xml
            // that the tests write.
            appData.Delete(true);
        }

        [Fact]
        public void LoadWritesDefaultsOnFirstStartThenReadsStoredValues()
        {
            SettingsClass settings = SettingsManager.ReadSettingsClass();

            Assert.Equal(new Size(600, 800), settings.size);
            Assert.Equal(80, settings.quality);
            Assert.Empty(settings.excludeList);
            Assert.True(settings.firstStart);
            Assert.True(File.Exists(Path.Combine(appData.FullName, "WebImageConverter", "settings.xml")));

            // Changing quality and firstStart away from their defaults shows that the next read
            // returns stored values.
            settings.quality = 40;
            settings.firstStart = false;
            SettingsManager.WriteSettingsClass(settings);

            SettingsClass loaded = SettingsManager.ReadSettingsClass();
            Assert.Equal(40, loaded.quality);
            Assert.False(loaded.firstStart);
        }

        [Fact]
        public void SaveCreatesSettingsFolderAndNextLoadReturnsSavedValues()
        {
            SettingsClass settings = new SettingsClass();
            settings.sizeConvertSettings = SizeConvertEnum.ExactSize;
            settings.size = new Size(1024, 768);
            settings.quality = 55;
            settings.excludeList.Add("a.com");
            settings.includeList.Add("b.com");
            settings.convertGif = false;
            settings.installDate = new DateTime(2012, 3, 4);

            SettingsManager.WriteSettingsClass(settings);

            // The temporary folder starts empty, so this proves that the write created the
            // WebImageConverter folder.
            Assert.True(File.Exists(Path.Combine(appData.FullName, "WebImageConverter", "settings.xml")));

            SettingsClass loaded = SettingsManager.ReadSettingsClass();
            Assert.Equal(SizeConvertEnum.ExactSize, loaded.sizeConvertSettings);
            Assert.Equal(new Size(1024, 768), loaded.size);
            Assert.Equal(55, loaded.quality);
            Assert.Equal(new[] { "a.com" }, loaded.excludeList);
            Assert.Equal(new[] { "b.com" }, loaded.includeList);
            Assert.False(loaded.convertGif);
            // Only the date part is set, so the stored value has a midnight time.
            Assert.Equal(new DateTime(2012, 3, 4), loaded.installDate);
        }
    }
}
