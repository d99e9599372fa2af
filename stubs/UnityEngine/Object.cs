// Stands in for the Unity engine: the object model (Object, GameObject, Component, Transform).
// Written from the game's calls: a plain scene tree with active state, components, placeholders for missing art.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions
    {
        RequireReceiver = 0,
        DontRequireReceiver = 1
    }

    public enum PrimitiveType
    {
        Sphere = 0,
        Capsule = 1,
        Cylinder = 2,
        Cube = 3,
        Plane = 4,
        Quad = 5
    }

    public enum Space
    {
        World = 0,
        Self = 1
    }

    public class Object
    {
        private string m_name = string.Empty;
        internal bool m_destroyed;
        internal bool m_destroyPending;
        private static int s_nextId;
        private readonly int m_instanceId = ++s_nextId;

        public virtual string name
        {
            get { return m_name; }
            set { m_name = value ?? string.Empty; }
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        public override bool Equals(object other)
        {
            if (other == null)
            {
                return m_destroyed;
            }
            Object o = other as Object;
            if ((object)o == null)
            {
                return false;
            }
            return this == o;
        }

        public override int GetHashCode()
        {
            return m_instanceId;
        }

        private static bool IsNull(Object o)
        {
            return (object)o == null || o.m_destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a);
            bool bn = IsNull(b);
            if (an || bn)
            {
                return an && bn;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        // ---- creation ----

        public static Object Instantiate(Object original)
        {
            return Clone(original, false, Vector3.zero, Quaternion.identity);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Clone(original, true, position, rotation);
        }

        /// <summary>A GameObject (or a component's GameObject) is copied with its whole tree, placed at the root at the
        /// original's world position and rotation unless given; other objects are copied field by field.</summary>
        private static Object Clone(Object original, bool placed, Vector3 position, Quaternion rotation)
        {
            if (IsNull(original))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject srcGo = original as GameObject;
            Component srcComp = original as Component;
            if (srcComp != null)
            {
                srcGo = srcComp.gameObject;
            }
            if (srcGo != null)
            {
                Transform st = srcGo.transform;
                GameObject clone = Cloner.CloneTree(srcGo, placed ? position : st.position, placed ? rotation : st.rotation);
                if (srcComp != null)
                {
                    int index = srcGo.m_components.IndexOf(srcComp);
                    return clone.m_components[index];
                }
                return clone;
            }
            Material material = original as Material;
            Object copy = material != null ? new Material(material) : (Object)original.MemberwiseClone();
            copy.m_destroyed = false;
            copy.m_destroyPending = false;
            copy.m_name = original.m_name + "(Clone)";
            return copy;
        }

        // ---- destruction ----

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj))
            {
                return;
            }
            EngineLoop.ScheduleDestroy(obj, t);
        }

        public static void DestroyObject(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void DestroyObject(Object obj, float t)
        {
            Destroy(obj, t);
        }

        public static void DestroyImmediate(Object obj)
        {
            DestroyImmediate(obj, false);
        }

        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (IsNull(obj))
            {
                return;
            }
            // allowDestroyingAssets is ignored in this stub, and any object, assets included, is
            // destroyed; Unity refuses to destroy an asset unless that flag is true.
            obj.DestroyNow();
        }

        internal virtual void DestroyNow()
        {
            m_destroyed = true;
        }

        // ---- finding ----

        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in EngineLoop.AllGameObjects(false))
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }
                if (type.IsAssignableFrom(typeof(GameObject)))
                {
                    found.Add(go);
                }
                foreach (Component c in go.m_components)
                {
                    if (type.IsInstanceOfType(c))
                    {
                        found.Add(c);
                    }
                }
            }
            return found.ToArray();
        }

        public static Object FindObjectOfType(Type type)
        {
            Object[] found = FindObjectsOfType(type);
            return found.Length > 0 ? found[0] : null;
        }

    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        private Transform m_transform;
        private bool m_activeSelf = true;
        private int m_layer;
        private string m_tag = "Untagged";

        /// <summary>Blank stand-in for missing art: missing children, and the engine's and NGUI's components, appear on first
        /// lookup.</summary>
        internal bool m_placeholder;

        /// <summary>Its children are all listed (prefab "complete=true"): a missing child is not made blank.</summary>
        internal bool m_complete;

        /// <summary>A loaded asset (prefab template): never active in the scene, never found by Find.</summary>
        internal bool m_asset;

        [ThreadStatic]
        internal static GameObject s_constructing;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, true)
        {
        }

        public GameObject(string name, params Type[] components) : this(name, true)
        {
            if (components != null)
            {
                foreach (Type t in components)
                {
                    AddComponent(t);
                }
            }
        }

        internal GameObject(string name, bool register)
        {
            this.name = name;
            m_transform = (Transform)CreateComponentInstance(typeof(Transform));
            m_components.Add(m_transform);
            if (register)
            {
                EngineLoop.RegisterRoot(this);
            }
        }

        internal Component CreateComponentInstance(Type type)
        {
            GameObject previous = s_constructing;
            s_constructing = this;
            try
            {
                Component c;
                if (type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                {
                    c = (Component)Activator.CreateInstance(type, true);
                }
                else
                {
                    // a script with only constructors that take arguments: the shortest one, with default values
                    ConstructorInfo best = null;
                    foreach (ConstructorInfo ci in type.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                    {
                        if (best == null || ci.GetParameters().Length < best.GetParameters().Length)
                        {
                            best = ci;
                        }
                    }
                    ParameterInfo[] ps = best.GetParameters();
                    object[] args = new object[ps.Length];
                    for (int i = 0; i < ps.Length; i++)
                    {
                        Type pt = ps[i].ParameterType;
                        args[i] = ps[i].HasDefaultValue ? ps[i].DefaultValue : (pt.IsValueType ? Activator.CreateInstance(pt) : null);
                    }
                    c = (Component)best.Invoke(args);
                }
                c.m_gameObject = this;
                return c;
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException ?? e;
            }
            finally
            {
                s_constructing = previous;
            }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public Transform transform
        {
            get { return m_transform; }
        }

        public bool activeSelf
        {
            get { return m_activeSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                if (m_destroyed || !m_activeSelf)
                {
                    return false;
                }
                Transform p = m_transform.parent;
                if (p == null)
                {
                    return !m_asset;
                }
                return p.gameObject.activeInHierarchy;
            }
        }

        public bool active
        {
            get { return activeInHierarchy; }
            set { SetActive(value); }
        }

        public void SetActive(bool value)
        {
            if (m_destroyed || m_activeSelf == value)
            {
                return;
            }
            m_activeSelf = value;
            EngineLoop.RefreshActivation(this);
        }

        internal void SetActiveSilently(bool value)
        {
            m_activeSelf = value;
        }

        public int layer
        {
            get { return m_layer; }
            // Any int is stored in this stub; Unity rejects a layer outside 0 to 31 with an error.
            set { m_layer = value; }
        }

        public string tag
        {
            get { return m_tag; }
            // Any string is accepted as a tag in this stub, unlike Unity, which throws when the
            // tag is not defined in the project.
            set { m_tag = value; }
        }

        // ---- components ----

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(string className)
        {
            Type t = TypeFinder.Find(className);
            if (t == null || !typeof(Component).IsAssignableFrom(t))
            {
                Debug.LogError("AddComponent: script class '" + className + "' can not be found");
                return null;
            }
            return AddComponent(t);
        }

        public Component AddComponent(Type componentType)
        {
            if (m_destroyed)
            {
                return null;
            }
            if (componentType == typeof(Transform))
            {
                return m_transform;
            }
            if (componentType.IsAbstract || componentType.IsInterface)
            {
                Debug.LogError("AddComponent: cannot add abstract class " + componentType.Name);
                return null;
            }
            Component c = CreateComponentInstance(componentType);
            m_components.Add(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                EngineLoop.RegisterBehaviour(mb);
                if (activeInHierarchy)
                {
                    EngineLoop.AwakeAndEnable(mb);
                }
            }
            return c;
        }

        internal Component FindComponent(Type type)
        {
            foreach (Component c in m_components)
            {
                if (!c.m_destroyed && type.IsInstanceOfType(c))
                {
                    return c;
                }
            }
            return null;
        }

        /// <summary>Scripts of the plug-ins (NGUI) that a placeholder makes on lookup, as it makes the engine's parts.</summary>
        public static readonly HashSet<Type> PlaceholderScripts = new HashSet<Type>();

        /// <summary>The type a placeholder adds when asked for <paramref name="type"/>, or null when none fits: an engine
        /// part or a plug-in's script, never a script of the game (only its wiring or its own AddComponent puts one).</summary>
        internal static Type PlaceholderTypeFor(Type type)
        {
            if (type == typeof(Collider))
            {
                return typeof(BoxCollider);
            }
            if (type == typeof(Renderer))
            {
                return typeof(MeshRenderer);
            }
            if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract || type.IsInterface || type.ContainsGenericParameters)
            {
                return null;
            }
            if (type == typeof(Component) || type == typeof(Behaviour) || type == typeof(MonoBehaviour))
            {
                return null;
            }
            if (type.Assembly != typeof(GameObject).Assembly && !PlaceholderScripts.Contains(type))
            {
                return null;
            }
            return type;
        }

        public Component GetComponent(Type type)
        {
            if (type == null)
            {
                return null;
            }
            Component c = FindComponent(type);
            // On a placeholder this stub adds a missing engine or listed plug-in component on
            // lookup and returns it, while Unity's GetComponent never adds anything and returns
            // null when nothing matches.
            if (c == null && m_placeholder && !m_destroyed)
            {
                Type add = PlaceholderTypeFor(type);
                if (add != null)
                {
                    c = AddComponent(add);
                }
            }
            return c;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(string type)
        {
            Type t = TypeFinder.Find(type);
            return t == null ? null : GetComponent(t);
        }

        public Component[] GetComponents(Type type)
        {
            List<Component> list = new List<Component>();
            foreach (Component c in m_components)
            {
                if (!c.m_destroyed && type.IsInstanceOfType(c))
                {
                    list.Add(c);
                }
            }
            return list.ToArray();
        }

        public T[] GetComponents<T>()
        {
            List<T> list = new List<T>();
            foreach (Component c in m_components)
            {
                if (!c.m_destroyed && c is T)
                {
                    list.Add((T)(object)c);
                }
            }
            return list.ToArray();
        }

        public Component GetComponentInChildren(Type type)
        {
            Component found = FindInChildren(type);
            // On an active placeholder, a miss adds the component here instead of returning null
            // as Unity does; a renderer goes on a new child node, any other type on this object
            // itself.
            if (found == null && m_placeholder && activeInHierarchy)
            {
                Type add = PlaceholderTypeFor(type);
                if (add != null)
                {
                    // A model's renderer stands on its mesh's own node under the root, never on the root.
                    found = (typeof(Renderer).IsAssignableFrom(add) ? Placeholders.MakeChild(m_transform, add.Name).gameObject : this).AddComponent(add);
                }
            }
            return found;
        }

        private Component FindInChildren(Type type)
        {
            if (!activeInHierarchy)
            {
                return null;
            }
            Component c = FindComponent(type);
            if (c != null)
            {
                return c;
            }
            foreach (Transform child in m_transform.m_children)
            {
                c = child.gameObject.FindInChildren(type);
                if (c != null)
                {
                    return c;
                }
            }
            return null;
        }

        public T GetComponentInChildren<T>()
        {
            return (T)(object)GetComponentInChildren(typeof(T));
        }

        public Component[] GetComponentsInChildren(Type type)
        {
            return GetComponentsInChildren(type, false);
        }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            List<Component> list = new List<Component>();
            CollectInChildren(type, includeInactive, list);
            return list.ToArray();
        }

        private void CollectInChildren(Type type, bool includeInactive, List<Component> list)
        {
            if (!includeInactive && !activeInHierarchy)
            {
                return;
            }
            foreach (Component c in m_components)
            {
                if (!c.m_destroyed && type.IsInstanceOfType(c))
                {
                    list.Add(c);
                }
            }
            foreach (Transform child in m_transform.m_children)
            {
                child.gameObject.CollectInChildren(type, includeInactive, list);
            }
        }

        public T[] GetComponentsInChildren<T>()
        {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            Component[] all = GetComponentsInChildren(typeof(T), includeInactive);
            T[] result = new T[all.Length];
            for (int i = 0; i < all.Length; i++)
            {
                result[i] = (T)(object)all[i];
            }
            return result;
        }

        // ---- messages ----

        public void SendMessage(string methodName)
        {
            SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, object value)
        {
            SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            SendMessage(methodName, null, options);
        }

        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!Messenger.Send(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
            }
        }

        public void BroadcastMessage(string methodName)
        {
            BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver);
        }

        public void BroadcastMessage(string methodName, object parameter)
        {
            BroadcastMessage(methodName, parameter, SendMessageOptions.RequireReceiver);
        }

        public void BroadcastMessage(string methodName, SendMessageOptions options)
        {
            BroadcastMessage(methodName, null, options);
        }

        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            bool received = Broadcast(methodName, parameter);
            if (!received && options == SendMessageOptions.RequireReceiver)
            {
                Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
            }
        }

        private bool Broadcast(string methodName, object parameter)
        {
            if (!activeInHierarchy)
            {
                return false;
            }
            bool received = Messenger.Send(this, methodName, parameter);
            foreach (Transform child in m_transform.ChildrenSnapshot())
            {
                received |= child.gameObject.Broadcast(methodName, parameter);
            }
            return received;
        }

        // ---- shortcuts (Unity 4) ----

        public Camera camera { get { return GetComponent<Camera>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public Light light { get { return GetComponent<Light>(); } }
        // ---- finding ----

        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            bool rooted = name.StartsWith("/");
            string path = rooted ? name.Substring(1) : name;
            string[] parts = path.Split('/');
            foreach (GameObject go in EngineLoop.AllGameObjects(false))
            {
                if (!go.activeInHierarchy || go.name != parts[parts.Length - 1])
                {
                    continue;
                }
                if (MatchesPathUpwards(go.transform, parts, rooted))
                {
                    return go;
                }
            }
            return null;
        }

        private static bool MatchesPathUpwards(Transform t, string[] parts, bool rooted)
        {
            for (int i = parts.Length - 1; i >= 0; i--)
            {
                if (t == null || t.name != parts[i])
                {
                    return false;
                }
                t = t.parent;
            }
            return !rooted || t == null;
        }

        public static GameObject FindWithTag(string tag)
        {
            foreach (GameObject go in EngineLoop.AllGameObjects(false))
            {
                // A tag that is not defined gives null in this stub, unlike Unity, which throws.
                if (go.activeInHierarchy && go.m_tag == tag)
                {
                    return go;
                }
            }
            return null;
        }

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            GameObject go = new GameObject(type.ToString());
            // The mesh is a new empty Mesh in this stub, while Unity fills it with the primitive's
            // geometry.
            go.AddComponent<MeshFilter>().sharedMesh = new Mesh();
            go.AddComponent<MeshRenderer>();
            switch (type)
            {
                case PrimitiveType.Capsule:
                case PrimitiveType.Cylinder:
                    go.AddComponent<CapsuleCollider>();
                    break;
                default:
                    // Sphere, Cube, Plane and Quad all get a BoxCollider in this stub; Unity gives
                    // a sphere a SphereCollider and a plane or quad a MeshCollider.
                    go.AddComponent<BoxCollider>();
                    break;
            }
            return go;
        }

        internal override void DestroyNow()
        {
            EngineLoop.DestroyGameObject(this);
        }
    }

    public class Component : Object
    {
        internal GameObject m_gameObject;

        protected Component()
        {
            m_gameObject = GameObject.s_constructing;
        }

        public GameObject gameObject
        {
            get { return m_gameObject; }
        }

        public Transform transform
        {
            get { return m_gameObject == null ? null : m_gameObject.transform; }
        }

        public override string name
        {
            get { return m_gameObject == null ? base.name : m_gameObject.name; }
            set
            {
                if (m_gameObject == null)
                {
                    base.name = value;
                }
                else
                {
                    m_gameObject.name = value;
                }
            }
        }

        public string tag
        {
            get { return m_gameObject.tag; }
            set { m_gameObject.tag = value; }
        }

        public Component GetComponent(Type type) { return m_gameObject.GetComponent(type); }
        public T GetComponent<T>() { return m_gameObject.GetComponent<T>(); }
        public Component GetComponent(string type) { return m_gameObject.GetComponent(type); }
        public Component[] GetComponents(Type type) { return m_gameObject.GetComponents(type); }
        public T[] GetComponents<T>() { return m_gameObject.GetComponents<T>(); }
        public Component GetComponentInChildren(Type type) { return m_gameObject.GetComponentInChildren(type); }
        public T GetComponentInChildren<T>() { return m_gameObject.GetComponentInChildren<T>(); }
        public Component[] GetComponentsInChildren(Type type) { return m_gameObject.GetComponentsInChildren(type); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive) { return m_gameObject.GetComponentsInChildren(type, includeInactive); }
        public T[] GetComponentsInChildren<T>() { return m_gameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_gameObject.GetComponentsInChildren<T>(includeInactive); }

        public void SendMessage(string methodName) { m_gameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { m_gameObject.SendMessage(methodName, value); }
        public void SendMessage(string methodName, SendMessageOptions options) { m_gameObject.SendMessage(methodName, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { m_gameObject.SendMessage(methodName, value, options); }
        public void BroadcastMessage(string methodName) { m_gameObject.BroadcastMessage(methodName); }
        public void BroadcastMessage(string methodName, object parameter) { m_gameObject.BroadcastMessage(methodName, parameter); }
        public void BroadcastMessage(string methodName, SendMessageOptions options) { m_gameObject.BroadcastMessage(methodName, options); }
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) { m_gameObject.BroadcastMessage(methodName, parameter, options); }

        public Camera camera { get { return m_gameObject.camera; } }
        public Collider collider { get { return m_gameObject.collider; } }
        public Animation animation { get { return m_gameObject.animation; } }
        public Renderer renderer { get { return m_gameObject.renderer; } }
        public Rigidbody rigidbody { get { return m_gameObject.rigidbody; } }
        public AudioSource audio { get { return m_gameObject.audio; } }
        public Light light { get { return m_gameObject.light; } }
        /// <summary>Called on a fresh copy made by Instantiate, after its fields were copied.</summary>
        internal virtual void AfterClone()
        {
        }

        internal override void DestroyNow()
        {
            if (this is Transform)
            {
                Debug.LogError("Can't destroy Transform component of '" + name + "'. If you want to destroy the game object, please call 'Destroy' on the game object instead.");
                return;
            }
            EngineLoop.DestroyComponent(this);
        }
    }
}
