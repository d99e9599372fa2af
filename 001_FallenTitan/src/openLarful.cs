/*
 * Declares a window type that has no members beyond those of GTWindow.
 */
using UnityEngine;

using FallenTitan;
using PBMessage;
using ZalveFen;

public class openLarful : GTWindow
{
}
