using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Base of every system module (model). A model lives on its own GameObject made by ModelManager,
/// talks to the server, and hands results to the view objects that registered for a method name:
/// updateView(name, data) calls that method on each of them, as GameObject.SendMessage does.
/// Views and other code call into the model by name through notifyfunction.
/// </summary>
public class BaseModel : MonoBehaviour
{
    /// <summary>
    /// 模块类型
    /// </summary>
    public Model_Type ModelID;

    /// <summary>
    /// View objects by the method name they receive.
    /// </summary>
    public Dictionary<string, List<GameObject>> m_AllViewObjs = new Dictionary<string, List<GameObject>>();

    public BaseModel(Model_Type model_id)
    {
        ModelID = model_id;
    }

    public virtual void Start()
    {
        if (m_AllViewObjs == null)
        {
            m_AllViewObjs = new Dictionary<string, List<GameObject>>();
        }
    }

    /// <summary>
    /// Called on every model when the player has entered the game.
    /// </summary>
    public virtual void OnPlayerLogin()
    {
    }

    /// <summary>
    /// Called on every model when the player leaves the game.
    /// </summary>
    public virtual void OnPlayerLogout()
    {
    }

    /// <summary>
    /// Registers the model's message handlers on the logic client.
    /// </summary>
    public virtual void initNetwork()
    {
    }

    /// <summary>
    /// The object receives updateView(method_name, ...) from now on; registering twice has no effect.
    /// </summary>
    public void RegisterViewObject(string method_name, GameObject view_obj)
    {
        if (string.IsNullOrEmpty(method_name) || view_obj == null)
        {
            return;
        }
        if (m_AllViewObjs == null)
        {
            m_AllViewObjs = new Dictionary<string, List<GameObject>>();
        }
        List<GameObject> list;
        if (!m_AllViewObjs.TryGetValue(method_name, out list))
        {
            list = new List<GameObject>();
            m_AllViewObjs.Add(method_name, list);
        }
        if (!list.Contains(view_obj))
        {
            list.Add(view_obj);
        }
    }

    /// <summary>
    /// Removes the object from one method name.
    /// </summary>
    public void UngisterViewObject(string method_name, GameObject view_obj)
    {
        if (m_AllViewObjs == null || method_name == null)
        {
            return;
        }
        List<GameObject> list;
        if (m_AllViewObjs.TryGetValue(method_name, out list))
        {
            list.Remove(view_obj);
        }
    }

    /// <summary>
    /// Removes the object from every method name.
    /// </summary>
    public void UngisterViewObject(GameObject view_obj)
    {
        if (m_AllViewObjs == null)
        {
            return;
        }
        foreach (List<GameObject> list in m_AllViewObjs.Values)
        {
            list.Remove(view_obj);
        }
    }

    /// <summary>
    /// Calls method_name(data) on every view object registered for it. Destroyed objects are
    /// dropped; objects without such a method are skipped.
    /// </summary>
    public void updateView(string method_name, object data)
    {
        SendToViews(method_name, data, true);
    }

    public void updateView(string method_name)
    {
        SendToViews(method_name, null, false);
    }

    private void SendToViews(string method_name, object data, bool with_data)
    {
        if (m_AllViewObjs == null || method_name == null)
        {
            return;
        }
        List<GameObject> list;
        if (!m_AllViewObjs.TryGetValue(method_name, out list))
        {
            return;
        }
        list.RemoveAll(delegate(GameObject obj) { return obj == null; });
        // A receiver may register or unregister views while it runs.
        foreach (GameObject obj in list.ToArray())
        {
            if (obj == null)
            {
                continue;
            }
            if (with_data)
            {
                obj.SendMessage(method_name, data, SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                obj.SendMessage(method_name, SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    /// <summary>
    /// Calls this model's own method of that name (private ones too), with arg when the method
    /// takes a parameter and with nothing when it takes none. Returns the method's result.
    /// </summary>
    public object notifyfunction(string method_name, object arg)
    {
        return CallMethod(method_name, arg, true);
    }

    public object notifyfunction(string method_name)
    {
        return CallMethod(method_name, null, false);
    }

    private object CallMethod(string method_name, object arg, bool has_arg)
    {
        List<MethodInfo> methods = new List<MethodInfo>();
        for (Type t = GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
        {
            foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (m.Name == method_name)
                {
                    methods.Add(m);
                }
            }
        }
        MethodInfo method = null;
        object value = arg;
        if (has_arg && arg != null)
        {
            // The method whose parameter takes the argument as it is, else one that takes it converted.
            method = methods.Find(delegate(MethodInfo m) { return TakesOne(m) && m.GetParameters()[0].ParameterType.IsInstanceOfType(arg); });
            if (method == null && arg is IConvertible)
            {
                method = methods.Find(delegate(MethodInfo m) { return TakesOne(m) && typeof(IConvertible).IsAssignableFrom(m.GetParameters()[0].ParameterType); });
                if (method != null)
                {
                    Type to = ParamType(method);
                    value = to.IsEnum ? Enum.ToObject(to, arg) : Convert.ChangeType(arg, to);
                }
            }
        }
        if (method == null)
        {
            method = methods.Find(delegate(MethodInfo m) { return TakesNone(m); });
        }
        if (method == null && (!has_arg || arg == null))
        {
            method = methods.Find(delegate(MethodInfo m) { return TakesOne(m) && !ParamType(m).IsValueType; });
        }
        if (method == null)
        {
            Helper.LogError(GetType().Name + ".notifyfunction: no method " + method_name + " for " + (arg == null ? "null" : arg.GetType().Name));
            return null;
        }
        ParameterInfo[] ps = method.GetParameters();
        object[] args = new object[ps.Length];
        for (int i = 0; i < ps.Length; i++)
        {
            args[i] = ps[i].HasDefaultValue ? ps[i].DefaultValue : null;
        }
        if (ps.Length > 0 && !TakesNone(method))
        {
            args[0] = value;
        }
        try
        {
            return method.Invoke(this, args);
        }
        catch (TargetInvocationException e)
        {
            Helper.LogError(GetType().Name + "." + method_name + ": " + e.InnerException);
            return null;
        }
    }

    private static Type ParamType(MethodInfo m)
    {
        return m.GetParameters()[0].ParameterType;
    }

    // Every parameter has a default value (or there is none).
    private static bool TakesNone(MethodInfo m)
    {
        foreach (ParameterInfo p in m.GetParameters())
        {
            if (!p.HasDefaultValue)
            {
                return false;
            }
        }
        return true;
    }

    // One parameter without a default, the rest with one.
    private static bool TakesOne(MethodInfo m)
    {
        ParameterInfo[] ps = m.GetParameters();
        if (ps.Length == 0 || ps[0].ParameterType.IsByRef)
        {
            return false;
        }
        for (int i = 1; i < ps.Length; i++)
        {
            if (!ps[i].HasDefaultValue)
            {
                return false;
            }
        }
        return true;
    }
}
