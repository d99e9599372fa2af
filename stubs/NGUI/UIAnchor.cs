// Stand-in for NGUI 2.x UIAnchor: would keep its object at a side or corner of the screen; with no
// screen there is nothing for it to do.
using UnityEngine;

public class UIAnchor : MonoBehaviour
{
}
