/*
 * Subclass of GTWindow whose constructor and OnDestroy only defer to the base.
 */
using PBMessage;
using UnityEngine;
public class FTwindowforopen : GTWindow
{
    public FTwindowforopen()
        : base()
    { }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
