/*
 * Declares a window type deriving from GTWindow with no members.
 */
using FallenTitan;
using Pathfinding;
using UnityEngine;
using ZalveFen;
public class FTWinodwsFBaccount : GTWindow
{
}
