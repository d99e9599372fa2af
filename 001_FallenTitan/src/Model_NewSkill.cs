/*
 * Keeps the player's skill data and skill hot-key list in step with the logic server. Start
 * registers one receive handler for the six return commands and adds the skill-window button. On
 * login the model resets the player skill manager's store, reloads local skill data and asks the
 * server for hot keys and the skill list. Each reply is deserialized, passed to PlayerSkillManager
 * or the static hot-key list, and then pushed to registered views through updateView with a named
 * event. Logout removes the handler and drops the list, and every hot-key path checks for null.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using FallenTitan;
using PBMessage;

/// <summary>
/// One hot-key slot: the skill in it, its position and level, the character command it plays, and
/// per-slot combo data.
/// </summary>
public class CSkillHotKey
{
    public int skillid;
    public int postion;
    public int level;
    public int costmp;
    public CharacterCommand motion;
    public bool is_new;

    //连击数据        
    public CharacterCommand tmpMotion;
    /// <summary>
    /// Combo state: the pending command, its time and skill id, and a click count that starts at 1.
    /// </summary>
    public float tmpTime;
    public int tmpSkillId;    
    public int clickCount = 1;

    /// <summary>
    /// Copies all ten fields from source, so changing the copy leaves the source unchanged.
    /// </summary>
    public CSkillHotKey(CSkillHotKey source)
    {
        skillid = source.skillid;
        postion = source.postion;
        level = source.level;
        costmp = source.costmp;
        motion = source.motion;

        tmpTime = source.tmpTime;
        is_new = source.is_new;
        tmpMotion = source.tmpMotion;
        clickCount = source.clickCount;
        tmpSkillId = source.tmpSkillId;
    }

    public CSkillHotKey()
    {
    }
}

/// <summary>
/// Server-facing model for skills and hot keys, registered under Model_Type.New_skill.
/// </summary>
public class Skill_Model : global::BaseModel
{
    /// <summary>
    /// Static and shared by every instance. It is created in Start and set to null on logout, so
    /// the handlers below skip hot-key work while it is null.
    /// </summary>
    private static List<CSkillHotKey> m_skillHotKey;

    public Skill_Model()
        : base(Model_Type.New_skill)
    {
    }

    /// <summary>
    /// The messages OnRecvMessage handles; the same array is used to register and to unregister, so
    /// the two always cover the same set.
    /// </summary>
    static int[] COMMANDS = new int[]
    {
        (int)GameMessage.GM_READ_SKILLINFO_RETURN,
        (int)GameMessage.GM_SKILL_UPGRADE_RETURN,
        (int)GameMessage.GM_SKILL_RESET_RETURN,
        (int)GameMessage.GM_READ_SKILL_HOTKEY_RETURN,
        (int)GameMessage.GM_UPDATE_SKILLPOINT,
        (int)GameMessage.GM_NEW_SKILL_NOTIFY,
    };

    void Start()
    {
        base.Start();

        // Creates the list before registering for messages, so a hot-key reply that arrives early
        // still has a list to fill.
        m_skillHotKey = new List<CSkillHotKey>();
        RegisterMsg();
        
        //添加开启的东西
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_SKILL, OpenSkillWindow);    //新手
    }

    public void OpenSkillWindow()
    {
        GTScene curS = FTCharacterManager.GetManager().GetScene();
        ZalveFen.GTWindowManager.OpenWindow(curS, "ui/scene_newskill/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowNewSkill));
    }

    void Update()
    {
    }

    #region custom event

    public override void OnPlayerLogin()
    {
        // Order matters: the store is cleared and local skill data is reloaded before the requests
        // go out, so the replies update fresh state.
        PlayerSkillManager.GetManager().IsFirstUpdateAllSkillID = true;
        PlayerSkillManager.GetManager().ClearAllSkillStore();
        PlayerSkillManager.GetManager().ReadPlayerMainSkill();
        PlayerSkillManager.GetManager().ReadPlayerExtraSkill();
        SendReadHotKeyMsg();
        SendSkillListMsg();      
    }

    public override void OnPlayerLogout()
    {
        // After this the receive handler is gone, and only Start re-registers it.
        UnRegisterMsg();
        m_skillHotKey = null;
    }

    #endregion

    #region MessageFunctions

    void RegisterMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    void UnRegisterMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }
         
    /// <summary>
    /// 请求技能
    /// </summary>
    void SendSkillListMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendMessageEmpty((int)GameMessage.GM_READ_SKILLINFO);
        }
    }

    void SendReadHotKeyMsg()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if(client != null)
        {
            client.SendMessageEmpty((int)GameMessage.GM_READ_SKILL_HOTKEY);
        }
    }

    void SendUpgradeMsg(int skillid)
    {
        GM_SkillUpgrade message = new GM_SkillUpgrade();
        message.skillid = skillid;
        // curlv is always sent as 0; only skillid is taken from the caller.
        message.curlv = 0;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if(client != null)
        {
            client.SendProtoBuf<GM_SkillUpgrade>((int)GameMessage.GM_SKILL_UPGRADE, message);
        }
    }

    void SendSkillReset(int type)
    {
        GM_Request message = new GM_Request();
        message.request = type;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if(client != null)
        {
            client.SendProtoBuf<GM_Request>((int)GameMessage.GM_SKILL_RESET, message);
        }
    }

    /// <summary>
    /// Dispatches on the packet's command. Commands outside COMMANDS never arrive here, and any
    /// command with no case is dropped.
    /// </summary>
    void OnRecvMessage(FTGameClient client,ZalveFen.GTNetPacket packet)
    {
        GameMessage gameMessage = (GameMessage)packet.command;
        switch (gameMessage)
        {
            case GameMessage.GM_READ_SKILLINFO_RETURN:
                ProcessSkillListRecieve(packet);
                break;
            case GameMessage.GM_SKILL_UPGRADE_RETURN:
                ProcessSkillUpGradeRecieve(packet);
                break;
            case GameMessage.GM_SKILL_RESET_RETURN:
                ProcessSkillResetRecieve(packet);
                break;
            case GameMessage.GM_READ_SKILL_HOTKEY_RETURN:
                ProcessSkillHotKeyRecieve(packet);
                break;
            case GameMessage.GM_UPDATE_SKILLPOINT:
                ProcessSkillPointUpdateRecieve(packet);
                break;
            case GameMessage.GM_NEW_SKILL_NOTIFY:
                ProcessUpdateNewSkillReciev(packet);
                break;
        }
    }

    void ProcessSkillHotKeyRecieve(ZalveFen.GTNetPacket packet)
    {
        GM_HotKeyList polymorph = FTGameClient.DeserializeProtoBuf<GM_HotKeyList>(packet);
        if (polymorph != null)
        {            
            AddHotKey(polymorph);        
        }
    }

    void ProcessSkillListRecieve(ZalveFen.GTNetPacket packet)
    {
        GM_SkillList polymorph = FTGameClient.DeserializeProtoBuf<GM_SkillList>(packet);
        if (polymorph != null)
        {
            //更新技能信息
            PlayerSkillManager.GetManager().UpdateAllSkillInfo(polymorph.skillinfos);
            // Views get "ShowMainSkillInfo" only after the manager has been updated, so they read
            // the new data.
            updateView("ShowMainSkillInfo", null);
        }
    }
    
    void ProcessSkillUpGradeRecieve(ZalveFen.GTNetPacket packet)
    {
        GM_SkillUpgradeResult polymorph = FTGameClient.DeserializeProtoBuf<GM_SkillUpgradeResult>(packet);
        if(polymorph != null)
        {
            // The manager and views change only when result is 0, but a prompt is shown for every
            // result.
            if(polymorph.result == 0)
            {
                PlayerSkillManager.GetManager().UpdateSomeoneSkillInfo(polymorph.skillid);
                updateView("UpdateShowSomeoneSkillState", polymorph.skillid);
            }

            // Adding the enum to the string gives the SKILLRESULT member name (or the number if no
            // member matches), which forms the localization key.
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("skill result " + (SKILLRESULT)polymorph.result));
        }
    }

    void ProcessSkillResetRecieve(ZalveFen.GTNetPacket packet)
    {
        GM_SkillResetResult polymorph = FTGameClient.DeserializeProtoBuf<GM_SkillResetResult>(packet);
        if(polymorph != null)
        {
            if (polymorph.result == 0)
            {
                // A successful reset clears local skill data and requests the full list again; the
                // views then refresh through ProcessSkillListRecieve.
                PlayerSkillManager.GetManager().ClearAllSkillInfo();
                SendSkillListMsg();
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("skill reset skill result " + polymorph.result.ToString()));
        
                //更新view
                BaseModel base_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoodsUse);
                if (base_model != null)
                {
                    // The consumable bag view is refreshed as well when the reset succeeds.
                    base_model.notifyfunction("updateviewbag", BagType.BT_Consumable);
                }
            }
            else
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("skill result " + (SKILLRESULT)polymorph.result));
            }
        }
    }

    void ProcessSkillPointUpdateRecieve(ZalveFen.GTNetPacket packet)
    {
        GMUpdateSkillPoint polymorph = FTGameClient.DeserializeProtoBuf<GMUpdateSkillPoint>(packet);
        if(polymorph != null)
        {
            // Stores the remaining skill points and the count of skills that can be upgraded
            // before the icon count and the views are refreshed.
            PlayerSkillManager.GetManager().GetSkillPoint = polymorph.remainsp;
            PlayerSkillManager.GetManager().GetCouldUpdateSkillCount = polymorph.canupskillcount;
            PlayerSkillManager.GetManager().NotifyMainSkillIconCount();
            updateView("UpdateLeaveSkillPoint", null);
        }
    }

    void ProcessUpdateNewSkillReciev(ZalveFen.GTNetPacket packet)
    {
        GM_NewSkillNotify polymorph = FTGameClient.DeserializeProtoBuf<GM_NewSkillNotify>(packet);
        // A newly unlocked skill is appended only if its id is not already in the list. An
        // existing entry keeps its old position and level, and views are notified only when
        // something was added.
        if (polymorph != null && m_skillHotKey != null)
        {
            CSkillHotKey skill_new = new CSkillHotKey();
            skill_new.skillid = polymorph.skillid;
            skill_new.postion = polymorph.pos;
            skill_new.level = polymorph.skilllevel;
            // Uses FTFunctionClass.GetSkillCommandByID, not this class's method of the same name.
            skill_new.motion = FTFunctionClass.GetSkillCommandByID(polymorph.skillid);

            bool find_new = false;
            foreach(var skill in m_skillHotKey)
            {
                if(skill.skillid == skill_new.skillid)
                {
                    find_new = true;
                }
            }

            if(find_new == false)
            {
                m_skillHotKey.Add(skill_new);
                updateView("ReceiveHotKeyList", m_skillHotKey);
            }
        }
    }

    void AddHotKey(GM_HotKeyList hotkey)
    {
        if (m_skillHotKey != null && hotkey!=null)
        {
            // The server list replaces the old one completely. Level is fixed at 1 because the
            // hot-key message gives no level.
            m_skillHotKey.Clear();
            for (int i = 0; i < hotkey.hotskill.Count; ++i)
            {
                GM_HotKey polymorph = hotkey.hotskill[i];
                CSkillHotKey skillhotkey = new CSkillHotKey();
                skillhotkey.postion = polymorph.postion;
                skillhotkey.skillid = polymorph.skillid;
                skillhotkey.level = 1;
                skillhotkey.motion = GetSkillCommandByID(polymorph.skillid);

                m_skillHotKey.Add(skillhotkey);
            }
        }
        // Runs even when the list or the message is null, so views may receive a null list.
        updateView("ReceiveHotKeyList", m_skillHotKey);
    }

    /// <summary>
    /// Reads the skillaction column of the first matching type_skill row and parses it as a
    /// CharacterCommand name. It returns CC_None if no row matches, if the text is not a member
    /// name (Enum.Parse throws and the exception is logged), or if a TypeInitializationException
    /// comes out of the table read.
    /// </summary>
    public CharacterCommand GetSkillCommandByID(int skill_id)
    {
        localItem dt = null;
        // skill_id is an int, so the concatenated query holds only digits there.
        string sql = "SELECT skillaction FROM type_skill where id = " + skill_id;
        try
        {
            FTFunctionClass.ReadLocalTable(sql, ref dt, string.Empty);
            if (dt != null && dt.read())
            {
                string textValue = dt.getByColumnName("skillaction", string.Empty);
                try
                {
                    CharacterCommand animation = (CharacterCommand)(int)Enum.Parse(typeof(CharacterCommand), textValue);
                    if (dt != null)
                    {
                        dt.close();
                    }
                    return animation;
                }
                catch (Exception ex)
                {
                    Debug.LogException(ex);
                    return CharacterCommand.CC_None;
                }

            }
            return CharacterCommand.CC_None;
        }
        catch (System.TypeInitializationException e)
        {
            Helper.LogError(e);
            return CharacterCommand.CC_None;
        }
    }

    /// <summary>
    /// Pushes the current list to views again without asking the server.
    /// </summary>
    void SendSkillHotKey()
    {
        if (m_skillHotKey != null)
        {
            updateView("ReceiveHotKeyList", m_skillHotKey);
        }
    }

    #endregion
}
/// <summary>
/// Plain data for one skill: id, point cost, required level, active flag, description, name and
/// position.
/// </summary>
public class SkillInfo
{
    public int skillid;
    public int spend_point;
    public int need_level;
    public bool isactive;
    public string skilldescrib;
    public string skillname;
    public int skillpos;
};
