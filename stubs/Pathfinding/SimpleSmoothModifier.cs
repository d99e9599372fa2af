// Stand-in for the A* Pathfinding Project (3.x) SimpleSmoothModifier (global namespace, as the
// package declares it): smooths the corners of the paths its Seeker finds. A path of two points
// has no corner, so the Simple style leaves it as it is.
using System.Collections.Generic;
using Pathfinding;
using UnityEngine;

public class SimpleSmoothModifier : MonoBehaviour
{
    public enum SmoothType
    {
        Simple,
        Bezier,
        OffsetSimple,
        CurvedNonuniform,
    }

    public SmoothType smoothType = SmoothType.Simple;
    public int iterations = 2;
    public float strength = 0.5f;

    /// <summary>
    /// Pulls every inner point of the path towards the middle of its neighbours, iterations times.
    /// </summary>
    public void Apply(Path p)
    {
        List<Vector3> path = p.vectorPath;
        if (path == null || path.Count <= 2) return;
        for (int it = 0; it < iterations; ++it)
        {
            Vector3 prev = path[0];
            for (int i = 1; i < path.Count - 1; ++i)
            {
                Vector3 cur = path[i];
                Vector3 mid = (prev + path[i + 1]) * 0.5f;
                path[i] = cur + (mid - cur) * strength;
                prev = cur;
            }
        }
    }
}
