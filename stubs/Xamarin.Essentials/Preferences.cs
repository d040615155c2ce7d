// Stand-in for Xamarin.Essentials.Preferences: the values are kept in a file in the user's local
// application data folder, so they last between runs as a phone's preferences do.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        static string FilePath =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "preferences.txt");

        public static int Get(string key, int defaultValue) =>
            Read().TryGetValue(key, out var value) && int.TryParse(value, out var number) ? number : defaultValue;

        public static bool Get(string key, bool defaultValue) =>
            Read().TryGetValue(key, out var value) && bool.TryParse(value, out var flag) ? flag : defaultValue;

        public static void Set(string key, int value) => Write(key, value.ToString());

        public static void Set(string key, bool value) => Write(key, value.ToString());

        static Dictionary<string, string> Read()
        {
            var values = new Dictionary<string, string>();
            if (File.Exists(FilePath))
                foreach (var line in File.ReadAllLines(FilePath))
                {
                    // Lines are split at the first '=', so a key containing '=' reads back under a
                    // shorter key in this stub, unlike Xamarin.Essentials, which keeps any key as
                    // given.
                    int separator = line.IndexOf('=');
                    if (separator > 0)
                        values[line.Substring(0, separator)] = line.Substring(separator + 1);
                }
            return values;
        }

        static void Write(string key, string value)
        {
            var values = Read();
            values[key] = value;
            File.WriteAllLines(FilePath, values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }
}
