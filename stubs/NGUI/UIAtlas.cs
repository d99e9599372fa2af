// Stand-in for NGUI 2.x UIAtlas: a list of named sprite rectangles on one material.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
    public enum Coordinates
    {
        Pixels,
        TexCoords,
    }

    public class Sprite
    {
        public string name = "Unity Bug";
        public Rect outer = new Rect(0f, 0f, 1f, 1f);
        public Rect inner = new Rect(0f, 0f, 1f, 1f);
        public bool rotated = false;
    }

    Material mMaterial;
    List<Sprite> mSprites = new List<Sprite>();
    Coordinates mCoordinates = Coordinates.Pixels;

    public Material spriteMaterial
    {
        get { return mMaterial; }
        set { mMaterial = value; }
    }

    public List<Sprite> spriteList
    {
        get { return mSprites; }
        set { mSprites = value ?? new List<Sprite>(); }
    }

    public Coordinates coordinates
    {
        get { return mCoordinates; }
        set { mCoordinates = value; }
    }

    public Texture texture
    {
        get { return mMaterial != null ? mMaterial.mainTexture : null; }
    }

    public Sprite GetSprite(string name)
    {
        // A null or empty name gives null here without the warning NGUI logs, and unlike NGUI no
        // replacement atlas is asked first.
        if (string.IsNullOrEmpty(name)) return null;
        for (int i = 0; i < mSprites.Count; ++i)
        {
            if (mSprites[i] != null && mSprites[i].name == name) return mSprites[i];
        }
        return null;
    }
}
