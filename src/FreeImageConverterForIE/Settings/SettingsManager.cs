/*
 * Stores SettingsClass as XML in a folder under the current user's application-data directory.
 * ReadSettingsClass loads the file when it exists. Otherwise it returns a default instance after
 * writing it out, so the first read creates the file. WriteSettingsClass creates the folder if
 * needed and then writes the whole file. The enums below supply the values of SettingsClass's mode
 * fields.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace FreeImageConverterForIE
{
    public static class SettingsManager
    {
        public static string SettingsDirPath
        {
            get
            {
                return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
                    + Path.DirectorySeparatorChar + c_strSettingsFolderName;
            }
        }
        
        private static string SettingsFilePath
        {
            get
            {
                return SettingsDirPath + Path.DirectorySeparatorChar + c_strSettingsFileName;
            }
        }
        
        private const string c_strSettingsFileName = "settings.xml";
        private const string c_strSettingsFolderName = "WebImageConverter";
        
        public static SettingsClass ReadSettingsClass()
        {
            // Starts from defaults and is replaced only when a file is found.
            SettingsClass settingsClass = new SettingsClass();
            if (File.Exists(SettingsFilePath))
            {
                XmlSerializer deserializer = new XmlSerializer(typeof(SettingsClass));
                using (StreamReader streamReader = new StreamReader(SettingsFilePath))
                {
                    // A malformed file makes Deserialize throw, and nothing here catches it.
                    settingsClass = (SettingsClass)deserializer.Deserialize(streamReader);
                }
            }
            else
            {
                // Saving the defaults means the next read finds a file; a failed write propagates
                // to the caller.
                WriteSettingsClass(settingsClass);
            }
            return settingsClass;
        }

        public static void WriteSettingsClass(SettingsClass settings)
        {
            if (!Directory.Exists(SettingsDirPath))
            {
                Directory.CreateDirectory(SettingsDirPath);
            }
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(SettingsClass));
            // StreamWriter truncates any existing file, so the new XML fully replaces the old
            // content.
            using (StreamWriter streamWriter = new StreamWriter(SettingsFilePath))
            {
                xmlSerializer.Serialize(streamWriter, settings);
            }
        }
    }

    public enum ImageSettings
    {
        Simple,
        Advanced
    }

    public enum SiteSettings
    {
        AllSites,
        NoneSites
    }

    public enum SizeConvertEnum
    {
        BestFit,
        ExactSize
    }
}
