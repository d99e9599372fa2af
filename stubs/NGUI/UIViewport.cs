// Stand-in for NGUI 2.x UIViewport: would fit a camera's view to a screen area; here it holds the
// size of the full view.
using UnityEngine;

public class UIViewport : MonoBehaviour
{
    public float fullSize = 1f;
}
