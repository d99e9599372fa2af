// Stand-in for the A* Pathfinding Project (3.x) Seeker component (global namespace, as the package
// declares it): takes path requests for its object and calls back with the path on the next frame,
// as the package's path search does not answer within the request.
using Pathfinding;
using UnityEngine;

public class Seeker : MonoBehaviour
{
    Path mPending;

    /// <summary>
    /// Requests a path from start to end; callback gets it on the next frame. A newer request
    /// replaces one that has not been answered yet.
    /// </summary>
    public Path StartPath(Vector3 start, Vector3 end, OnPathDelegate callback)
    {
        ABPath p = ABPath.Construct(start, end, callback);
        SimpleSmoothModifier smooth = GetComponent<SimpleSmoothModifier>();
        if (smooth != null) smooth.Apply(p);
        mPending = p;
        return p;
    }

    void Update()
    {
        if (mPending == null) return;
        Path p = mPending;
        mPending = null;
        if (p.callback != null) p.callback(p);
    }
}
