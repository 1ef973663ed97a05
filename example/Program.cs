/*
 * Reads the stored settings through SettingsManager and prints them with the settings folder path.
 * Passing arguments changes only quality and the exclude list on that loaded object, writes it
 * back, then reads it from disk again, so the second printout shows what survived the round trip.
 */
using System;

namespace FreeImageConverterForIE
{
    // Loads and prints the settings; given a quality and sites to exclude, also saves them and loads again.
    public static class Program
    {
        public static void Main(string[] args)
        {
            SettingsClass settings = SettingsManager.ReadSettingsClass();
            Console.WriteLine("Settings folder: " + SettingsManager.SettingsDirPath);
            Print(settings);
            if (args.Length > 0)
            {
                // int.Parse throws on a non-numeric first argument, so nothing is saved in that
                // case.
                settings.quality = int.Parse(args[0]);
                for (int i = 1; i < args.Length; i++)
                {
                    // Entries are added to the list read from disk, so sites stored by earlier
                    // runs stay in it.
                    settings.excludeList.Add(args[i]);
                }
                SettingsManager.WriteSettingsClass(settings);
                Console.WriteLine("Saved, loaded again:");
                Print(SettingsManager.ReadSettingsClass());
            }
        }

        private static void Print(SettingsClass settings)
        {
            Console.WriteLine("  quality: " + settings.quality);
            Console.WriteLine("  size: " + settings.size.Width + " x " + settings.size.Height);
            Console.WriteLine("  sizeConvertSettings: " + settings.sizeConvertSettings);
            // An empty list prints nothing after the colon.
            Console.WriteLine("  excludeList: " + String.Join(", ", settings.excludeList));
        }
    }
}
