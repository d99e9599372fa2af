/*
 * Window type that declares no members beyond those of GTWindow.
 */
using UnityEngine;
using ZalveFen;
using PBMessage;

public class FTWindowSmithy : GTWindow {
    
}
