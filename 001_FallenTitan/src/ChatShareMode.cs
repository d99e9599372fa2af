using UnityEngine;

/// <summary>
/// One chat line as held in the shared list; DisplayId, not Id, decides which channel view shows it
/// and which count limits it.
/// </summary>
public class OneChatMessage
{
    public ChannelType Id = ChannelType.Comprehensive;       // 当前频道
    public ChannelType DisplayId = ChannelType.Comprehensive;       // 显示的频道
    public int itemId = 0;          // 当前消息的id
    public int roleId = 0;         // 发送者Id
    public int rece_roleId = 0;//  接受者的Id
    public bool is_private = false;   // 是否私聊
    public bool is_vip = false;      // 是否是Vip
    public bool is_new = false;          // 是否是新消息
    public bool is_system = false;   // 系统消息
    public int vip_grade = 0;    //  当VIp等级
    public int kind = 0;   // 表示消息的类型

    public string message = string.Empty; // 发送的消息
    public string private_name = string.Empty;// 私聊对象
    public string send_Name = string.Empty;   // 发送消息玩家的名字

    /// <summary>
    /// Null for text messages; the voice-clip code skips messages without a record.
    /// </summary>
    public OneRecord m_record = null ; // 现在播放的录音
}

public class GoodsDetail
{
    public uint typeId = 0;      // 物品Id
    public long GMId = 0;           // 物品GMId
    public string m_name; // 物品名字
    public int length = 0;         // 物品的长度
    public int star = 0;             // 星级
    public int end = 0;       // 物品的退出点
    public string s_color; // 颜色
    public bool is_show = false; // 是否已经获得属性面板
    public int roleId = 0;
}

/// <summary>
/// A voice clip; recordId is 0 until the server reply is bound to it.
/// </summary>
public class OneRecord
{
    public byte[] data;      // 录音数据流
    public int recordId = 0;  // 录音服务器给的ID
    public int second = 0;       // 录音的时长
    public bool is_play = false ;  // 是否正在播放
    public bool is_tell_sever = false ; // 是否通知服务器
}
