/*
 * Keeps the chat state shared by the chat windows in one lazily created instance: the selected
 * channel, the private-chat target, the chat box size and position, the received messages and a
 * queue of voice records. A new message goes through nofityMessage, which trims the oldest message
 * of a full channel, pushes the message to the delegates the UI registered for its channel, and
 * then stores it. Voice playback runs AddOneRecord, GetNowRecord, setRecordData and
 * removeNowRecordId over the same queue and nowPlay_Id. TellSeverRecord and
 * UpdateSeverReturnRecord match upload replies to unsent records in list order. ClearChatMessage
 * resets this state on logout.
 */
using UnityEngine;
using PBMessage;
using System.Collections.Generic;

public class ChannelManage  {
	public ChannelType Id = ChannelType.Comprehensive;  // 当前频道
	public  bool private_chat = false;// 是不是私聊
	public string message = string.Empty; // 发送的消息
	public string private_name = string.Empty; // 私聊对方姓名
	public int  private_vip_lv = 0;    //    表示玩家  vip等级
    public int private_Id = 0;  //  私聊对方的id
    public int channel_num = 0; // 表示频道 的id
    public int itemId = 0;  // 表示消息的itemId
    /// <summary>
    /// Added in full to Hight and halved into the y of FixedPos.
    /// </summary>
    public int offset = 0;// 加载模型偏移量

	private Vector3 fixed_pos = new Vector3(-156,38,-5); // 设置聊天框固定的位置
	private int chatHight = 230;  // 设置聊天框高度
	private int chatWidht = 330;  //   设置聊天框宽度
    public int Width {    set { chatWidht = value; } get { return chatWidht;} }
    /// <summary>
    /// The setter stores the value without offset, but the getter adds offset, so reading after
    /// writing gives value + offset; 230 with offset 40 reads as 270.
    /// </summary>
    public int Hight
    {
        set { chatHight = value; }
        get 
        {
            return chatHight + offset;
        }
    }
    /// <summary>
    /// Builds a new vector on each read: x comes from fixed_pos, y is raised by half of offset, and
    /// z is always 0, so the stored -5 is not used; offset 40 gives (-156, 58, 0).
    /// </summary>
    public Vector3 FixedPos { get { float height = fixed_pos.y + offset/2f; return new Vector3(fixed_pos.x,height,0);} }
    public int amplification = 0;  // 表示聊天框  放大的 z 值
    private List<OneChatMessage> oneChat_list = new List<OneChatMessage>();  //  筛选需要聊天的消息
    public List<GoodsDetail> sendGoods_list = new List<GoodsDetail>(); // 当前频道发送的物品

    /// <summary>
    /// IsRemoveOneMessage indexes this by the integer value of a ChannelType, so every channel
    /// value used there must be below 8 or the lookup throws.
    /// </summary>
    public int[] chat_num = new int[8]; // 存储聊天的消息的数量
    private const int zong_channel = 6;
    public int Zong_Channel { get { return zong_channel;} }
    /// <summary>
    /// IsRemoveOneMessage trims only once a channel's count is above this, that is from 16 upward.
    /// </summary>
    private const int upper_limit = 15; // 每个聊天框消息上限

    public bool is_loading_model = false; // 是否加载模型
    public int strong_Id = 0;            // 准备强制跳转荣誉页面的Id
    public bool is_nextTime = false;       // 继续跳转下一个强制引导界面
    public bool is_maxUI = false;        // 聊天界面 是不是展示的最大界面
    public bool is_openChat = false;         // 是否已经打开过 聊天界面
    public bool is_endFb = false;
    public bool is_connect = false;

    /// <summary>
    /// ScatterMessage calls whichever of these is non-null for a message's DisplayId.
    /// </summary>
    public HandlingMessage<OneChatMessage> compreChannel;  //  综合频道刷新消息
    public HandlingMessage<OneChatMessage> teamChannel; //组队频道刷新消息
    public HandlingMessage<OneChatMessage> societyChannel; //国战频道刷新消息
    public HandlingMessage<OneChatMessage> oneChannel; //单个频道刷新消息

    /// <summary>
    /// RemoveMessage calls these with the itemId of a message that is being dropped from the list.
    /// </summary>
    public HandlingMessage<int> compreDelete;  // 删除综合频道消息
    public HandlingMessage<int> teamDelete; //组队频道刷新消息
    public HandlingMessage<int> societyDelete;  // 删除国战频道消息

    public applyOneRecord applyRecord;        // 向聊天界面申请一个录音文件发送到服务器
    public SendTeamDetail sendTeam;   // 向主聊天界面申请一个 队伍邀请消息

    private static ChannelManage manage = null;

    public ChannelManage()
    {
        oneChat_list = new List<OneChatMessage>();
        play_list = new List<int>();
   
    }
	public static ChannelManage GetInterface()
	{
        if (manage == null)
        {
     	         manage = new ChannelManage();
        } 
		return manage;
	}

    // 分发消息
    public void ScatterMessage(OneChatMessage one)
    {
        // Comprehensive messages reach oneChannel only when compreChannel is also set; any other
        // DisplayId, such as Privates, is not dispatched.
        switch (one.DisplayId)
        {
            case ChannelType.Comprehensive:
                if (compreChannel != null)
                {
                     compreChannel(one);
                     if (oneChannel != null)
                     {
                         oneChannel(one);
                     }
                }
                break;
            case ChannelType.Team:
                if (teamChannel != null)
                {
                    teamChannel(one);
                }
                break;
            case ChannelType.Society:
                if (societyChannel != null)
                {
                    societyChannel(one);
                }
                break;
        }

    }

    //  删除一个消息
    public void RemoveMessage(OneChatMessage one)
    {
        // Follows the same per-channel switch as ScatterMessage but passes only the itemId, so the
        // UI has to find the row by that id.
        switch (one.DisplayId)
        {
            case ChannelType.Comprehensive:
                if (compreDelete != null)
                {
                    compreDelete(one.itemId);
                   
                }
                break;
            case ChannelType.Team:
                if (teamDelete != null)
                {
                    teamDelete(one.itemId);
                }
                break;
            case ChannelType.Society:
                if (societyDelete != null)
                {
                    societyDelete(one.itemId);
                }
                break;
        }

    }

  // 当前播放的录音
    private  List<int> play_list = new List<int>();
    public applyPlayRecord applyPlayRecord;  // 申请播放录音通信关口
  
    /// <summary>
    /// Queues a record id (head at index 0) and marks its records as playing; applyPlayRecord fires
    /// only when the queue was empty, and a duplicate is ignored: adding 5 to [] fires it, adding 7
    /// to [5] just appends, and adding 5 again does nothing.
    /// </summary>
    public void AddOneRecord(int id)
    {
        if (play_list.Count == 0)
        {
            play_list.Add(id);
            setRecordState(id, true);
            if (GetInterface().applyPlayRecord != null)
                GetInterface().applyPlayRecord();
            return;
        }
        else
        {
            for (int i = 0; i < play_list.Count; i++)
            {
                if (play_list[i] == id)
                {
                    return;
                }
            }
            play_list.Add(id);
            setRecordState(id, true);
        }
    }


     public bool is_play_center = false;    //  默认是通过聊天界面 播放语音
     public int nowPlay_Id = 0;   // 当前播放的录音Id
     /// <summary>
     /// Makes the queue head nowPlay_Id and returns the first stored record with that id still
     /// flagged is_play, signalling the play state; returns null if is_play_center is set, the
     /// queue is empty or no record matches, and nowPlay_Id keeps the head id in that last case.
     /// </summary>
     public OneRecord GetNowRecord()
     {
         int count = play_list.Count - 1;
         if (is_play_center || count < 0)
         {
             return null;
         }
         nowPlay_Id = play_list[0];
         for (int i = 0; i < oneChat_list.Count; i++ )
         {
             if (oneChat_list[i].m_record == null)
             {
                 continue;
             }
             if (oneChat_list[i].m_record.recordId == nowPlay_Id && oneChat_list[i].m_record.is_play)
             {
                 if (recordState != null)
                 {
                     recordState(nowPlay_Id,RecordClick_Listen.RecordState.RecordState_play);
                 }
                 return oneChat_list[i].m_record;
             }
         }
         return null;
     }
     public RecordState recordState;

     // 每次播放完录音  移除play_list[0]
     public void removeNowRecordId()
     {
         // Removes only the first occurrence of nowPlay_Id, clears is_play and reports the stop
         // before resetting nowPlay_Id to 0; an id that is not queued changes nothing.
         for (int i = 0; i < play_list.Count; i++)
         {
             if (play_list[i] == nowPlay_Id)
             {
                 play_list.RemoveRange(i, 1);
                 setRecordState(nowPlay_Id, false);
                 // 通知界面变化
                 if (recordState != null)
                 {
                     recordState(nowPlay_Id, RecordClick_Listen.RecordState.RecordState_Stop);
                 }
                 nowPlay_Id = 0;
                 break;
             }
         }
     }

     /// <summary>
     /// Sets is_play on every stored record with this id, not only the first one.
     /// </summary>
     private void setRecordState(int id,bool is_show)
     {
         for (int i = 0; i < oneChat_list.Count; i++) 
         {
             if (oneChat_list[i].m_record == null)
             {
                 continue;
             }
             if (oneChat_list[i].m_record.recordId == id)
             {
                 oneChat_list[i].m_record.is_play= is_show;
             }
         }
     }
     /// <summary>
     /// Stores the audio bytes on the first record matching nowPlay_Id, so it has to run after
     /// GetNowRecord has picked the id.
     /// </summary>
     public void setRecordData(byte[] data)
     {
         for (int i = 0; i < oneChat_list.Count; i++) 
         {
             if (oneChat_list[i].m_record == null)
             {
                 continue;
             }
             if (nowPlay_Id == oneChat_list[i].m_record.recordId)
             {
                 oneChat_list[i].m_record.data = data;
                 break;
             }
         }
     }
    // 更新与服务器能否通信
     public bool UpdateSeverReturnRecord(GM_GetAudio sendAudio)
     {
        
         // Gives the first unreported record the server's audio id and duration, flags it reported
         // and tells the UI which message row got which record id; returns false when nothing is
         // pending. It picks the same message that TellSeverRecord returns, so each reply goes to
         // the oldest unsent record.
         for (int i = 0; i < oneChat_list.Count; i++ )
         {
             OneRecord one = oneChat_list[i].m_record;
             if (one == null)
             {
                 continue;
             }
             if (!one.is_tell_sever)
             {
                one.is_tell_sever = true;
                one.recordId = sendAudio.audioGmid;
                one.second = sendAudio.audioSecond;
                // 刷新界面mtid
                if (applyRecord != null)
                    applyRecord(oneChat_list[i].itemId,one.recordId);

                return true;
             }
         }
        
         return false;
     }

    // 获得谁没有是服务器发送录音
     public OneChatMessage TellSeverRecord()
     {
         
         // Returns the first stored message whose record has not been reported yet, or null when
         // none is pending.
         for (int i = 0; i < oneChat_list.Count; i++ )
         {
             OneRecord one = oneChat_list[i].m_record;
             if (one == null)
             {
                 continue;
             }
             if (!one.is_tell_sever)
             {
                 return oneChat_list[i];
             }
         }
         
         return null;
     }

     //   没有录音正在播放则可以判断通信关口阻碍
     public bool isChatDisConnect()
     {
         // True only when no record is queued for playback and none is waiting for a server id.
         if (play_list.Count <= 0 && TellSeverRecord() == null)
             return true;
         return false;
     }
    //  发送队伍通信
     public void sendOneTeamNofity(string detail)
     {
         if (sendTeam != null)
         {
             sendTeam(detail);
         }
     }
   //  得到一条公告消息
     public void nofityMessage(OneChatMessage one)
     {
        // Trimming runs before the new message is stored, so the message just received is never
        // the one removed.
        IsRemoveOneMessage(one.DisplayId);
        ScatterMessage(one);
        oneChat_list.Add(one); 
     }

    // 清空界面所有消息
     public void ClearChatMessage()
     {
         // Id, private_vip_lv, sendGoods_list, is_connect and all registered delegates are left
         // untouched, so UI subscriptions survive the reset.
         oneChat_list.Clear();
         play_list.Clear();
         message = string.Empty; // 发送的消息
         private_chat = false;// 是不是私聊
         private_name = string.Empty; // 私聊对方姓名
         private_Id = 0;  //  私聊对方的id
         channel_num = 0; // 默认开启的频道
         itemId = 0;  // 表示消息的itemId
         offset = 0;// 加载模型偏移量
         fixed_pos = new Vector3(-156, 38, -5); // 设置聊天框固定的位置
         chatHight = 230;  // 设置聊天框高度
         chatWidht = 330;  //   设置聊天框宽度
         amplification = 0;  // 表示聊天框  放大的 z 值
         chat_num = new int[8]; // 存储聊天的消息的数量
         is_loading_model = false; // 是否加载模型
         strong_Id = 0;            // 准备强制跳转荣誉页面的Id
         is_nextTime = false;       // 继续跳转下一个强制引导界面

         is_maxUI = false;        // 聊天界面 是不是展示的最大界面
         is_openChat = false;         // 是否已经打开过 聊天界面
         is_play_center = false;   // 默认是通过聊天界面 播放语音
         nowPlay_Id = 0;
         is_endFb = false;
         
     }
    // 把某一个聊天频道下的第一条消息移除
     public void IsRemoveOneMessage(ChannelType channelId)
     {
        
         // With a count of 16 for this channel, the earliest stored message shown in it is
         // announced through RemoveMessage and then removed, and only one message goes per call.
         int id = (int)channelId;
         int nums = chat_num[id];
         if (nums > upper_limit)
         {
             for (int i = 0; i < oneChat_list.Count; i++)
             {
                 if (channelId == oneChat_list[i].DisplayId)
                 {
                     // 通知 移除界面消息
                     RemoveMessage(oneChat_list[i]);
                     oneChat_list.RemoveRange(i, 1);
                     break;
                 }
             }
         }
         
     }  
    // 打开聊天界面，提示所有聊天内容
     public void nofityAllMessage()
     {
         // Replays every stored message through ScatterMessage in arrival order, so the UI
         // delegates must be registered first for anything to show.
         if (oneChat_list.Count == 0)
         {
             return;
         }
         for (int i = 0; i < oneChat_list.Count; i++)
         {
             ScatterMessage(oneChat_list[i]);
         }
     }
  

}
