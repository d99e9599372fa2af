using UnityEngine;

/// <summary>
/// Gold dungeon window values, filled from the server's info reply.
/// </summary>
public class GoldFBData
{
    /// <summary>
    /// 消耗疲劳值
    /// </summary>
    public int costTiredValue;
    /// <summary>
    /// 最大挑战次数
    /// </summary>
    public int maxWarCount;
    /// <summary>
    /// 当前已挑战次数
    /// </summary>
    public int curHasCount;
    /// <summary>
    /// NPC Id
    /// </summary>
    public int objectID;
}
