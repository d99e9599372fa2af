/*
 * A lazily created single instance that turns a pickup or an experience gain into a System-channel
 * chat line and passes it to ChannelManage.
 */
using UnityEngine;
using FallenTitan;
 
public class PickUpGoods
{
    private static PickUpGoods pick;

    public static PickUpGoods GetInterface()
    {
        if (pick == null)
        {
            pick = new PickUpGoods();
        }
        return pick;
    }

    /// <summary>
    /// Id -1 reports silver. Id -2 treats cout as the new experience total, reports the difference
    /// from m_exp, and sends nothing when that difference is not positive; for example, 1500
    /// against 1200 reports 300. Any other Id is an item, written as a "#select&lt;Id&gt;;" marker
    /// for the chat renderer.
    /// </summary>
    public void sendOneSystemMessage(int Id, int cout)
    {
        string pickMessage = "[FF0000]" + Localization.Localize("channel system") + "[-]";
        //拾取银币；
        if (Id == -1)
        {
            pickMessage += Localization.Localize("pick up") + cout.ToString()
              + Localization.Localize("pick up unit");
            pickMessage += Localization.Localize("silver");
        }
        else if (Id == -2)
        {
            int exe = cout - (int)FTPlayerLocal.roleInfo.m_exp;
            if (exe <= 0)
            {
                return;
            }
            else
            {
                pickMessage += Localization.Localize("get") + exe + Localization.Localize("death result 4");
            }
        }
        //拾取物品；
        else
        {
            pickMessage += Localization.Localize("pick up") + cout.ToString()
                + Localization.Localize("pick up unit");

            pickMessage += "#select" + Id.ToString() + ";";
        }

        //构造一个消息；
        ChannelManage channel = ChannelManage.GetInterface();
        int a_id = 0;
        // Increments chat_num[0] and uses the new value as the message's itemId.
        channel.chat_num[a_id]++;

        OneChatMessage oneChat = new OneChatMessage();
        oneChat.Id = ChannelType.System;
        oneChat.DisplayId = ChannelType.Comprehensive;
        oneChat.message = pickMessage;
        oneChat.itemId = channel.chat_num[a_id];
        oneChat.is_new = true;
        oneChat.is_system = true;
        channel.nofityMessage(oneChat);
    }
}
