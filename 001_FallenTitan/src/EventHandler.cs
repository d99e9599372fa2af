/*
 * Delegate type for callbacks that receive the Unity GameObject involved.
 */
using UnityEngine;

public delegate void EventHandler(GameObject go);
