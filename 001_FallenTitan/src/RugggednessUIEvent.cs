/*
 * Unity component that declares no members of its own.
 */
using UnityEngine;
using PBMessage;
using ZalveFen;

using FallenTitan;


public class RugggednessUIEvent : MonoBehaviour {
    
}
