//宝石窗口选择功能公共类，子窗口通过此类给父窗口传递消息
using UnityEngine;

/// <summary>
/// Plain data holder with public fields and no behaviour of its own.
/// </summary>
public class GemChooseInfo
{
    public long gmid;
    public uint typeid;
    public int count;
    public int color;
    public int level;
}
