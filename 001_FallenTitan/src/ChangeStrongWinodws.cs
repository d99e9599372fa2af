/*
 * Declares a window type that adds no members to GTWindow.
 */
using UnityEngine;

public class ChangeStrongWinodws : GTWindow {
}
