// Stand-in for the A* Pathfinding Project (3.x) AstarData and its two serializers: the graphs of a
// scene, Pathfinding.Serialization.AstarSerializer (the reader of a scene's saved graph data, as
// FTGroundArea uses it) and Pathfinding.AstarSerializer (the settings serializer that the graph
// interfaces name). The saved graph format is not read by this stand-in: OpenDeserialize reports
// that the data cannot be opened, and the scene keeps no graph (paths are then straight segments).
namespace Pathfinding
{
    public class AstarData
    {
        public NavGraph[] graphs = new NavGraph[0];

        public void DeserializeGraphsPart(Serialization.AstarSerializer serializer)
        {
            if (serializer != null && serializer.graphs != null) graphs = serializer.graphs;
        }
    }

    /// <summary>
    /// Writes and reads the settings of a graph (see ISerializableObject, ISerializableGraphEditor).
    /// </summary>
    public class AstarSerializer
    {
    }
}

namespace Pathfinding.Serialization
{
    public class AstarSerializer
    {
        /// <summary>
        /// The graph data the read graphs go to.
        /// </summary>
        public readonly AstarData data;

        /// <summary>
        /// Graphs read from the data (none: the format is not read).
        /// </summary>
        public NavGraph[] graphs;

        public AstarSerializer(AstarData data)
        {
            this.data = data;
        }

        /// <summary>
        /// Opens saved graph data for reading; false if it cannot be read.
        /// </summary>
        public bool OpenDeserialize(byte[] bytes)
        {
            return false;
        }

        public void CloseDeserialize()
        {
        }
    }
}
