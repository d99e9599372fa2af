/*
 * An equipment slot button that can be sorted by its m_Place slot kind and loads its icon texture
 * asynchronously by a numeric id from the "icon/bag/" resources.
 */
using UnityEngine;
using System.Collections;
using ZalveFen;

public class EquimnetButton : MonoBehaviour, System.IComparable{

    public ObjectSubKind m_Place;
    public UITexture m_EquimentTexture;

    /// <summary>
    /// Orders buttons by m_Place; a null comparand returns 1, so null sorts before any button.
    /// </summary>
    public int CompareTo(object obj)
    {
        if (obj == null)
        {
            return 1;
        }
        EquimnetButton other = obj as EquimnetButton;
        if (m_Place < other.m_Place)
            return -1;
        else if (m_Place > other.m_Place)
            return 1;
        else
            return 0;
    }
    // Use this for initialization
	void Start () {
        // Loads a fixed icon id when the button starts.
        StartCoroutine(setEquimentType(1110100001));
    }
	
	// Update is called once per frame
	void Update () {
	}

    void OnDestroy()
    {

    }

    public IEnumerator setEquimentType(uint equimenttype)
    {
        if (m_EquimentTexture == null)
        {
            yield break;
        }

        // The path is built from the id, e.g. 5 becomes "icon/bag/5.png".
        string name = "icon/bag/" + equimenttype + ".png";
        GTResourceManager.ObjectHolder objHolder = new GTResourceManager.ObjectHolder();
        yield return StartCoroutine(GTResourceManager.ResourcesLoadAsync(objHolder, name, typeof(Texture)));
        m_EquimentTexture.mainTexture = objHolder.obj as Texture2D;
        yield return 0;
    }

    public void clear()
    {

    }
}
