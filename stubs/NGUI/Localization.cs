// Stand-in for NGUI 2.x Localization: looks up UI strings by key in the current language's table.
// A language table is a text asset under Resources named after the language, one "key = value"
// entry per line; a missing file leaves the table empty and every key stands for itself.
using System.Collections.Generic;
using UnityEngine;

public class Localization
{
    static Localization mInstance;

    /// <summary>
    /// Language used until one is chosen (the player's choice is kept in PlayerPrefs "Language").
    /// </summary>
    public string startingLanguage = "Chinese";

    string mLanguage;
    Dictionary<string, string> mDictionary = new Dictionary<string, string>();

    public static Localization instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = new Localization();
                mInstance.currentLanguage = PlayerPrefs.GetString("Language", mInstance.startingLanguage);
            }
            return mInstance;
        }
    }

    /// <summary>
    /// Name of the language whose table is loaded; setting it loads that table.
    /// </summary>
    public string currentLanguage
    {
        get { return mLanguage; }
        set
        {
            if (mLanguage == value) return;
            mLanguage = value;
            mDictionary.Clear();
            if (string.IsNullOrEmpty(value)) return;
            TextAsset asset = Resources.Load(value, typeof(TextAsset)) as TextAsset;
            if (asset != null) Load(asset.text);
            PlayerPrefs.SetString("Language", value);
        }
    }

    void Load(string text)
    {
        if (string.IsNullOrEmpty(text)) return;
        string[] lines = text.Split('\n');
        for (int i = 0; i < lines.Length; ++i)
        {
            string line = lines[i].TrimEnd('\r');
            if (line.Length == 0 || line.StartsWith("//")) continue;
            int eq = line.IndexOf('=');
            if (eq <= 0) continue;
            string key = line.Substring(0, eq).Trim();
            string val = line.Substring(eq + 1).Trim().Replace("\\n", "\n");
            mDictionary[key] = val;
        }
    }

    /// <summary>
    /// The entry for key in the loaded language, or the key itself.
    /// </summary>
    public string Get(string key)
    {
        if (key == null) return null;
        string val;
        return mDictionary.TryGetValue(key, out val) ? val : key;
    }

    public static string Localize(string key)
    {
        return instance.Get(key);
    }
}
