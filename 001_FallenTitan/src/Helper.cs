using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using ZalveFen;
using FallenTitan;

/// <summary>
/// Static helpers used across the game: logging, parsing, UI element changes by path, local table
/// reads and object loading. The UI helpers it shares with FTFunctionClass (ChangeSprite,
/// ChangeLabeText, GetInputTxt, ChangeTexture, SetVisible, SetLayer, ComputeLabelSize,
/// GetCheckBoxId, GetSkillCommandByID) are FTFunctionClass's own, reached through this class.
/// </summary>
public class Helper : FTFunctionClass
{
    /// <summary>
    /// Most digits a shown damage number has, plus its sign (sprites num1..numMAX_BIT).
    /// </summary>
    public const int MAX_BIT = 10;

    /// <summary>
    /// Marks a vector that was not set.
    /// </summary>
    public static readonly Vector3 p_SpacailVector3 = new Vector3(-10000f, -10000f, -10000f);

    /// <summary>
    /// Colour codes of the item grades GC_White..GC_Orange (GradeColor).
    /// </summary>
    private static readonly string[] m_grade_color = { "[FFFFFF]", "[7694FD]", "[C87BFB]", "[F47ABB]", "[E37E84]" };

    public delegate void ChildDelegate(GameObject child, object user_data);

    public static void Log(object message)
    {
        Debug.Log(message);
    }

    public static void LogWarning(object message)
    {
        Debug.LogWarning(message);
    }

    public static void LogError(object message)
    {
        Debug.LogError(message);
    }

    /// <summary>
    /// Parses "(x,y,z)" (brackets optional); an empty or bad part is 0.
    /// </summary>
    public static Vector3 stringToVector3(string str)
    {
        float[] v = new float[3];
        if (string.IsNullOrEmpty(str))
        {
            return Vector3.zero;
        }
        string[] parts = str.Trim().Trim('(', ')').Split(',');
        for (int i = 0; i < parts.Length && i < 3; i++)
        {
            float.TryParse(parts[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out v[i]);
        }
        return new Vector3(v[0], v[1], v[2]);
    }

    /// <summary>
    /// Loads the prefab at path into holder.obj and puts it under parent at the origin.
    /// </summary>
    public static IEnumerator loadObject(string path, GTResourceManager.GameObjectHolder holder, GameObject parent)
    {
        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsync(holder, path, true));
        if (holder.obj == null)
        {
            LogWarning("loadObject failed: " + path);
            yield break;
        }
        if (parent != null)
        {
            holder.obj.transform.parent = parent.transform;
            holder.obj.transform.localPosition = Vector3.zero;
            holder.obj.transform.localRotation = Quaternion.identity;
            holder.obj.transform.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// Sets the text of the UIInput at path.
    /// </summary>
    public static UIInput ChangeInputText(Transform root, string path, string txt)
    {
        if (root == null)
        {
            return null;
        }
        Transform input_tran = root.Find(path);
        if (input_tran == null)
        {
            return null;
        }
        UIInput input = input_tran.GetComponent<UIInput>();
        if (input != null)
        {
            input.text = txt;
        }
        return input;
    }

    /// <summary>
    /// Sets the UICheckbox at path.
    /// </summary>
    public static void SetCheckBoxState(Transform root, string path, bool is_check)
    {
        if (root == null)
        {
            return;
        }
        Transform check_tran = root.Find(path);
        if (check_tran != null)
        {
            ChangeCheckboxState(check_tran, is_check);
        }
    }

    /// <summary>
    /// The first descendant of obj (obj itself included) with that name, searched depth first.
    /// </summary>
    public static GameObject findChild(GameObject obj, string name)
    {
        if (obj == null || string.IsNullOrEmpty(name))
        {
            return null;
        }
        if (obj.name == name)
        {
            return obj;
        }
        foreach (Transform child in obj.transform)
        {
            GameObject found = findChild(child.gameObject, name);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    /// <summary>
    /// Calls func on every descendant of obj (obj included) with that name.
    /// </summary>
    public static void foreachChildRecursive(GameObject obj, string name, ChildDelegate func, object user_data)
    {
        if (obj == null || func == null)
        {
            return;
        }
        if (obj.name == name)
        {
            func(obj, user_data);
        }
        foreach (Transform child in obj.transform)
        {
            foreachChildRecursive(child.gameObject, name, func, user_data);
        }
    }

    /// <summary>
    /// A new instance of the class named class_name (this assembly first), or null.
    /// </summary>
    public static object createObjectByString(string class_name)
    {
        if (string.IsNullOrEmpty(class_name))
        {
            return null;
        }
        Type type = typeof(Helper).Assembly.GetType(class_name) ?? Type.GetType(class_name);
        if (type == null)
        {
            LogError("createObjectByString: no class " + class_name);
            return null;
        }
        return Activator.CreateInstance(type);
    }

    public static string readLocalTableToStr(string sql, ref localItem item, string column_name)
    {
        return ReadLocalTableStr(sql, ref item, column_name);
    }

    public static int readLocalTableToInt(string sql, ref localItem item, string column_name)
    {
        return ReadLocalTable(sql, ref item, column_name);
    }

    /// <summary>
    /// True when every component of a is within precision of b; angles compare the shortest way
    /// round.
    /// </summary>
    public static bool JudgeIsEnd(Vector3 a, Vector3 b, bool is_angle, float precision)
    {
        float[] pa = { a.x, a.y, a.z };
        float[] pb = { b.x, b.y, b.z };
        for (int i = 0; i < 3; i++)
        {
            float d = is_angle ? Mathf.DeltaAngle(pa[i], pb[i]) : pa[i] - pb[i];
            if (Mathf.Abs(d) > precision)
            {
                return false;
            }
        }
        return true;
    }

    public static void setAnimSpeed(AnimationState state, float speed)
    {
        if (state != null)
        {
            state.speed = speed;
        }
    }

    /// <summary>
    /// The decimal digits of |num|, most significant first (0 gives one digit 0).
    /// </summary>
    public static void splitNum(int num, out List<int> digits)
    {
        digits = new List<int>();
        long n = Math.Abs((long)num);
        do
        {
            digits.Insert(0, (int)(n % 10));
            n /= 10;
        }
        while (n > 0);
    }

    public static bool isInterger(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return false;
        }
        foreach (char c in str)
        {
            if (c < '0' || c > '9')
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// True when str is not empty and holds only ASCII digits and letters.
    /// </summary>
    public static bool isIntergerOrLetter(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return false;
        }
        foreach (char c in str)
        {
            if (!((c >= '0' && c <= '9') || (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z')))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// NGUI colour code of a GradeColor value; white for any other value.
    /// </summary>
    public static string getGradeColorStr(int grade)
    {
        int index = grade - (int)GradeColor.GC_White;
        if (index < 0 || index >= m_grade_color.Length)
        {
            return m_grade_color[0];
        }
        return m_grade_color[index];
    }
}
