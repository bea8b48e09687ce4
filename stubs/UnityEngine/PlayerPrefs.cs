// Stand-in for the Unity engine's saved preferences (not the engine): kept in memory and, where the
// example names a file, read from it once and written to it on every Set, as a phone keeps them.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        static string file;

        /// <summary>Stand-in only: forgets what is kept and reads the named file, if there is one.</summary>
        public static void Open(string path)
        {
            values.Clear();
            file = path;
            if (path != null && File.Exists(path))
                foreach (var pair in File.ReadAllLines(path).Select(line => line.Split('=', 2)))
                    values[pair[0]] = pair[1];
        }

        public static int GetInt(string key) => values.TryGetValue(key, out var value) ? int.Parse(value, CultureInfo.InvariantCulture) : 0;

        public static float GetFloat(string key) => values.TryGetValue(key, out var value) ? float.Parse(value, CultureInfo.InvariantCulture) : 0;

        public static void SetInt(string key, int value) => set(key, value.ToString(CultureInfo.InvariantCulture));

        public static void SetFloat(string key, float value) => set(key, value.ToString(CultureInfo.InvariantCulture));

        static void set(string key, string value)
        {
            values[key] = value;
            if (file != null)
                File.WriteAllLines(file, values.Select(v => v.Key + "=" + v.Value));
        }
    }
}
