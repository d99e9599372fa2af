/*
 * Connects the mail screens to the logic server. It registers one handler for the mail replies and
 * pushes, sends mail requests for the local role, and keeps the shared EmailManager cache in step
 * with what the server returns. After login, RequestData asks for the full mailbox and
 * ProcessEmailInfo rebuilds the cache from the reply; later pushes add or remove single mails, and
 * claim replies strip the claimed attachments. Each change is reported to open views through
 * updateView with a string key, and the badge and main-scene letter effect are refreshed from the
 * cache's count of mails with non-zero state.
 */
using System;
using System.Collections.Generic;
using FallenTitan;
using ZalveFen;
using PBMessage;
using UnityEngine;

class EmailModel : BaseModel
{
    private EmailManager em;

    public EmailModel(Model_Type modelid) : base(modelid) { }

    /// <summary>
    /// Every message id routed to OnRecvMessageEmail; the same array is used to register and to
    /// unregister, so an id added here is covered by both.
    /// </summary>
    private static int[] COMMANDS_EMAIL =
        {
            (int)GameMessage.GM_MAIL_REQUEST_RETURN, 
            (int)GameMessage.GM_SEND_MAIL_RETURN, 
            (int)GameMessage.GM_GET_ONE_MAIL, 
            (int)GameMessage.GM_DELETE_MAIL, 
            (int)GameMessage.GM_DELETE_MAIL_RETURN,
            (int)GameMessage.GM_GET_ITEM_RETURN,
            (int)GameMessage.GM_GET_ALL_ITEM_RETURN
        };

    // Use this for initialization
    void Start()
    {
        m_AllViewObjs = new Dictionary<string, List<GameObject>>();
        // em must be set here before any handler runs, since every Process method reads it.
        em = EmailManager.GetInstance();
        InitNetWorkCommand();
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_EMAIL, OpenEmailWindow);
    }

    void OnDestroy()
    {
        // Clears cached mail and removes the handler; logout runs this same teardown.
        em.ClearCache();
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.UnRegisterMessageHandler(COMMANDS_EMAIL, OnRecvMessageEmail);
        }
    }


    #region override

    public override void OnPlayerLogin()
    {
        RequestData();
    }

    public override void OnPlayerLogout()
    {
        OnDestroy();
    }

    #endregion

    public void OpenEmailWindow()
    {
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_email/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowEmail));
    }

    private void InitNetWorkCommand()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.RegisterMessageHandler(COMMANDS_EMAIL, OnRecvMessageEmail);
        }
    }

    /// <summary>
    /// Asks for the full mailbox of the local role; the answer is handled as GM_MAIL_REQUEST_RETURN
    /// by ProcessEmailInfo.
    /// </summary>
    private void RequestData()
    {
        GM_RoleIdRequest request = new GM_RoleIdRequest();
        request.roleId = FTPlayerLocal.roleInfo.m_RoleID;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<GM_RoleIdRequest>((int)GameMessage.GM_MAIL_REQUEST, request);
        }
    }

    private void SendEmailWithItem(object obj)
    {
        // obj must be a GM_PlayerMailPack, or the cast throws.
        GM_PlayerMailPack packet = (GM_PlayerMailPack)obj;// 发送邮件数据包

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<GM_PlayerMailPack>((int)GameMessage.GM_SEND_MAIL_REQUEST, packet);
        }
    }

    /// <summary>
    /// Only sends the request; the cache is changed in ProcessDeleteEmail, when a GM_DELETE_MAIL
    /// message arrives.
    /// </summary>
    private void DeleteEmail(long emailid)
    {
        GM_MailOperate operate = new GM_MailOperate();
        operate.gmid = emailid;
        operate.roleId = FTPlayerLocal.roleInfo.m_RoleID;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<GM_MailOperate>((int)GameMessage.GM_DELETE_MAIL_REQUEST, operate);
        }
    }

    private void RequestReadEmail(long emailid)
    {
        GM_MailOperate operate = new GM_MailOperate();
        operate.gmid = emailid;
        operate.roleId = FTPlayerLocal.roleInfo.m_RoleID;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<GM_MailOperate>((int)GameMessage.GM_READ_MAIL_REQUEST, operate);
        }
    }

    /// <summary>
    /// Expects exactly [mail gmid, item gmid]; a list of any other length sends nothing.
    /// </summary>
    private void ReceiveOneItem(List<long> list)
    {
        if (list.Count != 2)
        {
            return;
        }
        GM_MailOperate operate = new GM_MailOperate();
        operate.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        operate.gmid = list[0];
        operate.itemGmid = list[1];

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<GM_MailOperate>((int)GameMessage.GM_GET_ITEM_REQUEST, operate);
        }
    }

    /// <summary>
    /// The claimed ids come back through ProcessReceiveAllItemResult, which removes them from the
    /// cache.
    /// </summary>
    private void ReceiveAllItem(long emailid)
    {
        GM_MailOperate operate = new GM_MailOperate();
        operate.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        operate.gmid = emailid;
        operate.itemGmid = -1;// 获取一封邮件中的所有附件

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<GM_MailOperate>((int)GameMessage.GM_GET_ALL_ITEM_REQUEST, operate);
        }
    }

    #region 网络包解析

    private void OnRecvMessageEmail(FTGameClient client, GTNetPacket packet)
    {
        GameMessage netPacketID = (GameMessage)packet.command;
        switch (netPacketID)
        {
            case GameMessage.GM_MAIL_REQUEST_RETURN:// 获取当前角色的邮件数据
                ProcessEmailInfo(packet);
                break;
            case GameMessage.GM_SEND_MAIL_RETURN:// 发送角色邮件的返回数据（是否成功） 
                ProcessSendEmailResult(packet);
                break;
            case GameMessage.GM_GET_ONE_MAIL:// 收到一封新邮件（包含一封发送邮件，一封新接收邮件）
                ProcessReceiveEmail(packet);
                break;
            case GameMessage.GM_DELETE_MAIL:// 删除一封邮件
                ProcessDeleteEmail(packet);
                break;
            case GameMessage.GM_DELETE_MAIL_RETURN:// 请求删除邮件的返回结果
                ProcessDeleteEmailResult(packet);
                break;
            case GameMessage.GM_GET_ITEM_RETURN:// 获得接收邮箱中邮件的附件的返回结果
                ProcessReceiveEmailItemResult(packet);
                break;
            case GameMessage.GM_GET_ALL_ITEM_RETURN:// 获得接收邮箱中所有邮件的附件的返回结果
                ProcessReceiveAllItemResult(packet);
                break;
        }
    }

    private void ProcessEmailInfo(GTNetPacket packet)
    {
        GM_PlayerMailPack pack = FTGameClient.DeserializeProtoBuf<GM_PlayerMailPack>(packet);
        if (pack == null)
        {
            return;
        }

        em.ClearCache();// 刷新数据前要先清空之前缓存的数据
        foreach(GM_Mail mail in pack.mails)
        {
            // Routing matches the state checks in EmailManager, so each mail lands in exactly one
            // box; received mail is first renamed if it is system mail.
            if (mail.state != (uint)MailState.MS_Send)
            {
                IsSystemMail(mail);
                em.AddEmailToReceiveBox(mail);
            }
            else
            {
                em.AddEmailToSendBox(mail);
            }
        }
    }

    private void ProcessSendEmailResult(GTNetPacket packet)
    {
        GM_Result pack = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
        // A zero result means success and plays a sound; the view receives the result either way.
        if (pack.m_Result == 0)
        {
            FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff("uieffect/10018.mp3", 1f));
        }
        updateView("SendEmailReturn", pack);
    }

    private void ProcessReceiveEmail(GTNetPacket packet)
    {
        GM_PlayerMailPack pack = FTGameClient.DeserializeProtoBuf<GM_PlayerMailPack>(packet);
        List<GM_Mail> mailList = pack.mails;
        if (mailList == null || mailList.Count == 0)
        {
            return;
        }

        bool isNew = false;
        foreach(GM_Mail mail in mailList)
        {
            if (mail.state == (uint)MailState.MS_Send)
            {
                em.AddEmailToSendBox(mail);
            }
            else
            {
                IsSystemMail(mail);
                em.AddEmailToReceiveBox(mail);
                // The view and badge are refreshed once per received mail, not once per packet.
                updateView("UpdateReceiverBox", null);

                RequestShowNewEmail();// 只有收到新邮件有红色提示时才显示新邮件
                isNew = true;
            }
        }
        if (isNew)
        {
            int total = em.GetReceiveBoxNum();
            string desc = Localization.Localize("your email will full");
            // Warns when the receive box holds more than 89 mails after new mail arrives: a count
            // of 89 shows nothing, 90 shows the dialog.
            if (total > 89)
            {
                GTWindowManager.DialogBox(GTSceneManager.GetManager().GetCurrentScene(),
                    desc, GTDialog.DialogStyle.Info, null);
            }
        }
    }

    private string systemEmailStr;
    /// <summary>
    /// Mail of type 0 or 2 counts as system mail. Its sender name is overwritten in place with a
    /// localized label that is built once, prefixed with a bracketed tag, and cached in
    /// systemEmailStr.
    /// </summary>
    public bool IsSystemMail(PBMessage.GM_Mail mail)
    {
        if (mail == null)
        {
            return false;
        }

        if (mail.type == 0 || mail.type == 2)
        {
            if (string.IsNullOrEmpty(systemEmailStr))
            {
                systemEmailStr = Localization.Localize("system email");
                systemEmailStr = systemEmailStr.Insert(0, "[fef618]");
            }
            mail.name = systemEmailStr;
            return true;
        }

        return false;
    }

    private void ProcessDeleteEmail(GTNetPacket packet)
    {
        GM_MailOperate operate = FTGameClient.DeserializeProtoBuf<GM_MailOperate>(packet);
        // Ignores deletions for other roles. The same gmid is tried in both boxes: a hit in the
        // receive box refreshes the badge, and a hit in the send box refreshes the send view.
        if (operate.roleId == FTPlayerLocal.roleInfo.m_RoleID)
        {
            ulong gmid = (ulong)operate.gmid;
            if (em.DeleteOneEmailInReceiveBox(gmid))
            {
                RequestShowNewEmail();
            }

            if (em.DeleteOneEmailInSendBox(gmid))
            {
                updateView("UpdateSendBox", null);
            }
        }
    }

    private void ProcessDeleteEmailResult(GTNetPacket packet)
    {
        GM_Result operate = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
        // Only the result code is passed on; the cache is not touched here.
        updateView("DelReceiveBoxEmailReturn", operate.m_Result);
    }

    private void ProcessReceiveEmailItemResult(GTNetPacket packet)
    {
        GM_Result pack = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
        string data = pack.userData;
        // userData is read as "emailId;itemId;". For "123;456;", idx is 3 and the length is 8, so
        // 8-3-2 = 3 and Substring(4, 3) gives "456"; the final separator is dropped and that item
        // is removed from the cache.
        if (pack.m_Result == 0 && !string.IsNullOrEmpty(data))
        {
            int idx = data.IndexOf(';');
            string emailidStr = data.Substring(0, idx);
            ulong emailid = ulong.Parse(emailidStr);
            if (data.Length-idx-2 > 0)
            {
                data = data.Substring(idx + 1, data.Length - idx - 2);
            }
            
            long itemid;
            if (long.TryParse(data, out itemid))
            {
                em.DeleteItemInReceiveBox(emailid, itemid);
            }
        }
        updateView("ReciveAppdixReturn", pack);
    }

    private void ProcessReceiveAllItemResult(GTNetPacket packet)
    {
        GM_Result pack = FTGameClient.DeserializeProtoBuf<GM_Result>(packet);
        string data = pack.userData;
        // Same layout as a single claim but with several item ids: "123;4;5;" trims to "4;5",
        // which splits into items 4 and 5. Pieces that fail to parse are skipped.
        if (pack.m_Result == 0 && !string.IsNullOrEmpty(data))
        {
            int idx = data.IndexOf(';');
            string emailidStr = data.Substring(0, idx);
            ulong emailid = ulong.Parse(emailidStr);
            if (data.Length - idx - 2 > 0)
            {
                data = data.Substring(idx + 1, data.Length - idx - 2);
            }

            string[] itemidStrArray = data.Split(';');
            foreach(string idStr in itemidStrArray)
            {
                long itemid;
                if (long.TryParse(idStr, out itemid))
                {
                    em.DeleteItemInReceiveBox(emailid, itemid);
                }
            }
        }
        updateView("OneKeyReciveAppdixReturn", pack);
    }

    #endregion

    /// <summary>
    /// One count of non-zero-state mails drives both the function badge number and the main-scene
    /// letter effect, which shows only when the count is above zero.
    /// </summary>
    public void RequestShowNewEmail()
    {
        int newEmailCount = em.GetNewEmailNum();
        NewGuidanceManage.GetInterface().nofitySetFunctionNumber(
            SYSTEM_UNLOCK_LIST.NPG_EMAIL, newEmailCount);

        FTSceneMain sceneMain = FTSceneManager.GetManager().getMainScene();
        if (sceneMain != null)
        {
            sceneMain.setLetterEff(newEmailCount > 0 ? true : false);
        }
    }
}
