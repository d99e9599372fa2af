/*
 * Base class for components saved to scene XML. Transform and other values are stored as strings
 * in Unity's vector ToString form, such as "(1.0, 2.0, 3.0)". UpdateTransform writes them, and
 * SetAttribute parses them back through StringToVector3. Subclasses override GetAttribute and
 * SetAttribute to add their own fields.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Xml.Serialization;

public class FTComponent : MonoBehaviour
{
    [Serializable]
    public class FTAttribute
    {
        [XmlAttribute]
        [HideInInspector]
        public string position;
        [XmlAttribute]
        [HideInInspector]
        public string rotation;
        [XmlAttribute]
        [HideInInspector]
        public string scale;
    }

    public static Vector3 StringToVector3(string vector)
    {
        if (string.IsNullOrEmpty(vector))
        {
            return Vector3.zero;
        }
        vector = DeleteNullChar(vector);
        // Spaces are removed, the first and last characters dropped, and the rest split on commas:
        // "(1.0, 2.5, 3.0)" becomes 1.0, 2.5 and 3.0. Any part count other than three, or a parse
        // error, gives Vector3.zero.
        string[] sArray = vector.Substring(1, vector.Length - 2).Split(',');
        if (sArray.Length == 3)
        {
            try
            {
                float x = Convert.ToSingle(sArray[0]);
                float y = Convert.ToSingle(sArray[1]);
                float z = Convert.ToSingle(sArray[2]);

                return new Vector3(x, y, z);
            }
            catch (Exception exp)
            {
                Helper.LogError("convert to vecotr3 error:" + exp.ToString());
                return Vector3.zero;
            }
        }
        return Vector3.zero;
    }

    public static string DeleteNullChar(string vector)
    {
        if (string.IsNullOrEmpty(vector))
        {
            // Empty input yields the zero vector's text rather than an empty string.
            return Vector3.zero.ToString();
        }
        return vector.Replace(" ", string.Empty);
    }

    public static string DeleteColorRGBA(string str_color)
    {
        if (string.IsNullOrEmpty(str_color))
        {
            return null;
        }
        str_color = DeleteNullChar(str_color);
        // Strips spaces and the RGBA prefix that Unity's Color.ToString adds.
        return str_color.Replace("RGBA", string.Empty);
    }

    public static Color stringToColor(string str_color)
    {
        if (string.IsNullOrEmpty(str_color))
        {
            return Color.black;
        }
        str_color = DeleteNullChar(str_color);
        // Expects four comma-separated parts between one leading and one trailing character;
        // anything else gives black.
        string[] sArray = str_color.Substring(1, str_color.Length - 2).Split(',');
        if (sArray.Length == 4)
        {
            try
            {
                float r = Convert.ToSingle(sArray[0]);
                float g = Convert.ToSingle(sArray[1]);
                float b = Convert.ToSingle(sArray[2]);
                float a = Convert.ToSingle(sArray[3]);

                return new Color(r, g, b, a);
            }
            catch (Exception exp)
            {
                Helper.LogError("convert to color error:" + exp.ToString());
                return Color.black;
            }
        }
        return Color.black;
    }

  

    protected FTAttribute UpdateTransform(FTAttribute attribute)
    {
        // Position and rotation are world values and scale is local, matching what SetAttribute
        // assigns back.
        attribute.position = this.transform.position.ToString();
        attribute.rotation = this.transform.eulerAngles.ToString();
        attribute.scale = this.transform.localScale.ToString();
        return attribute;
    }

    public virtual FTAttribute GetAttribute()
    {
        return null;
    }
    public virtual void SetAttribute(FTAttribute attr)
    {
        this.transform.position = StringToVector3(attr.position);
        this.transform.eulerAngles = StringToVector3(attr.rotation);
        this.transform.localScale = StringToVector3(attr.scale);
    }

    public virtual System.Collections.IEnumerator OnLoadedXml()
    {
        // The default coroutine yields once; subclasses may end immediately instead.
        yield return 0;
    }
}
