// Stand-in for the JsonFx reader bundled with the A* Pathfinding Project
// (Pathfinding.Serialization.JsonFx.JsonReader). Untyped reading gives Dictionary<string, object>
// for objects, typed arrays (string[], int[], ...) for arrays whose items share one type and
// object[] otherwise, and int, long, double, string, bool or null for values. Typed reading fills
// the public fields and properties of T by name. Parsing is done by System.Text.Json.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.Json;

namespace Pathfinding.Serialization.JsonFx
{
    /// <summary>
    /// Parses the text once with System.Text.Json into a tree of dictionaries, arrays and plain
    /// values, closes the parsed document, and then, when a type is given, passes that tree through
    /// Coerce, which rebuilds each value recursively as the field, property, element or dictionary
    /// value type it fills; null or empty text gives null without parsing.
    /// </summary>
    public class JsonReader
    {
        public static T Deserialize<T>(string value)
        {
            return (T)Deserialize(value, typeof(T));
        }

        public static object Deserialize(string value, Type type)
        {
            if (string.IsNullOrEmpty(value)) return null;
            object tree;
            using (JsonDocument doc = JsonDocument.Parse(value))
            {
                tree = ToObject(doc.RootElement);
            }
            return type == null ? tree : Coerce(tree, type);
        }

        static object ToObject(JsonElement e)
        {
            switch (e.ValueKind)
            {
                case JsonValueKind.Object:
                    Dictionary<string, object> dict = new Dictionary<string, object>();
                    foreach (JsonProperty p in e.EnumerateObject()) dict[p.Name] = ToObject(p.Value);
                    return dict;
                case JsonValueKind.Array:
                    List<object> items = new List<object>();
                    foreach (JsonElement item in e.EnumerateArray()) items.Add(ToObject(item));
                    Type common = null;
                    foreach (object o in items)
                    {
                        Type t = o != null ? o.GetType() : null;
                        if (common == null) common = t;
                        if (t == null || t != common) { common = typeof(object); break; }
                    }
                    if (common == null) common = typeof(object);
                    Array arr = Array.CreateInstance(common, items.Count);
                    for (int i = 0; i < items.Count; ++i) arr.SetValue(items[i], i);
                    return arr;
                case JsonValueKind.String:
                    return e.GetString();
                case JsonValueKind.Number:
                    int i32;
                    if (e.TryGetInt32(out i32)) return i32;
                    long i64;
                    if (e.TryGetInt64(out i64)) return i64;
                    return e.GetDouble();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                default:
                    return null;
            }
        }

        static object Coerce(object value, Type type)
        {
            if (value == null) return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type.IsInstanceOfType(value)) return value;
            if (type == typeof(string)) return Convert.ToString(value, CultureInfo.InvariantCulture);
            if (type.IsEnum)
            {
                if (value is string) return Enum.Parse(type, (string)value, true);
                return Enum.ToObject(type, Convert.ToInt64(value, CultureInfo.InvariantCulture));
            }
            if (type.IsPrimitive || type == typeof(decimal))
            {
                return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
            if (Nullable.GetUnderlyingType(type) != null) return Coerce(value, Nullable.GetUnderlyingType(type));

            Array source = value as Array;
            if (source != null)
            {
                if (type.IsArray)
                {
                    Type elem = type.GetElementType();
                    Array arr = Array.CreateInstance(elem, source.Length);
                    for (int i = 0; i < source.Length; ++i) arr.SetValue(Coerce(source.GetValue(i), elem), i);
                    return arr;
                }
                if (typeof(IList).IsAssignableFrom(type))
                {
                    Type elem = type.IsGenericType ? type.GetGenericArguments()[0] : typeof(object);
                    IList list = (IList)Activator.CreateInstance(type);
                    foreach (object o in source) list.Add(Coerce(o, elem));
                    return list;
                }
            }

            Dictionary<string, object> dict = value as Dictionary<string, object>;
            if (dict != null)
            {
                if (typeof(IDictionary).IsAssignableFrom(type))
                {
                    Type valType = type.IsGenericType ? type.GetGenericArguments()[1] : typeof(object);
                    IDictionary result = (IDictionary)Activator.CreateInstance(type);
                    foreach (KeyValuePair<string, object> kv in dict) result[kv.Key] = Coerce(kv.Value, valType);
                    return result;
                }
                object obj = Activator.CreateInstance(type);
                foreach (KeyValuePair<string, object> kv in dict)
                {
                    FieldInfo f = type.GetField(kv.Key, BindingFlags.Public | BindingFlags.Instance);
                    if (f != null)
                    {
                        f.SetValue(obj, Coerce(kv.Value, f.FieldType));
                        continue;
                    }
                    PropertyInfo p = type.GetProperty(kv.Key, BindingFlags.Public | BindingFlags.Instance);
                    if (p != null && p.CanWrite) p.SetValue(obj, Coerce(kv.Value, p.PropertyType), null);
                }
                return obj;
            }
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
