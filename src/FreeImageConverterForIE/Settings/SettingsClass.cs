/*
 * Holds the user's converter options as public fields with default values, and SettingsManager
 * writes and reads an instance as XML. The serializer builds the object with its parameterless
 * constructor, so any field absent from the file keeps the default shown here.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace FreeImageConverterForIE
{
    [Serializable]
    public class SettingsClass
    {
        public ImageSettings imageSettings;
        public SizeConvertEnum sizeConvertSettings;
        public SiteSettings siteSettings;
        
        public Size size = new Size(600, 800);
        public int quality = 80;
        public List<string> excludeList = new List<string>();
        public List<string> includeList = new List<string>();
        public bool restictBySize = true;        
        public int maxSizeKb = 100;
        public bool convertJpg = true;
        public bool convertBmp = true;
        public bool convertGif = true;
        public bool convertTiff = true;
        public bool convertPng = true;
        public bool alwaysAskBeforeConvert = true;
        public bool helpPromoteFIC = true;

        public bool firstStart = true;
        /// <summary>
        /// All three dates start as the day the instance is constructed, so a freshly created
        /// settings file records that day.
        /// </summary>
        public DateTime lastCheckForUpdate = DateTime.Today;
        public DateTime lastUpdateFormDisplay = DateTime.Today;
        public DateTime installDate = DateTime.Today;
    }
}
