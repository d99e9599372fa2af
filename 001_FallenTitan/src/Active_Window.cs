/*
 * A window type for activities that adds nothing to GTWindow.
 */
using UnityEngine;

public class Active_Window : GTWindow
{
}
