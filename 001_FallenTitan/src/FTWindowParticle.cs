/*
 * Window type that adds no members to GTWindow.
 */
using UnityEngine;
using ZalveFen;

public class FTWindowParticle : GTWindow {
}
