// Stand-in for the A* Pathfinding Project (3.x) AstarPath component (global namespace, as the
// package declares it): holds a scene's graph data; the last one enabled is AstarPath.active.
using Pathfinding;
using UnityEngine;

public class AstarPath : MonoBehaviour
{
    public static AstarPath active;

    public AstarData astarData = new AstarData();
    public bool showGraphs = false;

    void Awake()
    {
        active = this;
    }

    void OnDestroy()
    {
        if (active == this) active = null;
    }
}
