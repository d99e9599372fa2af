/*
 * Declares an empty compose window type that only inherits GTWindow.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;

public class FTWindowCompose : GTWindow {
}
