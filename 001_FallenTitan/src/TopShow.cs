using System;
using ZalveFen;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

/// <summary>
/// Base UI behaviour with an empty init hook and a hide method.
/// </summary>
public class TopShow : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {     
        
    }

    public virtual void hide()
    {
        // Hides by setting alpha to zero on every UIWidget found in the active children; it does
        // not deactivate any of them.
        UIWidget[] widgets = gameObject.GetComponentsInChildren<UIWidget>();
        foreach (UIWidget w in widgets)
        {
            w.alpha = 0;
        }        
    }

    public virtual void init(System.Object dataObj)
    {

    }
}
