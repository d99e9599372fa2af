/*
 * Declares PlotWindow as a GTWindow subclass with no members of its own.
 */
using UnityEngine;

public class PlotWindow : GTWindow
{
}
