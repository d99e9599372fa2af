using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Textures (icons, pictures) by file name, e.g. "icon/1001.png": from Resources, else a blank
/// placeholder of that name so the UI still has a texture. Loaded textures are kept.
/// </summary>
public class PakFileManager
{
    private static PakFileManager m_instance = null;

    private Dictionary<string, Texture2D> m_textures = new Dictionary<string, Texture2D>();

    public static PakFileManager getInstance()
    {
        if (m_instance == null)
        {
            m_instance = new PakFileManager();
        }
        return m_instance;
    }

    public Texture2D getTextureFromPak(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }
        Texture2D tex;
        if (m_textures.TryGetValue(name, out tex) && tex != null)
        {
            return tex;
        }
        // Resources paths carry no extension.
        string path = name;
        string ext = Path.GetExtension(name);
        if (!string.IsNullOrEmpty(ext))
        {
            path = name.Substring(0, name.Length - ext.Length);
        }
        tex = Resources.Load(path, typeof(Texture2D)) as Texture2D;
        if (tex == null)
        {
            tex = new Texture2D(2, 2);
            tex.name = name;
        }
        m_textures[name] = tex;
        return tex;
    }

    /// <summary>
    /// Coroutine form: the texture lands in holder.m_Texture.
    /// </summary>
    public IEnumerator getTextureFromPak(string name, TextureHolder holder)
    {
        if (holder != null)
        {
            holder.m_Texture = getTextureFromPak(name);
        }
        yield break;
    }
}
