/*
 * Connects chat to the network and to the window system. On Start it registers one handler with
 * the logic client for three server replies and binds the chat unlock button to open the chat
 * window. OnRecvMessage deserializes each reply and forwards it to views under a named event.
 * OpenChat sets a private-chat target from a "roleId,roleName" string before showing the window,
 * and logout clears the shared chat state and the system messages.
 */
using UnityEngine;
using FallenTitan;
using ZalveFen;
using PBMessage;

public class ChatModel : BaseModel
{
    /// <summary>
    /// These are the commands registered for OnRecvMessage; any other command is not routed to it
    /// by this registration.
    /// </summary>
    static int[] COMMANDS = new int[] { (int)GameMessage.GM_GET_CHAT_RETURN, (int)GameMessage.GM_CHAT_ERROR, (int)GameMessage.GM_SEND_AUDIO_RETURN };
    public ChatModel()
        : base(Model_Type.Model_Chat)
    {

    }


    // Use this for initialization
    void Start()
    {
        base.Start();
        ModelID = Model_Type.Model_Chat;

        RegisterChatMessageHandler();

        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_CHAT, OpenChatWin);
    }

    //玩家登出相关数据清除
    public override void OnPlayerLogout()
    {
        ChannelManage.GetInterface().ClearChatMessage();
        SystemMessage.ClearSystemMessage();
    }

    public void RegisterChatMessageHandler()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    //打开聊天窗口
    void OpenChatWin()
    {
        // Cleared so that the window opened from the chat button is not set up as a private chat.
        ChannelManage.GetInterface().private_chat = false;
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_chat/ui", GTWindow.WindowLayer.Window, typeof(FTWindowsChat));
    }


    void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        GameMessage msgId = (GameMessage)packet.command;
        switch (msgId)
        {
            case GameMessage.GM_GET_CHAT_RETURN:
                {
                    GM_GetChatInfo chat = FTGameClient.DeserializeProtoBuf<GM_GetChatInfo>(packet);
                    // Replies on channel 7 go to NoticeUpdateGM_Message, and replies on every
                    // other channel go to RetrunChatReCarde.
                    if (chat.channel == 7)
                    {
                        
                        updateView("NoticeUpdateGM_Message", chat);
                    }
                    else
                    {
                        updateView("RetrunChatReCarde", chat);
                    }
                   
                }
                break;
            case GameMessage.GM_CHAT_ERROR:
                {
                    GM_Result str = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
                    updateView("ReturnChatResult", str.m_Result);
                }
                break;
            case GameMessage.GM_SEND_AUDIO_RETURN:
                {
                    GM_GetAudio received_audio = FTGameClient.DeserializeProtoBuf<GM_GetAudio>(packet);
                    // A null audio reply is dropped without notifying any view.
                    if (received_audio == null) { 
                        return; 
                    }
                    
                    updateView("ReceiveOneRecord", received_audio);
                    break;
                }
        }

    }

    // 发送聊天消息
    void SendChatMsg(GM_GetChatInfo ac)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            // Sent over the logic client under GM_SEND_CHAT_WORD; when no logic client exists,
            // nothing is sent.
            client.SendProtoBuf<GM_GetChatInfo>((int)GameMessage.GM_SEND_CHAT_WORD, ac);
        }
    }

    void openWindows()
    {
        // If the chat window is already open, views get OpenPrivateChat instead of a second window
        // being opened.
        if (ChannelManage.GetInterface().is_openChat)
        {
            updateView("OpenPrivateChat",null);
            return;
        }
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_chat/ui", GTWindow.WindowLayer.Window, typeof(FTWindowsChat));
    }

    // 打开聊天界面
    void OpenChat(string name)
    {
        // Expects "roleId,roleName": for "1024,Hero" i is 4, roleId is 1024 and roleName is
        // "Hero"; a missing comma (-1) or a leading comma (0) returns early, and a non-numeric id
        // makes int.Parse throw a FormatException.
        int i = name.IndexOf(",");
        if (i <= 0)
        {

            return;
        }
        int roleId = int.Parse(name.Substring(0, i));
        string roleName = name.Substring(i + 1, name.Length - i - 1);
        ChannelManage.GetInterface().private_chat = true;
        ChannelManage.GetInterface().Id = ChannelType.Privates;
        ChannelManage.GetInterface().private_name = roleName;
        ChannelManage.GetInterface().private_Id = roleId;
        openWindows();
    }
}
