/*
 * Declares an empty GTWindow subclass that adds no behaviour.
 */
using UnityEngine;
using ZalveFen;

public class WelfareWindow : GTWindow
{
    public WelfareWindow()
    {
    }
}
