// Stand-in for the device's Xamarin.Essentials: one fixed phone display, and preferences kept in
// a file under the local application data folder, as the phone keeps them across runs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace Xamarin.Essentials
{
    public readonly struct DisplayInfo
    {
        public DisplayInfo(double width, double height, double density)
        {
            Width = width;
            Height = height;
            Density = density;
        }

        public double Width { get; }

        public double Height { get; }

        public double Density { get; }
    }

    public static class DeviceDisplay
    {
        /// <summary>
        /// Always the same display, while Xamarin.Essentials reads the device's current size and
        /// density.
        /// </summary>
        public static DisplayInfo MainDisplayInfo => new DisplayInfo(1080, 1920, 3);
    }

    public static class Preferences
    {
        private static string FilePath => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Preferences.json");

        public static int Get(string key, int defaultValue) =>
            Load().TryGetValue(key, out string value) ? int.Parse(value, CultureInfo.InvariantCulture) : defaultValue;

        public static string Get(string key, string defaultValue) =>
            Load().TryGetValue(key, out string value) ? value : defaultValue;

        public static void Set(string key, int value) => Set(key, value.ToString(CultureInfo.InvariantCulture));

        /// <summary>
        /// A null value is stored as null here, while Xamarin.Essentials removes the key on a null
        /// value.
        /// </summary>
        public static void Set(string key, string value)
        {
            Dictionary<string, string> preferences = Load();
            preferences[key] = value;
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            File.WriteAllText(FilePath, JsonSerializer.Serialize(preferences));
        }

        private static Dictionary<string, string> Load() =>
            File.Exists(FilePath)
                ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
                : new Dictionary<string, string>();
    }
}
