// Stands in for the Unity engine: Time, Debug, PlayerPrefs, Application, Screen, Input, Resources, TextAsset, WWW.
// Everything lives under one data folder: environment variable FT_DATA_DIR, default ./data under the current directory;
// Resources are also read from the Resources folder beside the program (the game's own, copied there by the build).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    /// <summary>
    /// Imitates Unity's Time, Debug, Application, Screen, PlayerPrefs, Input, Resources, TextAsset
    /// and WWW so the game runs without the engine. Every file path is rooted in the one data
    /// folder that DataFolder resolves once and then caches. Time and Input change only when
    /// outside code calls Advance, SetMouseButton and EndFrame. Resources caches each load by type
    /// and path.
    /// </summary>
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        OSXWebPlayer = 3,
        OSXDashboardPlayer = 4,
        WindowsWebPlayer = 5,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13
    }

    public static class Time
    {
        private static readonly Stopwatch s_clock = Stopwatch.StartNew();
        private static float s_time;
        private static float s_deltaTime;
        private static float s_timeScale = 1f;
        private static int s_frameCount;

        internal static void Advance(float realDelta)
        {
            s_frameCount++;
            s_deltaTime = realDelta * s_timeScale;
            s_time += s_deltaTime;
        }

        public static float time { get { return s_time; } }
        /// <summary>Inside FixedUpdate the time that passes is the fixed step.</summary>
        internal static bool inFixedStep;
        public static float deltaTime { get { return inFixedStep ? fixedDeltaTime : s_deltaTime; } }
        public static int frameCount { get { return s_frameCount; } }
        public static float realtimeSinceStartup { get { return (float)s_clock.Elapsed.TotalSeconds; } }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeScale
        {
            get { return s_timeScale; }
            set { s_timeScale = Math.Max(0f, value); }
        }
    }

    public static class Debug
    {
        private static readonly object s_lock = new object();
        private static string s_lastException;
        private static int s_repeats;

        private static void Write(string level, object message)
        {
            lock (s_lock)
            {
                Console.Out.WriteLine(level + (message == null ? "Null" : message.ToString()));
                Console.Out.Flush();
            }
        }

        public static void Log(object message) { Write("", message); }
        /// <summary>
        /// The context argument is ignored here; Unity uses it to link the console message to that
        /// object.
        /// </summary>
        public static void Log(object message, Object context) { Write("", message); }
        public static void LogWarning(object message) { Write("Warning: ", message); }
        public static void LogWarning(object message, Object context) { Write("Warning: ", message); }
        public static void LogError(object message) { Write("Error: ", message); }
        public static void LogError(object message, Object context) { Write("Error: ", message); }
        /// <summary>Prints the exception; the same exception again and again (a failing Update) is counted, not reprinted.</summary>
        public static void LogException(Exception exception)
        {
            string text = exception == null ? "Null" : exception.ToString();
            lock (s_lock)
            {
                if (text == s_lastException)
                {
                    s_repeats++;
                    return;
                }
                // Repeats are reported only once a different exception is logged; Unity prints
                // every call.
                if (s_repeats > 0)
                {
                    Console.Out.WriteLine("(the exception above repeated " + s_repeats + " more times)");
                }
                s_lastException = text;
                s_repeats = 0;
            }
            Write("Exception: ", text);
        }

        public static void LogException(Exception exception, Object context) { LogException(exception); }

    }

    /// <summary>The one data folder: FT_DATA_DIR, or ./data under the current directory.</summary>
    internal static class DataFolder
    {
        private static string s_root;

        internal static string Root
        {
            get
            {
                if (s_root == null)
                {
                    string dir = Environment.GetEnvironmentVariable("FT_DATA_DIR");
                    if (string.IsNullOrEmpty(dir))
                    {
                        dir = Path.Combine(Directory.GetCurrentDirectory(), "data");
                    }
                    s_root = Path.GetFullPath(dir).Replace('\\', '/').TrimEnd('/');
                }
                return s_root;
            }
        }

        internal static string Sub(string name, bool create)
        {
            string path = Root + "/" + name;
            if (create)
            {
                Directory.CreateDirectory(path);
            }
            return path;
        }
    }

    public static class Application
    {
        private static bool s_quitRequested;

        /// <summary>A desktop player: the Windows standalone value the game's platform switches know.</summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.WindowsPlayer; } }

        /// <summary>&lt;data&gt;/Data, like a standalone player's _Data folder, so "dataPath/.." is the data folder.</summary>
        public static string dataPath { get { return DataFolder.Sub("Data", true); } }
        public static string persistentDataPath { get { return DataFolder.Sub("persistent", true); } }
        public static string streamingAssetsPath { get { return DataFolder.Sub("Data/StreamingAssets", false); } }
        public static string temporaryCachePath { get { return DataFolder.Sub("cache", true); } }

        public static bool isPlaying { get { return true; } }
        /// <summary>True once Quit was called; the player program stops its loop.</summary>
        public static bool quitRequested { get { return s_quitRequested; } }

        public static void Quit()
        {
            Debug.Log("Application.Quit");
            s_quitRequested = true;
        }

        /// <summary>
        /// Only logs the address; Unity opens it in the system browser.
        /// </summary>
        public static void OpenURL(string url)
        {
            Debug.Log("Application.OpenURL: " + url);
        }

        /// <summary>
        /// No image file is written, unlike Unity, which saves a screenshot under that name.
        /// </summary>
        public static void CaptureScreenshot(string filename)
        {
            Debug.Log("Application.CaptureScreenshot: " + filename + " (nothing is drawn)");
        }

    }

    public static class Screen
    {
        /// <summary>
        /// The size is read once at startup from environment variables, default 1280 by 720, and
        /// never changes; Unity reports the actual window size.
        /// </summary>
        private static int s_width = Setting("FT_SCREEN_WIDTH", 1280);
        private static int s_height = Setting("FT_SCREEN_HEIGHT", 720);

        private static int Setting(string name, int fallback)
        {
            int v;
            return int.TryParse(Environment.GetEnvironmentVariable(name), out v) && v > 0 ? v : fallback;
        }

        public static int width { get { return s_width; } }
        public static int height { get { return s_height; } }
    }

    public static class PlayerPrefs
    {
        private static Dictionary<string, string> s_values;

        private static string FilePath
        {
            get { return DataFolder.Sub("persistent", true) + "/PlayerPrefs.txt"; }
        }

        private static Dictionary<string, string> Values
        {
            get
            {
                if (s_values == null)
                {
                    s_values = new Dictionary<string, string>();
                    if (File.Exists(FilePath))
                    {
                        foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
                        {
                            int tab = line.IndexOf('\t');
                            if (tab > 0)
                            {
                                s_values[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
                            }
                        }
                    }
                }
                return s_values;
            }
        }

        private static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        private static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '\\' && i + 1 < s.Length)
                {
                    char c = s[++i];
                    sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
                }
                else
                {
                    sb.Append(s[i]);
                }
            }
            return sb.ToString();
        }

        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> p in Values)
            {
                lines.Add(Escape(p.Key) + "\t" + Escape(p.Value));
            }
            File.WriteAllLines(FilePath, lines, new UTF8Encoding(false));
        }

        /// <summary>
        /// Every change rewrites the whole file at once; Unity keeps changes in memory until Save
        /// is called or the application quits.
        /// </summary>
        private static void Set(string key, string value)
        {
            Values[key] = value;
            Save();
        }

        public static void SetString(string key, string value) { Set(key, "s" + (value ?? string.Empty)); }
        public static void SetInt(string key, int value) { Set(key, "i" + value.ToString(System.Globalization.CultureInfo.InvariantCulture)); }
        private static string Get(string key, char kind)
        {
            string v;
            if (key != null && Values.TryGetValue(key, out v) && v.Length > 0 && v[0] == kind)
            {
                return v.Substring(1);
            }
            return null;
        }

        public static string GetString(string key) { return GetString(key, string.Empty); }
        public static string GetString(string key, string defaultValue) { return Get(key, 's') ?? defaultValue; }
        public static int GetInt(string key) { return GetInt(key, 0); }

        public static int GetInt(string key, int defaultValue)
        {
            int v;
            return int.TryParse(Get(key, 'i'), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out v) ? v : defaultValue;
        }

        public static bool HasKey(string key) { return key != null && Values.ContainsKey(key); }

        public static void DeleteKey(string key)
        {
            if (key != null && Values.Remove(key))
            {
                Save();
            }
        }

    }

    public enum KeyCode
    {
        None = 0,
        Escape = 27
    }

    public enum TouchPhase
    {
        Began = 0,
        Moved = 1,
        Stationary = 2,
        Ended = 3,
        Canceled = 4
    }

    public struct Touch
    {
        internal int m_FingerId;
        internal Vector2 m_Position;
        internal TouchPhase m_Phase;

        public int fingerId { get { return m_FingerId; } }
        public Vector2 position { get { return m_Position; } }
        public TouchPhase phase { get { return m_Phase; } }
    }

    /// <summary>Input state. There is no device: no key, button or touch is ever down. The player program delivers
    /// clicks to UI objects directly (as NGUI's UICamera would) and may set the pointer position.</summary>
    public static class Input
    {
        private static Vector3 s_mousePosition;
        private static Func<Vector3> s_mouseFollows;
        /// <summary>Where the touch is: set, or while the player's touch follows a point of the scene, where the camera
        /// sees that point now.</summary>
        public static Vector3 mousePosition
        {
            get { return s_mouseFollows != null ? s_mouseFollows() : s_mousePosition; }
            set { s_mousePosition = value; }
        }

        /// <summary>The player's touch: mousePosition follows the screen point that the function gives (null: stays).</summary>
        public static void SetMouseFollows(Func<Vector3> screenPoint)
        {
            if (s_mouseFollows != null)
            {
                s_mousePosition = s_mouseFollows();
            }
            s_mouseFollows = screenPoint;
        }
        public static Touch[] touches { get { return new Touch[0]; } }
        public static int touchCount { get { return 0; } }
        public static string inputString { get { return string.Empty; } }
        public static bool anyKeyDown { get { return false; } }
        public static bool GetKeyUp(KeyCode key) { return false; }
        private static bool s_mouseHeld;
        private static bool s_mouseDown;
        private static bool s_mouseUp;
        /// <summary>The left button (the one touch): held, pressed this frame, released this frame.</summary>
        public static bool GetMouseButton(int button) { return button == 0 && s_mouseHeld; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && s_mouseDown; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && s_mouseUp; }

        /// <summary>The player's touch: presses or releases the left button at mousePosition, for the next frame.</summary>
        public static void SetMouseButton(bool pressed)
        {
            s_mouseDown = pressed && !s_mouseHeld;
            s_mouseUp = !pressed && s_mouseHeld;
            s_mouseHeld = pressed;
        }

        /// <summary>After a frame: a press or release is reported in one frame only.</summary>
        internal static void EndFrame()
        {
            s_mouseDown = false;
            s_mouseUp = false;
        }
    }

    public class TextAsset : Object
    {
        private readonly byte[] m_bytes;

        public TextAsset()
        {
            m_bytes = new byte[0];
        }

        internal TextAsset(string name, byte[] bytes)
        {
            this.name = name;
            m_bytes = bytes;
        }

        public byte[] bytes { get { return m_bytes; } }

        public string text
        {
            get
            {
                Encoding utf8 = new UTF8Encoding(false);
                string s = utf8.GetString(m_bytes);
                return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
            }
        }

        public override string ToString()
        {
            return text;
        }
    }

    /// <summary>
    /// Assets under &lt;data&gt;/Resources, then under the Resources folder that the build puts beside the program
    /// (the game's own, as Unity packs Resources folders into the player): text files become TextAssets, a
    /// "&lt;path&gt;.prefab.txt" gives the prefab's wiring (see Prefabs); missing art becomes a blank placeholder.
    /// </summary>
    public static class Resources
    {
        private static readonly string[] s_textExtensions = { ".txt", ".xml", ".bytes", ".json", ".csv", ".html", ".htm", ".yaml", "" };
        private static readonly Dictionary<string, Object> s_loaded = new Dictionary<string, Object>();

        private static string[] Roots
        {
            get { return new[] { DataFolder.Root + "/Resources/", AppContext.BaseDirectory.Replace('\\', '/').TrimEnd('/') + "/Resources/" }; }
        }

        private static string FindFile(string path, params string[] extensions)
        {
            foreach (string root in Roots)
            {
                foreach (string ext in extensions)
                {
                    string file = root + path + ext;
                    if (File.Exists(file))
                    {
                        return file;
                    }
                }
            }
            return null;
        }

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (path == null)
            {
                return null;
            }
            Type type = systemTypeInstance ?? typeof(Object);
            string key = type.FullName + "|" + path;
            Object found;
            if (s_loaded.TryGetValue(key, out found) && found != null)
            {
                return found;
            }
            found = LoadUncached(path, type);
            if (found != null)
            {
                s_loaded[key] = found;
            }
            return found;
        }

        private static Object LoadUncached(string path, Type type)
        {
            string shortName = path.Substring(path.LastIndexOf('/') + 1);
            if (type == typeof(Object) || type == typeof(TextAsset))
            {
                string file = FindFile(path, s_textExtensions);
                if (file != null)
                {
                    return new TextAsset(shortName, File.ReadAllBytes(file));
                }
                if (type == typeof(TextAsset))
                {
                    return null;
                }
            }
            if (type == typeof(Object) || type == typeof(GameObject))
            {
                return PlaceholderAsset(path);
            }
            if (typeof(Component).IsAssignableFrom(type))
            {
                return PlaceholderAsset(path).GetComponent(type);
            }
            if (!typeof(Object).IsAssignableFrom(type) || type.IsAbstract)
            {
                return null;
            }
            // For any other concrete Object type, a blank instance named after the last part of
            // the path is returned; Unity returns null when no asset is found.
            try
            {
                Object blank = (Object)Activator.CreateInstance(type, true);
                blank.name = shortName;
                return blank;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static GameObject PlaceholderAsset(string path)
        {
            string key = typeof(GameObject).FullName + "|" + path;
            Object found;
            if (s_loaded.TryGetValue(key, out found) && found != null)
            {
                return (GameObject)found;
            }
            string prefab = FindFile(path, Prefabs.Extension);
            GameObject go = prefab != null ? Prefabs.Load(path, prefab) : Placeholders.MakeAsset(path);
            s_loaded[key] = go;
            return go;
        }

        public static Object[] LoadAll(string path)
        {
            return LoadAll(path, typeof(Object));
        }

        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            List<Object> list = new List<Object>();
            foreach (string root in Roots)
            {
                string dir = root + path;
                // Only text assets are listed, and only from the first root that yields any; Unity
                // returns every asset type found under the folder.
                if (list.Count == 0 && Directory.Exists(dir) && (systemTypeInstance == typeof(Object) || systemTypeInstance == typeof(TextAsset)))
                {
                    foreach (string file in Directory.GetFiles(dir))
                    {
                        list.Add(new TextAsset(Path.GetFileNameWithoutExtension(file), File.ReadAllBytes(file)));
                    }
                }
            }
            return list.ToArray();
        }

        public static Object[] FindObjectsOfTypeAll(Type type)
        {
            // Only the GameObjects that EngineLoop.AllGameObjects gives and their components are
            // searched; Unity also returns assets such as textures and meshes.
            List<Object> list = new List<Object>();
            foreach (GameObject go in EngineLoop.AllGameObjects(true))
            {
                if (type.IsInstanceOfType(go))
                {
                    list.Add(go);
                }
                foreach (Component c in go.m_components)
                {
                    if (type.IsInstanceOfType(c))
                    {
                        list.Add(c);
                    }
                }
            }
            return list.ToArray();
        }

        /// <summary>
        /// Nothing is unloaded and cached loads stay; Unity frees assets that are no longer
        /// referenced.
        /// </summary>
        public static AsyncOperation UnloadUnusedAssets()
        {
            return new AsyncOperation();
        }

    }

    /// <summary>A download over HTTP(S) or from a file:// address, started at construction.</summary>
    public class WWW : IDisposable
    {
        private static readonly HttpClient s_client = new HttpClient();
        private readonly string m_url;
        private readonly Task m_task;
        private byte[] m_bytes;
        private string m_error;
        private bool m_disposed;

        public WWW(string url) : this(url, null, null)
        {
        }

        public WWW(string url, byte[] postData) : this(url, postData, null)
        {
        }

        public WWW(string url, byte[] postData, Hashtable headers)
        {
            m_url = url;
            m_task = Task.Run(() => Fetch(url, postData, headers));
        }

        private async Task Fetch(string url, byte[] postData, Hashtable headers)
        {
            try
            {
                if (url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
                {
                    string path = Uri.UnescapeDataString(url.Substring("file://".Length));
                    m_bytes = File.ReadAllBytes(path);
                    return;
                }
                if (!url.Contains("://") && File.Exists(url))
                {
                    m_bytes = File.ReadAllBytes(url);
                    return;
                }
                HttpRequestMessage request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
                if (postData != null)
                {
                    request.Content = new ByteArrayContent(postData);
                    request.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
                }
                if (headers != null)
                {
                    foreach (DictionaryEntry h in headers)
                    {
                        if (!request.Headers.TryAddWithoutValidation(h.Key.ToString(), h.Value.ToString()) && request.Content != null)
                        {
                            request.Content.Headers.Remove(h.Key.ToString());
                            request.Content.Headers.TryAddWithoutValidation(h.Key.ToString(), h.Value.ToString());
                        }
                    }
                }
                using (HttpResponseMessage response = await s_client.SendAsync(request).ConfigureAwait(false))
                {
                    m_bytes = await response.Content.ReadAsByteArrayAsync().ConfigureAwait(false);
                    if (!response.IsSuccessStatusCode)
                    {
                        m_error = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (Exception e)
            {
                m_error = e.GetBaseException().Message;
                m_bytes = new byte[0];
            }
        }

        public string url { get { return m_url; } }
        public bool isDone { get { return m_task.IsCompleted; } }
        /// <summary>
        /// Progress jumps from 0 to 1 on completion; Unity reports intermediate values during the
        /// download.
        /// </summary>
        public float progress { get { return isDone ? 1f : 0f; } }
        public string error
        {
            get { return isDone ? m_error : null; }
        }

        public byte[] bytes
        {
            get { return isDone && m_bytes != null ? m_bytes : new byte[0]; }
        }

        public string text
        {
            get
            {
                string s = new UTF8Encoding(false).GetString(bytes);
                return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
            }
        }

        public Texture2D texture
        {
            // Gives a new blank 2 by 2 texture on every read and ignores the downloaded bytes;
            // Unity decodes the image data.
            get { return new Texture2D(2, 2); }
        }

        public AssetBundle assetBundle
        {
            get { return isDone && m_error == null ? AssetBundle.CreateFromMemoryImmediate(bytes) : null; }
        }

        /// <summary>
        /// Only sets a flag while the download keeps running, whereas Unity's Dispose aborts it.
        /// </summary>
        public void Dispose()
        {
            m_disposed = true;
        }

    }

}
