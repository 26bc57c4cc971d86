// Stand-in for Unity's engine: not Unity. The application, the log, saved preferences and the clipboard.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        WindowsEditor,
        WindowsPlayer,
        LinuxPlayer
    }

    public class Application
    {
        // A folder named Data in the current folder, so Txt/ beside it is the current folder's.
        public static string dataPath { get; set; } = Directory.GetCurrentDirectory() + "/Data";
        // The player this program is built for.
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.WindowsPlayer;
        public static string unityVersion => "stand-in";
        internal static bool quit;

        public static void Quit()
        {
            quit = true;
        }
    }

    public class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    // Kept in memory for the run.
    public class PlayerPrefs
    {
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public static string GetString(string key, string defaultValue)
        {
            return values.TryGetValue(key, out string value) ? value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }
    }

    public class GUIUtility
    {
        public static string systemCopyBuffer { get; set; }
    }

    // Does not wait.
    public class WaitForSeconds
    {
        public WaitForSeconds(float seconds)
        {
        }
    }
}
