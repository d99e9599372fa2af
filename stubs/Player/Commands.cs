// Stands in for the Unity player's screen and touch: typed commands that click, drag, type, tap the scene, list what is
// on screen and wait.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Threading;
using UnityEngine;

namespace PlayerHost
{
    /// <summary>Runs frames of the engine loop in real time, about 30 a second.</summary>
    public static class Frames
    {
        public const float FrameSeconds = 1f / 30f;
        private static readonly System.Diagnostics.Stopwatch s_clock = System.Diagnostics.Stopwatch.StartNew();
        private static double s_last = -1;

        /// <summary>Sleeps until one frame's time has passed since the last frame, then runs a frame.</summary>
        public static void Step()
        {
            double now = s_clock.Elapsed.TotalSeconds;
            if (s_last >= 0)
            {
                double wait = s_last + FrameSeconds - now;
                if (wait > 0)
                {
                    Thread.Sleep(TimeSpan.FromSeconds(wait));
                }
                now = s_clock.Elapsed.TotalSeconds;
            }
            float delta = s_last < 0 ? FrameSeconds : (float)Math.Min(now - s_last, 0.25);
            s_last = now;
            EngineLoop.RunFrame(delta);
        }

        /// <summary>Runs frames for the given seconds of real time.</summary>
        public static void Run(float seconds)
        {
            double end = s_clock.Elapsed.TotalSeconds + seconds;
            do
            {
                Step();
            }
            while (s_clock.Elapsed.TotalSeconds < end && !UnityEngine.Application.quitRequested);
        }
    }

    /// <summary>
    /// The typed commands: click &lt;path or name&gt;, type &lt;path or name&gt; [&lt;text&gt;] (no text empties the input),
    /// drag &lt;path or name&gt; &lt;path or name&gt;, tap &lt;path or name | x z&gt;, press &lt;path or name&gt; and release (a held
    /// button), screen, wait &lt;seconds&gt;, quit.
    /// Run them on the loop's thread (between frames).
    /// </summary>
    public static class Commands
    {
        public static bool QuitRequested { get; private set; }

        public static string Run(string line)
        {
            line = (line ?? string.Empty).Trim();
            if (line.Length == 0 || line.StartsWith("#"))
            {
                return string.Empty;
            }
            int space = line.IndexOf(' ');
            string verb = (space < 0 ? line : line.Substring(0, space)).ToLowerInvariant();
            string rest = space < 0 ? string.Empty : line.Substring(space + 1).Trim();
            try
            {
                return RunVerb(verb, rest);
            }
            catch (Exception e)
            {
                UnityEngine.Debug.LogException(e);
                return verb + " failed: " + e.Message;
            }
        }

        private static string RunVerb(string verb, string rest)
        {
            switch (verb)
            {
                case "click":
                    return Click(rest);
                case "type":
                    return TypeText(rest);
                case "drag":
                    return Drag(rest);
                case "tap":
                    return Tap(rest);
                case "press":
                    return Press(rest);
                case "release":
                    return Release();
                case "screen":
                    return ListScreen();
                case "wait":
                    return Wait(rest);
                case "quit":
                    QuitRequested = true;
                    return "bye";
                default:
                    return "unknown command '" + verb + "' (click <path or name>, drag <path or name> <path or name>, type <path or name> [<text>], tap <path or name | x z>, press <path or name>, release, screen, wait <seconds>, quit)";
            }
        }

        // ---- finding ----

        /// <summary>Active objects, in scene order.</summary>
        private static List<GameObject> ActiveObjects()
        {
            List<GameObject> list = new List<GameObject>();
            foreach (UnityEngine.Object o in UnityEngine.Object.FindObjectsOfType(typeof(Transform)))
            {
                list.Add(((Transform)o).gameObject);
            }
            return list;
        }

        public static string PathOf(GameObject go)
        {
            StringBuilder sb = new StringBuilder(go.name);
            for (Transform t = go.transform.parent; t != null; t = t.parent)
            {
                sb.Insert(0, t.name + "/");
            }
            return sb.ToString();
        }

        /// <summary>An active object whose path is, or ends with, the given path; or else one with that name.
        /// Of several, one that takes a click is preferred.</summary>
        public static GameObject Find(string spec)
        {
            spec = spec.Trim().TrimStart('/');
            GameObject byName = null;
            GameObject byPath = null;
            foreach (GameObject go in ActiveObjects())
            {
                string path = PathOf(go);
                bool pathMatch = path == spec || path.EndsWith("/" + spec);
                bool nameMatch = go.name == spec;
                if (!pathMatch && !nameMatch)
                {
                    continue;
                }
                if (pathMatch && (byPath == null || (!TakesClick(byPath) && TakesClick(go))))
                {
                    byPath = go;
                }
                if (nameMatch && (byName == null || (!TakesClick(byName) && TakesClick(go))))
                {
                    byName = go;
                }
            }
            return byPath ?? byName;
        }

        private static T First<T>(GameObject go) where T : class
        {
            T[] all = go.GetComponents<T>();
            return all.Length > 0 ? all[0] : null;
        }

        /// <summary>True when the object's collider is switched off: a finger (NGUI's ray) does not reach it.</summary>
        private static bool ColliderOff(GameObject go)
        {
            Collider collider = First<Collider>(go);
            return collider != null && !collider.enabled;
        }

        /// <summary>True when a script on the object answers OnClick, or a listener has a click delegate, and its collider
        /// is not switched off.</summary>
        private static bool TakesClick(GameObject go)
        {
            if (ColliderOff(go))
            {
                return false;
            }
            UIEventListener listener = First<UIEventListener>(go);
            if (listener != null && listener.onClick != null)
            {
                return true;
            }
            foreach (MonoBehaviour mb in go.GetComponents<MonoBehaviour>())
            {
                if (mb is UIEventListener)
                {
                    continue;
                }
                for (System.Type t = mb.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                {
                    if (t.GetMethod("OnClick", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null) != null)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        // ---- commands ----

        /// <summary>Delivers a touch on the object as NGUI's UICamera does: OnPress(true), selection, OnPress(false), OnClick.
        /// The finger goes down and up on it, so the next frame reports the button released (as the game's
        /// scene clears its "touch began on the UI" mark then).</summary>
        private static string Click(string spec)
        {
            if (spec.Length == 0)
            {
                return "usage: click <path or name>";
            }
            GameObject go = Find(spec);
            if (go == null)
            {
                return "no active object '" + spec + "'";
            }
            if (ColliderOff(go))
            {
                return "refused: the collider of " + PathOf(go) + " is off";
            }
            Touch(go, true);
            Touch(go, false);
            return "clicked " + PathOf(go);
        }

        /// <summary>The object held by "press" until "release".</summary>
        private static GameObject s_pressed;

        /// <summary>Puts the finger on the object and keeps it there (OnPress(true), selection), as a button that is held.
        /// The mouse button is down only while NGUI hears the press: a button held down on the stand-in's Input would be a
        /// touch held on the scene (the stand-in's UI has no colliders under the mouse), which walks the player.</summary>
        private static string Press(string spec)
        {
            if (spec.Length == 0)
            {
                return "usage: press <path or name>";
            }
            GameObject go = Find(spec);
            if (go == null)
            {
                return "no active object '" + spec + "'";
            }
            if (ColliderOff(go))
            {
                return "refused: the collider of " + PathOf(go) + " is off";
            }
            s_pressed = go;
            Touch(go, true);
            return "pressed " + PathOf(go);
        }

        /// <summary>Lifts the finger from the object that "press" holds (OnPress(false), OnClick).</summary>
        private static string Release()
        {
            GameObject go = s_pressed;
            s_pressed = null;
            if (go == null)
            {
                return "nothing is pressed";
            }
            Touch(go, false);
            return "released " + PathOf(go);
        }

        private static void Touch(GameObject go, bool down)
        {
            UICamera.MouseOrTouch touch = new UICamera.MouseOrTouch();
            Vector3 screen = UnityEngine.Input.mousePosition;
            touch.pos = new Vector2(screen.x, screen.y);
            touch.current = go;
            touch.pressed = go;
            UICamera.currentTouch = touch;
            try
            {
                UnityEngine.Input.SetMouseButton(true);
                if (down)
                {
                    UICamera.Notify(go, "OnPress", true);
                    UICamera.selectedObject = go;
                }
                else
                {
                    UICamera.Notify(go, "OnPress", false);
                    UICamera.Notify(go, "OnClick", null);
                }
            }
            finally
            {
                UnityEngine.Input.SetMouseButton(false);
                UICamera.currentTouch = null;
            }
            if (!down)
            {
                // The finger lifts: the next frame reports the button's release, as Unity's Input does after a touch (a
                // scene whose UI took the touch, GTScene, takes scene touches again from then on).
                UnityEngine.Input.SetMouseButton(true);
                UnityEngine.Input.SetMouseButton(false);
            }
        }

        /// <summary>
        /// Drags one object onto another as NGUI's UICamera delivers it: OnPress(true) and OnDrag (a sideways move) on
        /// the dragged object; the finger moves to the other's screen point, and at the release OnPress(false) on the
        /// dragged object, then OnDrop(dragged object) on the one under the finger.
        /// Paths may hold spaces: the first split of the text into two parts that both name an active object is taken.
        /// </summary>
        private static string Drag(string rest)
        {
            GameObject from = null;
            GameObject to = null;
            for (int space = rest.IndexOf(' '); space > 0 && from == null; space = rest.IndexOf(' ', space + 1))
            {
                GameObject first = Find(rest.Substring(0, space));
                GameObject second = first == null ? null : Find(rest.Substring(space + 1));
                if (second != null)
                {
                    from = first;
                    to = second;
                }
            }
            if (from == null)
            {
                return rest.Length == 0 ? "usage: drag <path or name> <path or name>" : "no active objects '" + rest + "' (two paths or names)";
            }
            UICamera.MouseOrTouch touch = new UICamera.MouseOrTouch();
            MoveFinger(touch, from);
            touch.current = from;
            touch.pressed = from;
            UICamera.currentTouch = touch;
            try
            {
                UICamera.Notify(from, "OnPress", true);
                UICamera.Notify(from, "OnDrag", new Vector2(40f, 0f));
                MoveFinger(touch, to);
                touch.current = to;
                UICamera.Notify(from, "OnPress", false);
                UICamera.Notify(to, "OnDrop", from);
            }
            finally
            {
                UICamera.currentTouch = null;
            }
            return "dragged " + PathOf(from) + " onto " + PathOf(to);
        }

        /// <summary>Puts the mouse (and the touch) on the screen point where the UI camera sees the object.</summary>
        private static void MoveFinger(UICamera.MouseOrTouch touch, GameObject go)
        {
            Camera camera = UICamera.currentCamera;
            if (camera != null)
            {
                UnityEngine.Input.mousePosition = camera.WorldToScreenPoint(go.transform.position);
            }
            Vector3 screen = UnityEngine.Input.mousePosition;
            touch.pos = new Vector2(screen.x, screen.y);
        }

        /// <summary>
        /// Touches the scene as a finger does: the left button goes down, for one frame, at the screen point where the
        /// scene camera (Camera.main) sees the object (the middle of its collider, else its position) or the ground
        /// point x z (world units), and up in the next frame. The game's own touch code casts its rays from there.
        /// </summary>
        private static string Tap(string rest)
        {
            if (rest.Length == 0)
            {
                return "usage: tap <path or name | x z>";
            }
            Camera camera = Camera.main;
            if (camera == null)
            {
                return "no scene camera";
            }
            Vector3 world;
            string what;
            string[] parts = rest.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            float x, z;
            if (parts.Length == 2 && float.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                && float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out z))
            {
                // The ground: the lowest surface straight below the point.
                RaycastHit[] below = Physics.RaycastAll(new Ray(new Vector3(x, 10000f, z), Vector3.down), float.PositiveInfinity);
                world = new Vector3(x, below.Length > 0 ? below[below.Length - 1].point.y : 0f, z);
                what = "the ground at " + world;
            }
            else
            {
                GameObject go = Find(rest);
                if (go == null)
                {
                    return "no active object '" + rest + "'";
                }
                if (ColliderOff(go))
                {
                    return "refused: the collider of " + PathOf(go) + " is off";
                }
                Collider[] colliders = go.GetComponentsInChildren<Collider>();
                world = colliders.Length > 0 ? colliders[0].bounds.center : go.transform.position;
                what = PathOf(go);
            }
            Vector3 screen = camera.WorldToScreenPoint(world);
            if (screen.z <= 0f || screen.x < 0f || screen.y < 0f || screen.x > Screen.width || screen.y > Screen.height)
            {
                return what + " is not in the scene camera's view (screen point " + screen + ")";
            }
            // The finger stays on the point while the camera moves in the frame.
            UnityEngine.Input.SetMouseFollows(() => camera.WorldToScreenPoint(world));
            try
            {
                UnityEngine.Input.SetMouseButton(true);
                Frames.Step();
                UnityEngine.Input.SetMouseButton(false);
                Frames.Step();
            }
            finally
            {
                UnityEngine.Input.SetMouseFollows(null);
            }
            return "tapped " + what + " at screen (" + screen.x.ToString("0", CultureInfo.InvariantCulture) + ", "
                + screen.y.ToString("0", CultureInfo.InvariantCulture) + ")";
        }

        private static string TypeText(string rest)
        {
            // Paths may hold spaces ("Input (Account)"): the longest leading part that names an object is the path.
            GameObject go = null;
            string spec = null;
            string text = null;
            for (int space = rest.IndexOf(' '); space > 0; space = rest.IndexOf(' ', space + 1))
            {
                GameObject found = Find(rest.Substring(0, space));
                if (found != null)
                {
                    go = found;
                    spec = rest.Substring(0, space);
                    text = rest.Substring(space + 1);
                }
            }
            // A path alone empties the input.
            if (rest.Length > 0 && Find(rest) != null)
            {
                go = Find(rest);
                spec = rest;
                text = string.Empty;
            }
            if (spec == null)
            {
                return rest.Length == 0 ? "usage: type <path or name> [<text>]" : "no active object at the start of '" + rest + "'";
            }
            // GetComponent, as the game reads inputs (Helper.GetInputTxt): on a placeholder it gives the one input.
            UIInput input = go.GetComponent<UIInput>();
            if (input == null)
            {
                UIInput[] inChildren = go.GetComponentsInChildren<UIInput>();
                input = inChildren.Length > 0 ? inChildren[0] : null;
            }
            if (input == null)
            {
                return "no input at " + PathOf(go);
            }
            input.text = text;
            return "typed into " + PathOf(input.gameObject);
        }

        /// <summary>Lists the active labels, clickable objects and inputs, each with its path and text.</summary>
        private static string ListScreen()
        {
            StringBuilder sb = new StringBuilder();
            foreach (GameObject go in ActiveObjects())
            {
                string path = PathOf(go);
                UIInput input = First<UIInput>(go);
                if (input != null)
                {
                    sb.AppendLine("input  " + path + "  \"" + input.text + "\"");
                }
                if (TakesClick(go))
                {
                    UILabel[] labels = go.GetComponentsInChildren<UILabel>();
                    string caption = labels.Length > 0 ? "  \"" + labels[0].text + "\"" : string.Empty;
                    sb.AppendLine("button " + path + caption);
                }
                foreach (UILabel label in go.GetComponents<UILabel>())
                {
                    if (label.enabled && !string.IsNullOrEmpty(label.text))
                    {
                        sb.AppendLine("label  " + path + "  \"" + label.text.Replace("\n", "\\n") + "\"");
                    }
                }
            }
            return sb.Length == 0 ? "(nothing on screen)" : sb.ToString().TrimEnd();
        }

        private static string Wait(string rest)
        {
            float seconds;
            if (!float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) || seconds < 0f)
            {
                return "usage: wait <seconds>";
            }
            Frames.Run(seconds);
            return "waited " + seconds.ToString(CultureInfo.InvariantCulture) + " s";
        }
    }
}
