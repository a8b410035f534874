// Stand-in for the engine's global services: Time (simulated), Input (set by the host each
// frame), Screen, Application (a real data folder), Debug, Cursor, JsonUtility (System.Text.Json).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// This value stays the frame time even during a fixed step. In Unity, time read in
        /// FixedUpdate gives the fixed step's time.
        /// </summary>
        public static float time { get; private set; }
        static float frameDeltaTime;
        internal static bool inFixedStep;
        /// <summary>Within a fixed step, the fixed step's length, as in the engine.</summary>
        public static float deltaTime { get => inFixedStep ? fixedDeltaTime : frameDeltaTime; private set => frameDeltaTime = value; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeScale { get; set; } = 1f;
        internal static void Reset() { time = deltaTime = 0; timeScale = 1; }
        internal static void Advance(float dt)
        {
            deltaTime = dt * timeScale; time += deltaTime;
        }
    }

    /// <summary>
    /// The members are numbered in order from zero, so their numbers differ from Unity's KeyCode
    /// values and only the names match.
    /// </summary>
    public enum KeyCode
    {
        None, Backspace, Tab, Return, Escape, Space, Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        UpArrow, DownArrow, RightArrow, LeftArrow, LeftShift, RightShift, LeftControl, Mouse0, Mouse1, Mouse2
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        public static Vector3 mousePosition { get; set; }

        /// <summary>The host presses or releases a key (mouse buttons are Mouse0..2) for the next frame.</summary>
        public static void SetKey(KeyCode key, bool pressed)
        {
            if (pressed && held.Add(key)) down.Add(key);
            else if (!pressed && held.Remove(key)) up.Add(key);
        }
        internal static void EndFrame() { down.Clear(); up.Clear(); }
        internal static void Clear() { held.Clear(); EndFrame(); mousePosition = Vector3.zero; }

        public static bool GetKey(KeyCode k) => held.Contains(k);
        public static bool GetKeyDown(KeyCode k) => down.Contains(k);
        public static bool GetKeyUp(KeyCode k) => up.Contains(k);
        public static bool GetMouseButton(int b) => held.Contains(KeyCode.Mouse0 + b);
        public static bool GetMouseButtonDown(int b) => down.Contains(KeyCode.Mouse0 + b);
        public static bool GetMouseButtonUp(int b) => up.Contains(KeyCode.Mouse0 + b);
    }

    public struct Resolution
    {
        public int width, height, refreshRate;
        public override string ToString() => width + " x " + height;
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1280;
        public static int height { get; private set; } = 720;
        public static bool fullScreen { get; set; }
        public static Resolution currentResolution => new Resolution { width = width, height = height, refreshRate = 60 };
        public static Resolution[] resolutions { get; } =
        {
            new Resolution { width = 1024, height = 576, refreshRate = 60 }, new Resolution { width = 1280, height = 720, refreshRate = 60 },
            new Resolution { width = 1600, height = 900, refreshRate = 60 }, new Resolution { width = 1920, height = 1080, refreshRate = 60 },
        };
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
    }

    public static class Application
    {
        /// <summary>One real folder: $GAME_DATA_PATH when set, else a folder under the user's home.</summary>
        public static string dataPath
        {
            get
            {
                var p = Environment.GetEnvironmentVariable("GAME_DATA_PATH");
                if (string.IsNullOrEmpty(p)) p = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".game-data");
                Directory.CreateDirectory(p);
                return p;
            }
        }
        /// <summary>
        /// Both paths give the same folder, whereas Unity keeps persistent data apart from the
        /// game's data folder.
        /// </summary>
        public static string persistentDataPath => dataPath;
        public static void Quit() => Engine.RequestQuit();
        /// <summary>No browser here: the address is written to the log.</summary>
        public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
    }

    public static class Debug
    {
        public static bool quiet;
        public static void Log(object message) { if (!quiet) Console.Error.WriteLine(message); }
        /// <summary>
        /// Only the first three lines are written, and quiet is not checked. Unity logs the whole
        /// message.
        /// </summary>
        public static void LogError(object message) => Console.Error.WriteLine("Error: " + Short(message));
        static string Short(object message)
        {
            var lines = (message?.ToString() ?? "null").Split('\n');
            return string.Join("\n", lines.Take(3));
        }
    }

    public enum CursorMode { Auto, ForceSoftware }
    public static class Cursor
    {
        public static Texture2D current { get; private set; }
        public static Vector2 hotspot { get; private set; }
        public static void SetCursor(Texture2D texture, Vector2 hot, CursorMode mode) { current = texture; hotspot = hot; }
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
        /// <summary>
        /// Public properties are serialized too, and private SerializeField fields are skipped,
        /// unlike Unity's JsonUtility.
        /// </summary>
        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), options);
        public static T FromJson<T>(string json)
        {
            try { return JsonSerializer.Deserialize<T>(json, options); }
            catch (JsonException e) { throw new ArgumentException("JSON parse error: " + e.Message, e); }
        }
    }
}
