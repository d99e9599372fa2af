/// <summary>
/// Marks a connection as either linking server maps (0) or editing a grid point in the map editor
/// (1).
/// </summary>
public enum ConnectionType
{
    Connection = 0,    //用于和服务器地图之间的连接
    ModifyNode = 1,    //用于在地图编辑器中修改格点，关联所在的地图数据块
}
