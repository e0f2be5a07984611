// Stand-in for Unity: Application (paths and Assets/PlayerSettings.json), PlayerPrefs in a file, WWW on local files, Debug to stderr.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Application
    {
        private static JsonElement? settings;

        public static string streamingAssetsPath { get { return Path.Combine(StandInPlayer.ProjectRoot, "Assets", "StreamingAssets"); } }

        public static string persistentDataPath
        {
            get
            {
                string local = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                return Directory.CreateDirectory(Path.Combine(local, "UnityStandIn", StandInPlayer.DeviceId ?? "default")).FullName;
            }
        }

        public static bool runInBackground { get; set; }
        public static int targetFrameRate { get; set; } = -1;
        public static string version { get { return Settings.GetProperty("version").GetString(); } }

        internal static JsonElement Settings
        {
            get
            {
                if (settings == null)
                    settings = JsonDocument.Parse(File.ReadAllText(Path.Combine(StandInPlayer.ProjectRoot, "Assets", "PlayerSettings.json"))).RootElement;
                return settings.Value;
            }
        }

        /// <summary>
        /// This stub only sets StandInPlayer.quitRequested, where Unity's Quit ends the running
        /// player.
        /// </summary>
        public static void Quit() { StandInPlayer.quitRequested = true; }
    }

    public static class PlayerPrefs
    {
        private static string file;
        private static Dictionary<string, string> values;

        private static Dictionary<string, string> Values
        {
            get
            {
                string path = Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
                if (path != file)
                {
                    file = path;
                    values = File.Exists(path) ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(path)) : new Dictionary<string, string>();
                }
                return values;
            }
        }

        public static string GetString(string key) { return Values.TryGetValue(key, out string v) ? v : ""; }

        /// <summary>
        /// The whole file is rewritten at once on each call, where Unity keeps changes until
        /// PlayerPrefs.Save or quit.
        /// </summary>
        public static void SetString(string key, string value)
        {
            Values[key] = value;
            File.WriteAllText(file, JsonSerializer.Serialize(values));
        }

        public static void DeleteKey(string key)
        {
            Values.Remove(key);
            File.WriteAllText(file, JsonSerializer.Serialize(values));
        }
    }

    // Reads a local path or file:// URL at once, so it is done when constructed.
    public class WWW : IDisposable
    {
        public WWW(string url)
        {
            try
            {
                bytes = File.ReadAllBytes(url.StartsWith("file://") ? url.Substring(7) : url);
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }

        public bool isDone { get { return true; } }
        public string error { get; }
        public byte[] bytes { get; } = new byte[0];
        public string text { get { return new StreamReader(new MemoryStream(bytes)).ReadToEnd(); } }

        public void Dispose() { }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
        public static void LogFormat(string format, params object[] args) { Log(string.Format(format, args)); }
        public static void LogWarning(object message) { Log("Warning: " + message); }
        public static void LogWarningFormat(string format, params object[] args) { LogWarning(string.Format(format, args)); }
        public static void LogError(object message) { Log("Error: " + message); }
        public static void LogErrorFormat(string format, params object[] args) { LogError(string.Format(format, args)); }
        /// <summary>
        /// This stub makes LogException internal, while Unity's Debug.LogException is public.
        /// </summary>
        internal static void LogException(Exception e) { Log("Exception: " + e); }
        /// <summary>
        /// This stub draws nothing, unlike Unity, which draws the line in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
    }
}
