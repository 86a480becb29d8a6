// Stand-in for the Unity engine: Time, Input, Screen, Application, Debug and PlayerPrefs.
// The clock and the input are the host's (EngineHost), never the wall clock or a device.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public static class Time
    {
        internal static double now, realNow, fixedNow;

        public static float time => (float)now;
        public static float realtimeSinceStartup => (float)realNow;
        public static float deltaTime { get; internal set; }
        public static int frameCount { get; private set; }
        public static float timeScale { get; set; } = 1f;
        public static float fixedDeltaTime { get; set; } = 0.02f;

        internal static void Advance(float seconds)
        {
            frameCount++;
            deltaTime = seconds * timeScale;
            now += deltaTime;
            realNow += seconds;
        }

        internal static void Reset()
        {
            now = realNow = fixedNow = 0.0;
            deltaTime = 0f;
            frameCount = 0;
            timeScale = 1f;
            fixedDeltaTime = 0.02f;
        }
    }

    public enum KeyCode
    {
        Escape
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Ended
    }

    public struct Touch
    {
        public Vector2 position { get; }
        public TouchPhase phase { get; }
    }

    public static class Input
    {
        static HashSet<KeyCode> pendingKeys = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
        static bool hostHeld, pressed, released, held, down, up;

        public static Vector3 mousePosition { get; private set; }
        /// <summary>
        /// Always empty in this stub, so touchCount is zero; Unity lists the current touches.
        /// </summary>
        public static Touch[] touches { get; } = new Touch[0];
        public static int touchCount => touches.Length;

        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
        public static bool GetKeyUp(KeyCode key) => keysUp.Contains(key);
        /// <summary>
        /// Only button 0 is tracked here, and the other buttons always read false, while Unity
        /// reports the right and middle buttons too.
        /// </summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && down;
        public static bool GetMouseButton(int button) => button == 0 && held;
        public static bool GetMouseButtonUp(int button) => button == 0 && up;

        internal static void PressKey(KeyCode key) => pendingKeys.Add(key);

        internal static void SetMouse(Vector3 position, bool buttonHeld)
        {
            mousePosition = position;
            pressed |= buttonHeld && !hostHeld;
            released |= !buttonHeld && hostHeld;
            hostHeld = buttonHeld;
        }

        internal static void NextFrame()
        {
            keysUp = keysDown;
            keysDown = pendingKeys;
            pendingKeys = new HashSet<KeyCode>();
            down = pressed;
            up = released;
            pressed = released = false;
            held = hostHeld;
        }

        internal static void Reset()
        {
            pendingKeys.Clear();
            keysDown.Clear();
            keysUp.Clear();
            hostHeld = pressed = released = held = down = up = false;
            mousePosition = new Vector3();
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Fixed at 1080 by 1920 unless the host sets them, where Unity gives the real screen size.
        /// </summary>
        public static int width { get; internal set; } = 1080;
        public static int height { get; internal set; } = 1920;
    }

    public enum RuntimePlatform
    {
        Android,
        IPhonePlayer
    }

    public static class Application
    {
        public static int targetFrameRate { get; set; } = -1;
        /// <summary>
        /// Always Android in this stub; Unity reports the platform the game runs on.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;

        /// <summary>
        /// Only logs the address here; Unity opens it in a browser.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
        public static void LoadLevel(int index) => EngineHost.pendingLoad = index;
        public static void Quit() => EngineHost.QuitRequested = true;
    }

    public static class Debug
    {
        public static void Log(object message) => EngineHost.Log?.Invoke(message == null ? "Null" : message.ToString());
    }

    // Kept in memory and, where the host names a file, in that file: one "key<TAB>i|s<TAB>value" a line.
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string[]> entries = new Dictionary<string, string[]>();
        static string file;

        public static int GetInt(string key, int defaultValue = 0) =>
            entries.TryGetValue(key, out string[] e) && e[0] == "i" && int.TryParse(e[1], NumberStyles.Integer, CultureInfo.InvariantCulture, out int v) ? v : defaultValue;
        public static void SetInt(string key, int value) => Set(key, "i", value.ToString(CultureInfo.InvariantCulture));
        public static string GetString(string key, string defaultValue = "") => entries.TryGetValue(key, out string[] e) && e[0] == "s" ? e[1] : defaultValue;
        public static void SetString(string key, string value) => Set(key, "s", value ?? "");
        public static bool HasKey(string key) => entries.ContainsKey(key);

        static void Set(string key, string kind, string value)
        {
            entries[key] = new[] { kind, value };
            if (file == null)
                return;
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, string[]> e in entries)
                text.Append(e.Key).Append('\t').Append(e.Value[0]).Append('\t').Append(e.Value[1]).Append('\n');
            File.WriteAllText(file, text.ToString());
        }

        internal static void Load(string path)
        {
            entries.Clear();
            file = path;
            if (path == null || !File.Exists(path))
                return;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] parts = line.Split('\t', 3);
                if (parts.Length == 3)
                    entries[parts[0]] = new[] { parts[1], parts[2] };
            }
        }
    }
}
