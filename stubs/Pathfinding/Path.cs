// Stand-in for the A* Pathfinding Project (3.x) path classes: the result of a path request, with
// the points to walk through (vectorPath).
using System.Collections.Generic;
using UnityEngine;

namespace Pathfinding
{
    public class Path
    {
        /// <summary>
        /// The points of the path, from the start to the end.
        /// </summary>
        public List<Vector3> vectorPath = new List<Vector3>();

        /// <summary>
        /// The graph nodes the path goes through (none when no graph is loaded).
        /// </summary>
        public List<Node> path = new List<Node>();

        public bool error = false;
        public string errorLog = string.Empty;

        public OnPathDelegate callback;
    }

    /// <summary>
    /// A path from one point to another.
    /// </summary>
    public class ABPath : Path
    {
        public Vector3 startPoint;
        public Vector3 endPoint;

        /// <summary>
        /// Finds the way from start to end. With no graph to search it is the straight segment.
        /// </summary>
        public static ABPath Construct(Vector3 start, Vector3 end, OnPathDelegate callback)
        {
            ABPath p = new ABPath();
            p.startPoint = start;
            p.endPoint = end;
            p.callback = callback;
            p.vectorPath.Add(start);
            p.vectorPath.Add(end);
            return p;
        }
    }
}
