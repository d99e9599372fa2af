// Stand-in for the A* Pathfinding Project (3.x) graph types that the game's Pathfinding interfaces
// name (see 001_FallenTitan/src/GameTypes.cs). This stand-in reads no graph data, so these
// only carry the values a graph would hold.
using UnityEngine;

namespace Pathfinding
{
    /// <summary>
    /// A point in integer coordinates (thousandths of a world unit).
    /// </summary>
    public struct Int3
    {
        public const int Precision = 1000;

        public int x;
        public int y;
        public int z;

        public Int3(int x, int y, int z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static explicit operator Vector3(Int3 p)
        {
            return new Vector3(p.x / (float)Precision, p.y / (float)Precision, p.z / (float)Precision);
        }
    }

    /// <summary>
    /// One walkable place of a graph.
    /// </summary>
    public class Node
    {
        public Int3 position;
        public bool walkable = true;
    }

    /// <summary>
    /// A graph of nodes that paths are searched on.
    /// </summary>
    public class NavGraph
    {
        public Node[] nodes;
    }

    /// <summary>
    /// Bounding-box tree over a navmesh's triangles.
    /// </summary>
    public class BBTree
    {
    }

    /// <summary>
    /// Where a line cast over a graph was blocked.
    /// </summary>
    public struct GraphHitInfo
    {
        public Vector3 origin;
        public Vector3 point;
        public Node node;
    }

    /// <summary>
    /// A change to apply to the nodes inside bounds.
    /// </summary>
    public class GraphUpdateObject
    {
        public Bounds bounds;
    }
}
