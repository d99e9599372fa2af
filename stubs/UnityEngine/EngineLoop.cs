// Stands in for the Unity engine: the player loop (Awake/OnEnable/Start/FixedUpdate/Update/LateUpdate/OnDisable/OnDestroy by name,
// coroutines, Invoke, deferred Destroy), message sending by name, cloning for Instantiate, and blank placeholders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The frame loop that the player program drives: one RunFrame call is one frame.</summary>
    public static class EngineLoop
    {
        private static readonly List<GameObject> s_roots = new List<GameObject>();
        private static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        private static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        private static readonly List<InvokeEntry> s_invokes = new List<InvokeEntry>();
        private static readonly List<KeyValuePair<Object, float>> s_destroys = new List<KeyValuePair<Object, float>>();

        private sealed class InvokeEntry
        {
            public MonoBehaviour owner;
            public string method;
            public float time;
            public float repeat;
        }

        /// <summary>Marks an object the player builds for the first scene as coming from missing art: blank children
        /// and components appear on first lookup under it.</summary>
        public static void MarkPlaceholder(GameObject go)
        {
            go.m_placeholder = true;
        }

        /// <summary>Names a user layer (8-31), as a project's layer settings do.</summary>
        public static void DefineLayer(int layer, string name)
        {
            LayerMask.Define(layer, name);
        }

        private static float s_fixedTime;

        /// <summary>Runs one frame: Start, FixedUpdate (once a fixed step of game time that the frame passed), Update,
        /// Invoke, coroutines, LateUpdate, end of frame, Destroy.</summary>
        public static void RunFrame(float deltaTime)
        {
            Time.Advance(deltaTime);

            RunStarts();

            s_fixedTime += Time.deltaTime;
            while (Time.fixedDeltaTime > 0f && s_fixedTime >= Time.fixedDeltaTime)
            {
                s_fixedTime -= Time.fixedDeltaTime;
                Time.inFixedStep = true;
                foreach (MonoBehaviour mb in s_behaviours.ToArray())
                {
                    if (mb.m_running && mb.m_started && !mb.m_destroyed)
                    {
                        Call(mb, "FixedUpdate");
                    }
                }
                Time.inFixedStep = false;
            }

            foreach (MonoBehaviour mb in s_behaviours.ToArray())
            {
                if (mb.m_running && mb.m_started && !mb.m_destroyed)
                {
                    Call(mb, "Update");
                }
            }

            RunInvokes();
            RunCoroutines(false);
            RunStarts();

            foreach (MonoBehaviour mb in s_behaviours.ToArray())
            {
                if (mb.m_running && mb.m_started && !mb.m_destroyed)
                {
                    Call(mb, "LateUpdate");
                }
            }

            RunCoroutines(true);
            RunDestroys();
            Input.EndFrame();
        }

        private static void RunStarts()
        {
            bool again = true;
            while (again)
            {
                again = false;
                foreach (MonoBehaviour mb in s_behaviours.ToArray())
                {
                    if (mb.m_running && !mb.m_started && !mb.m_destroyed)
                    {
                        mb.m_started = true;
                        again = true;
                        Call(mb, "Start");
                    }
                }
            }
        }

        // ---- registry ----

        internal static void RegisterRoot(GameObject go)
        {
            if (!s_roots.Contains(go))
            {
                s_roots.Add(go);
            }
        }

        internal static void UnregisterRoot(GameObject go)
        {
            s_roots.Remove(go);
        }

        internal static void RegisterBehaviour(MonoBehaviour mb)
        {
            s_behaviours.Add(mb);
        }

        /// <summary>Every live GameObject, roots first then depth-first; assets (loaded templates) only when asked.</summary>
        internal static List<GameObject> AllGameObjects(bool includeAssets)
        {
            List<GameObject> list = new List<GameObject>();
            foreach (GameObject root in s_roots.ToArray())
            {
                if (root.m_destroyed || (root.m_asset && !includeAssets))
                {
                    continue;
                }
                Collect(root, list);
            }
            return list;
        }

        private static void Collect(GameObject go, List<GameObject> list)
        {
            list.Add(go);
            foreach (Transform child in go.transform.m_children)
            {
                Collect(child.gameObject, list);
            }
        }

        // ---- activation ----

        /// <summary>After a change of active state or parent: Awake/OnEnable or OnDisable through the subtree.</summary>
        internal static void RefreshActivation(GameObject go)
        {
            if (go.m_destroyed)
            {
                return;
            }
            foreach (Component c in go.m_components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.m_destroyed)
                {
                    continue;
                }
                if (go.activeInHierarchy)
                {
                    AwakeAndEnable(mb);
                }
                else
                {
                    Deactivate(mb);
                }
            }
            foreach (Transform child in go.transform.ChildrenSnapshot())
            {
                RefreshActivation(child.gameObject);
            }
        }

        internal static void AwakeAndEnable(MonoBehaviour mb)
        {
            if (!mb.m_awoken)
            {
                mb.m_awoken = true;
                Call(mb, "Awake");
            }
            if (mb.m_enabled && !mb.m_running && !mb.m_destroyed && mb.gameObject.activeInHierarchy)
            {
                mb.m_running = true;
                Call(mb, "OnEnable");
            }
        }

        private static void Deactivate(MonoBehaviour mb)
        {
            if (mb.m_running)
            {
                mb.m_running = false;
                Call(mb, "OnDisable");
            }
            StopCoroutines(mb, c => true);
        }

        internal static void RefreshEnabled(MonoBehaviour mb)
        {
            if (mb.m_enabled)
            {
                if (mb.gameObject.activeInHierarchy)
                {
                    AwakeAndEnable(mb);
                }
            }
            else if (mb.m_running)
            {
                mb.m_running = false;
                Call(mb, "OnDisable");
            }
        }

        // ---- destruction ----

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            if (obj.m_destroyPending)
            {
                return;
            }
            if (delay <= 0f)
            {
                obj.m_destroyPending = true;
            }
            s_destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        private static void RunDestroys()
        {
            if (s_destroys.Count == 0)
            {
                return;
            }
            List<KeyValuePair<Object, float>> due = s_destroys.FindAll(p => p.Value <= Time.time);
            s_destroys.RemoveAll(p => p.Value <= Time.time);
            foreach (KeyValuePair<Object, float> p in due)
            {
                if (!p.Key.m_destroyed)
                {
                    p.Key.DestroyNow();
                }
            }
        }

        internal static void DestroyGameObject(GameObject go)
        {
            if (go.m_destroyed)
            {
                return;
            }
            List<GameObject> tree = new List<GameObject>();
            Collect(go, tree);
            foreach (GameObject g in tree)
            {
                foreach (Component c in g.m_components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && mb.m_running)
                    {
                        mb.m_running = false;
                        Call(mb, "OnDisable");
                    }
                }
            }
            foreach (GameObject g in tree)
            {
                foreach (Component c in g.m_components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && mb.m_awoken && !mb.m_destroyed)
                    {
                        Call(mb, "OnDestroy");
                    }
                }
            }
            go.transform.DetachFromParentForDestroy();
            foreach (GameObject g in tree)
            {
                foreach (Component c in g.m_components)
                {
                    c.m_destroyed = true;
                    // A reference test: the component already counts as destroyed (== null), and its coroutines and
                    // invokes must still stop.
                    MonoBehaviour mb = c as MonoBehaviour;
                    if ((object)mb != null)
                    {
                        Forget(mb);
                    }
                }
                g.m_destroyed = true;
                s_roots.Remove(g);
            }
        }

        internal static void DestroyComponent(Component c)
        {
            if (c.m_destroyed)
            {
                return;
            }
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                if (mb.m_running)
                {
                    mb.m_running = false;
                    Call(mb, "OnDisable");
                }
                if (mb.m_awoken)
                {
                    Call(mb, "OnDestroy");
                }
                Forget(mb);
            }
            c.m_destroyed = true;
            if (c.gameObject != null)
            {
                c.gameObject.m_components.Remove(c);
            }
        }

        private static void Forget(MonoBehaviour mb)
        {
            s_behaviours.Remove(mb);
            StopCoroutines(mb, c => true);
            s_invokes.RemoveAll(e => e.owner == (object)mb);
        }

        // ---- coroutines ----

        internal static void StartCoroutine(Coroutine c)
        {
            s_coroutines.Add(c);
            c.Step();
            if (c.m_done)
            {
                s_coroutines.Remove(c);
            }
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
        {
            foreach (Coroutine c in s_coroutines.ToArray())
            {
                if (c.m_owner == (object)owner && match(c))
                {
                    c.m_done = true;
                    s_coroutines.Remove(c);
                }
            }
        }

        private static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in s_coroutines.ToArray())
            {
                if (c.m_done || !c.IsReady(endOfFrame))
                {
                    continue;
                }
                c.Step();
            }
            s_coroutines.RemoveAll(c => c.m_done);
        }

        // ---- invoke ----

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float repeat)
        {
            // With no value and no preferArgument, FindMethod also accepts a method whose one
            // parameter can hold null, and RunInvokes then calls it with null, unlike Unity's
            // Invoke, which only calls methods without parameters.
            if (Messenger.FindMethod(owner.GetType(), method, null, false) == null)
            {
                Debug.LogError("Trying to Invoke method: " + owner.GetType().Name + "." + method + " couldn't be called.");
                return;
            }
            s_invokes.Add(new InvokeEntry { owner = owner, method = method, time = Time.time + delay, repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            s_invokes.RemoveAll(e => e.owner == (object)owner && (method == null || e.method == method));
        }

        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            return s_invokes.Exists(e => e.owner == (object)owner && (method == null || e.method == method));
        }

        private static void RunInvokes()
        {
            foreach (InvokeEntry e in s_invokes.ToArray())
            {
                if (e.time > Time.time || !s_invokes.Contains(e))
                {
                    continue;
                }
                if (e.owner.m_destroyed || !e.owner.gameObject.activeInHierarchy)
                {
                    continue;
                }
                if (e.repeat > 0f)
                {
                    e.time += e.repeat;
                    if (e.time <= Time.time)
                    {
                        e.time = Time.time + e.repeat;
                    }
                }
                else
                {
                    s_invokes.Remove(e);
                }
                MethodInfo m = Messenger.FindMethod(e.owner.GetType(), e.method, null, false);
                if (m != null)
                {
                    Messenger.Invoke(e.owner, m, null);
                }
            }
        }

        // ---- calls by name ----

        private static void Call(MonoBehaviour mb, string method)
        {
            MethodInfo m = Messenger.FindNoArg(mb.GetType(), method);
            if (m == null)
            {
                return;
            }
            object result = Messenger.Invoke(mb, m, null);
            IEnumerator routine = result as IEnumerator;
            // Any loop method that returns an IEnumerator runs as a coroutine here, Update and
            // LateUpdate included, unlike Unity, which runs Start that way but reports an Update
            // that returns IEnumerator as an error.
            if (routine != null && !mb.m_destroyed && mb.gameObject.activeInHierarchy)
            {
                EngineLoop.StartCoroutine(new Coroutine(mb, routine, method));
            }
        }
    }

    /// <summary>Finds and calls script methods by name, any visibility, as SendMessage and the loop do.</summary>
    internal static class Messenger
    {
        private static readonly Dictionary<Type, Dictionary<string, List<MethodInfo>>> s_methods =
            new Dictionary<Type, Dictionary<string, List<MethodInfo>>>();

        private static List<MethodInfo> Methods(Type type, string name)
        {
            Dictionary<string, List<MethodInfo>> byName;
            if (!s_methods.TryGetValue(type, out byName))
            {
                byName = new Dictionary<string, List<MethodInfo>>();
                for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                {
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (m.IsGenericMethodDefinition || m.GetParameters().Length > 1)
                        {
                            continue;
                        }
                        List<MethodInfo> list;
                        if (!byName.TryGetValue(m.Name, out list))
                        {
                            list = new List<MethodInfo>();
                            byName[m.Name] = list;
                        }
                        // a derived class's method hides a base one with the same parameters
                        bool hidden = list.Exists(x => SameParameters(x, m));
                        if (!hidden)
                        {
                            list.Add(m);
                        }
                    }
                }
                s_methods[type] = byName;
            }
            List<MethodInfo> found;
            return byName.TryGetValue(name, out found) ? found : null;
        }

        private static bool SameParameters(MethodInfo a, MethodInfo b)
        {
            ParameterInfo[] pa = a.GetParameters();
            ParameterInfo[] pb = b.GetParameters();
            return pa.Length == pb.Length && (pa.Length == 0 || pa[0].ParameterType == pb[0].ParameterType);
        }

        internal static MethodInfo FindNoArg(Type type, string name)
        {
            List<MethodInfo> list = Methods(type, name);
            if (list == null)
            {
                return null;
            }
            return list.Find(m => m.GetParameters().Length == 0);
        }

        /// <summary>A method named <paramref name="name"/> that takes <paramref name="value"/> (or nothing).</summary>
        internal static MethodInfo FindMethod(Type type, string name, object value, bool preferArgument)
        {
            List<MethodInfo> list = Methods(type, name);
            if (list == null)
            {
                return null;
            }
            MethodInfo noArg = null;
            MethodInfo oneArg = null;
            foreach (MethodInfo m in list)
            {
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 0)
                {
                    noArg = noArg ?? m;
                }
                else if (value == null ? !ps[0].ParameterType.IsValueType || Nullable.GetUnderlyingType(ps[0].ParameterType) != null
                                       : ps[0].ParameterType.IsInstanceOfType(value))
                {
                    oneArg = oneArg ?? m;
                }
            }
            if (value != null || preferArgument)
            {
                return oneArg ?? noArg;
            }
            return noArg ?? oneArg;
        }

        internal static object Invoke(object target, MethodInfo m, object value)
        {
            try
            {
                return m.Invoke(target, m.GetParameters().Length == 0 ? null : new object[] { value });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
        }

        /// <summary>Calls the method on every script of the object; true when some script has it.</summary>
        internal static bool Send(GameObject go, string methodName, object value)
        {
            // Only a null or destroyed object is skipped: scripts on an inactive object still get
            // the call here, unlike Unity's SendMessage, which does not send to inactive objects.
            if (go == null || go.m_destroyed)
            {
                return false;
            }
            bool received = false;
            foreach (Component c in go.m_components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.m_destroyed)
                {
                    continue;
                }
                MethodInfo m = FindMethod(mb.GetType(), methodName, value, true);
                if (m == null)
                {
                    continue;
                }
                received = true;
                // A receiver that is a coroutine runs as one, as Unity starts it.
                IEnumerator routine = Invoke(mb, m, value) as IEnumerator;
                if (routine != null && !mb.m_destroyed && mb.gameObject.activeInHierarchy)
                {
                    EngineLoop.StartCoroutine(new Coroutine(mb, routine, methodName));
                }
            }
            return received;
        }
    }

    /// <summary>Finds script classes by name, as AddComponent(string) and GetComponent(string) do.</summary>
    internal static class TypeFinder
    {
        private static readonly Dictionary<string, Type> s_cache = new Dictionary<string, Type>();

        internal static Type Find(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            Type found;
            if (s_cache.TryGetValue(name, out found))
            {
                return found;
            }
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = a.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types;
                }
                foreach (Type t in types)
                {
                    if (t != null && (t.FullName == name || t.Name == name) && typeof(Component).IsAssignableFrom(t))
                    {
                        found = t;
                        break;
                    }
                }
                if (found != null)
                {
                    break;
                }
            }
            s_cache[name] = found;
            return found;
        }
    }

    /// <summary>Deep copy of a GameObject tree for Instantiate: objects, components and their fields.</summary>
    internal static class Cloner
    {
        private static readonly HashSet<Type> s_engineBases = new HashSet<Type>
        {
            typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(Transform)
        };

        internal static GameObject CloneTree(GameObject src, Vector3 position, Quaternion rotation)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject root = CloneStructure(src, null, map);
            root.name = src.name + "(Clone)";
            root.transform.localPosition = position;
            root.transform.localRotation = rotation;
            root.transform.localScale = src.transform.localScale;
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                Component from = pair.Key as Component;
                if (from != null && !(from is Transform))
                {
                    CopyFields(from, (Component)pair.Value, map);
                    ((Component)pair.Value).AfterClone();
                }
            }
            EngineLoop.RefreshActivation(root);
            return root;
        }

        private static GameObject CloneStructure(GameObject src, GameObject parent, Dictionary<Object, Object> map)
        {
            GameObject dst = new GameObject(src.name, true);
            dst.SetActiveSilently(src.activeSelf);
            dst.layer = src.layer;
            dst.tag = src.tag;
            dst.m_placeholder = src.m_placeholder;
            dst.m_complete = src.m_complete;
            map[src] = dst;
            map[src.transform] = dst.transform;
            if (parent != null)
            {
                dst.transform.AttachLocal(parent.transform);
                dst.transform.localPosition = src.transform.localPosition;
                dst.transform.localRotation = src.transform.localRotation;
                dst.transform.localScale = src.transform.localScale;
            }
            foreach (Component c in src.m_components)
            {
                if (c is Transform)
                {
                    continue;
                }
                Component copy = dst.CreateComponentInstance(c.GetType());
                dst.m_components.Add(copy);
                map[c] = copy;
                MonoBehaviour mb = copy as MonoBehaviour;
                if (mb != null)
                {
                    EngineLoop.RegisterBehaviour(mb);
                }
            }
            foreach (Transform child in src.transform.m_children)
            {
                CloneStructure(child.gameObject, dst, map);
            }
            return dst;
        }

        private static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            Behaviour fb = from as Behaviour;
            if (fb != null)
            {
                ((Behaviour)to).m_enabled = fb.m_enabled;
            }
            for (Type t = from.GetType(); t != null && !s_engineBases.Contains(t); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute), false))
                    {
                        continue;
                    }
                    if (typeof(Delegate).IsAssignableFrom(f.FieldType) || IsKeptCollection(f.FieldType))
                    {
                        // Unity does not copy delegates or dictionaries/sets: the copy keeps its own fresh value
                        continue;
                    }
                    f.SetValue(to, Remap(f.GetValue(from), map));
                }
            }
        }

        private static bool IsKeptCollection(Type type)
        {
            if (type.IsArray || type.IsValueType || type == typeof(string))
            {
                return false;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                return false;
            }
            return typeof(ICollection).IsAssignableFrom(type) && !typeof(Object).IsAssignableFrom(type);
        }

        private static object Remap(object value, Dictionary<Object, Object> map)
        {
            Object o = value as Object;
            if ((object)o != null)
            {
                Object mapped;
                return map.TryGetValue(o, out mapped) ? mapped : o;
            }
            Array array = value as Array;
            if (array != null && array.Rank == 1)
            {
                Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    copy.SetValue(Remap(array.GetValue(i), map), i);
                }
                return copy;
            }
            if (value != null && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in (IList)value)
                {
                    list.Add(Remap(item, map));
                }
                return list;
            }
            return value;
        }
    }

    /// <summary>Blank stand-ins for missing art (see Resources.Load and Transform.Find).</summary>
    internal static class Placeholders
    {
        internal static Transform MakeChild(Transform parent, string name)
        {
            GameObject go = new GameObject(name, true);
            go.m_placeholder = true;
            go.layer = parent.gameObject.layer;
            go.transform.AttachLocal(parent);
            return go.transform;
        }

        internal static GameObject MakeAsset(string path)
        {
            int slash = path.LastIndexOf('/');
            GameObject go = new GameObject(slash >= 0 ? path.Substring(slash + 1) : path, true);
            go.m_placeholder = true;
            go.m_asset = true;
            return go;
        }
    }
}
