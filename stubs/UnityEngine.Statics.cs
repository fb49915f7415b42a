// Stand-in for the Unity engine's static services that src/ calls: Time, Input, Screen,
// PlayerPrefs (in memory), Application, the iOS device and movie calls, QualitySettings,
// RenderSettings and AudioListener. The host (Host) sets what a device would report.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>Scaled seconds since the last frame, or the fixed step inside FixedUpdate.</summary>
        public static float deltaTime { get; internal set; }

        /// <summary>Scaled seconds since start-up.</summary>
        public static float time => (float)Host.time;

        public static float timeScale = 1;
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
    }

    public enum KeyCode
    {
        Escape = 27,
    }

    public struct Touch
    {
        internal int fingerId { get; set; }
        public Vector2 position { get; internal set; }
        public Vector2 deltaPosition { get; internal set; }
        public TouchPhase phase { get; internal set; }
    }

    public static class Input
    {
        internal static readonly List<Touch> touchList = new List<Touch>();
        internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        internal static Vector3 lastPosition;

        /// <summary>The device's tilt, in g.</summary>
        public static Vector3 acceleration { get; internal set; }

        public static Touch[] touches => touchList.ToArray();

        /// <summary>The first touch's position, as Unity's mouse emulation reports it.</summary>
        public static Vector3 mousePosition => touchList.Count > 0 ? touchList[0].position : lastPosition;

        /// <summary>True in the frame a touch begins.</summary>
        public static bool GetMouseButtonDown(int button) => button == 0 && touchList.Any(t => t.phase == TouchPhase.Began);

        /// <summary>A key the host presses is down for one frame, so held and pressed agree.</summary>
        public static bool GetKey(KeyCode key) => keysDown.Contains(key);
        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
    }

    public static class Screen
    {
        public static int width { get; internal set; } = 1136;
        public static int height { get; internal set; } = 640;
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> store = new Dictionary<string, object>();

        public static int GetInt(string key) => store.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static string GetString(string key) => store.TryGetValue(key, out var v) && v is string s ? s : "";
        public static void SetInt(string key, int value) => store[key] = value;
        public static void SetString(string key, string value) => store[key] = value;
    }

    public enum SendMessageOptions
    {
        RequireReceiver,
        DontRequireReceiver,
    }

    public static class Application
    {
        /// <summary>Loads the scene at the end of the frame.</summary>
        public static void LoadLevel(string name) => Host.pendingLevel = name;

        public static string loadedLevelName { get; internal set; } = "";

        /// <summary>The build's tamper check: this stand-in is never a genuine build.</summary>
        public static bool genuine => false;

        public static void Quit() => Host.Quit();

        public static void OpenURL(string url) => Host.urls.Add(url);
    }

    public enum iPhoneGeneration
    {
        iPhoneUnknown,
        iPhone4,
        iPhone4S,
        iPhone5,
        iPodTouch4Gen,
        iPodTouch5Gen,
        iPad1Gen,
        iPad2Gen,
        iPad3Gen,
        iPad4Gen,
        iPadMini1Gen,
    }

    public static class iPhoneSettings
    {
        public static iPhoneGeneration generation { get; internal set; } = iPhoneGeneration.iPhone5;
    }

    public enum iPhoneMovieControlMode
    {
        CancelOnInput,
    }

    public static class iPhoneUtils
    {
        /// <summary>Records the movie the device would play full-screen.</summary>
        public static void PlayMovie(string path, Color bgColor, iPhoneMovieControlMode controlMode) => Host.movies.Add(path);
    }

    public enum QualityLevel
    {
        Good = 3,
    }

    public static class QualitySettings
    {
        public static int antiAliasing;
        public static QualityLevel currentLevel;
    }

    public static class RenderSettings
    {
        public static Color ambientLight = new Color(0.2f, 0.2f, 0.2f, 1);
    }

    public static class AudioListener
    {
        public static bool pause;
        public static float volume = 1;
    }
}
