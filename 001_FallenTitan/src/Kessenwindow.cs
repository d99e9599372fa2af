/*
 * GTWindow subclass with empty Start and Update, adding no behavior.
 */
using UnityEngine;
using FallenTitan;
using PBMessage;

public class Kessenwindow : GTWindow
{
    void Start()
    {
    }

    void Update()
    {   
    }
}
