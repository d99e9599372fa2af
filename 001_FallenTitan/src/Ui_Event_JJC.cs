/*
 * Drives the arena ladder screen. On start it registers this object with the arena model for
 * server replies and requests the challenge list. From those replies it builds the local player's
 * panel, up to four opponent slots, the reward timers and the rank list. Tapping an opponent or
 * rank row stores that player's role id and name in shared fields and opens a dialog whose buttons
 * challenge, add a friend, view the profile or open a private chat. The purchase and reward
 * buttons send requests through the same model, and the matching callbacks update labels and
 * button states. The purchase count, remaining challenges and VIP-based cap are kept in fields so
 * later callbacks can redraw the challenge counter without a new list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using PBMessage;
using FallenTitan;
using ZalveFen;

/// <summary>
/// Ui event_JJC.
/// </summary>

public class Ui_Event_JJC : MonoBehaviour
{
    #region SERIALIE_AREN
    /// <summary>
    /// Fetched in Awake, so it exists before Start registers callbacks on it; if the lookup fails,
    /// Awake only logs an error.
    /// </summary>
    Arena_info_model JJC_Model;
    /// <summary>
    /// Used only to send a friend request from the opponent dialog.
    /// </summary>
    Friend_Model friend_model;

    /// <summary>
    /// While true, Update polls the clock every frame; Start clears it, and so does Update after it
    /// fires once.
    /// </summary>
    bool Now_start;
    /// <summary>
    /// Role id and name of the last selected opponent or rank row. Listen sets them and the dialog
    /// actions read them.
    /// </summary>
    uint m_roleid;
    string m_name;
    /// <summary>
    /// Number of challenge purchases reported by the server. Three or more disables the purchase
    /// button, and each purchase adds ten to the challenge cap.
    /// </summary>
    uint m_purchase_count;
    /// <summary>
    /// Remaining challenges, kept so a successful purchase can add ten to the counter without a
    /// server refresh.
    /// </summary>
    uint m_last_count;
    /// <summary>
    /// True when the server reports hasgetreward as 0, which enables the reward button.
    /// </summary>
    bool If_getreward= false;
    /// <summary>
    /// Set from outside through setif_openeffect. When true, the next list display shows the
    /// rank-up effect and tells the model SaveOpen false.
    /// </summary>
    bool If_openeffect = false;

    /// <summary>
    /// Base challenge cap: 20 for any VIP level above 0, otherwise 10. The counter shows this plus
    /// ten per purchase.
    /// </summary>
    int MAXCHALLENGE;
    /// <summary>
    /// Horizontal spacing, in local units, between cloned opponent slots.
    /// </summary>
    int WAIT_INTERNAL = 155;
    /// <summary>
    /// Vertical spacing between rank list rows.
    /// </summary>
    int RANK_INTERNAL = 42;

    public bool setif_openeffect
    {
        set { If_openeffect = value; }
    }
    void Start()
    {
        PlayerVip m_vip = PlayerVipMessage.getInterface().getVip();
        if (m_vip.m_viplv > 0)
            MAXCHALLENGE = 20;
        else
            MAXCHALLENGE = 10;

        // Asks the guidance manager to hide the ladder unlock effect, then registers this object
        // for each model callback; the names match methods of this class. ShowWaitForChallenge is
        // registered before SendArenaListMsg is sent, so the list reply has a view.
        NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_LADDER);
        JJC_Model.RegisterViewObject("ShowWaitForChallenge", this.gameObject);
        JJC_Model.notifyfunction("SendArenaListMsg", null);
        JJC_Model.RegisterViewObject("ShowChallengeResult", this.gameObject);
        JJC_Model.RegisterViewObject("GetRewardCallBack", this.gameObject);
        JJC_Model.RegisterViewObject("ShowRank", this.gameObject);
        JJC_Model.RegisterViewObject("PurchasePkCountSuccess", this.gameObject);
        Now_start = false;
        friend_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Friend) as Friend_Model;
    }
    void Update()
    {

        // When the local hour string equals "22", the reward button is re-enabled once and polling
        // stops until Now_start is set again.
        if (Now_start)
        {
            Helper.Log(DateTime.Now.Hour.ToString());
            if (DateTime.Now.Hour.ToString() == "22")
            {
                Now_start = false;
                ChangeSprite(true);
            }
        }
    }
    void Awake()
    {
        JJC_Model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Arena) as Arena_info_model;
        if (JJC_Model == null)
        {
            Helper.LogError("JJC_Model is null");
            return;
        }
    }
    #endregion

    #region show
    /// <summary>
    /// Shows the wait for challenge.
    /// </summary>
    /// <param name="waitlist">Waitlist.</param>
    void ShowWaitForChallenge(ladderList waitlist)
    {
        Transform paiming_up = gameObject.transform.Find("Camera/Anchor/paiming_up");
        // The rank-up effect is shown only when the flag is set, and the model is then told
        // SaveOpen false.
        if (If_openeffect == true)
        {
            paiming_up.gameObject.SetActive(true);
            JJC_Model.notifyfunction("SaveOpen", false);
        }
        else
            paiming_up.gameObject.SetActive(false);
        // change Sprite
        int wait = 0;
        Transform btn_enemy = gameObject.transform.Find("Camera/Anchor/Panel/enemy");

        Transform parent = btn_enemy.transform.Find("person parent");
        // A hasgetreward of 0 enables the reward button; any other value greys it and disables its
        // collider.
        If_getreward = waitlist.hasgetreward == 0 ? true : false;
        ChangeSprite(If_getreward);

        // me medal
        ShowMyMedal(waitlist.prisegold, waitlist.prisepresitige);
        // first medal
        ShowFirstMedal(waitlist.fristgold, waitlist.fristpresitige);

        // Caps the list at five entries; one of them may be the local player, so at most four
        // opponent slots are filled.
        int count = 5;
        if (waitlist.players.Count > 5)
            count = 5;
        else
            count = waitlist.players.Count;
        // instaci the person time
        for (int i = 0; i < count - 1; i++)
        {
            GameObject t_person = Instantiate(parent.gameObject) as GameObject;
            t_person.transform.parent = btn_enemy.transform;
            t_person.name = "wait " + i.ToString();
            t_person.transform.localScale = Vector3.one;
            t_person.transform.localPosition = new Vector3(i * WAIT_INTERNAL, 0, 0);
        }
        parent.gameObject.SetActive(false);

        // Walks the players from last to first, so the last opponent in the list fills slot "wait
        // 0". The local player's entry goes to the about-me panel instead of a slot.
        for (int i = waitlist.players.Count - 1; i > -1; i--)
        {
            if (IsMe(waitlist.players[i].roleid))
            {
                // about me
                ShowMyInfo(waitlist.players[i]);

                ShowGetRewardTime(waitlist.rewardtime);
            }
            else
            {
                if (wait < 4)
                {
                    // Guide flag 42 is checked only when filling the first slot; if it is set, the
                    // Guide marker is shown there.
                    if (wait == 0)
                    {    
                        int instance = 42;
                        if (Guide_Model.guide_num != null
                            && Guide_Model.guide_num.Length > instance
                            && Guide_Model.guide_num[instance])
                        {
                            Transform guide = btn_enemy.transform.Find("Guide");
                            if (guide != null)
                            {
                                guide.gameObject.SetActive(true);
                            }
                        }
                    }

                    // Each opponent slot gets its data and an onSelect handler pointing at Listen.
                    // The wait counter tracks filled slots and stops at four.
                    Transform person = btn_enemy.transform.Find("wait " + wait);
                    XShowForJJCEnemy wait_person = person.transform.GetComponent<XShowForJJCEnemy>();
                    wait_person.ShowForEnemy(waitlist.players[i]);
                    person.gameObject.AddComponent<UIEventListener>();
                    UIEventListener.Get(person.gameObject).onSelect = Listen;
                    wait++;
                }
            }
        }

    }
    /// <summary>
    /// 对自己信息的显示
    /// </summary>
    /// <param name="myinfo">Myinfo.</param>
    public void ShowMyInfo(ladderPlayer myinfo)
    {
        // Three or more purchases grey out the purchase button. Otherwise the price label shows 10
        // + 5 per purchase, e.g. 0 gives 10 and 2 gives 20.
        m_purchase_count = myinfo.buycount;
        if (m_purchase_count > 3 || m_purchase_count == 3)
        {
            ChangePurchaseSprite(false);
        }
        else
        {
            ChangeMoney(10 + (int)m_purchase_count * 5);
        }
        Transform me = gameObject.transform.Find("Camera/Anchor/Panel/aboutme/mydetail");
        SetInfo(myinfo.fightval.ToString(), "Label fight");
        SetInfo("LV." + myinfo.level.ToString(), "Label level");
        SetInfo(myinfo.playername.ToString(), "Label name");
        SetInfo(Localization.Localize("arena pk 9") + myinfo.place.ToString() + Localization.Localize("arena pk 10"), "Label rank");
        Transform t_img = me.transform.Find("role_png");
        SetInfo(myinfo.roleid.ToString(), "Label roleid");
        string prof_icon = string.Empty;
        {
            // Reads the headicon column of this profession's row in the type_profession table,
            // defaulting to "0". The item is closed whether or not a row was read.
            localItem localitem;
            LocalConifg.getInstance().getLocalItem("type_profession", myinfo.professionID, out localitem);
            if (localitem != null && localitem.read())
            {
                prof_icon = localitem.getByColumnName("headicon", "0").ToString();
            }
            if (localitem != null)
                localitem.close();
        }
        UITexture iconTex = t_img.GetComponent<UITexture>();
        setTexture(iconTex, prof_icon);
        Transform t_last = me.transform.Find("Label last");
        UILabel last_times = t_last.GetComponent<UILabel>();
        // The counter reads remaining over cap, where cap = purchases*10 + MAXCHALLENGE; for
        // example, a VIP with 2 purchases and 7 left shows 7/40.
        m_last_count = myinfo.challengeLast;
        last_times.text = myinfo.challengeLast.ToString() + "/" + (m_purchase_count * 10 + MAXCHALLENGE);

    }
    /// <summary>
    /// 我自己的勋章
    /// </summary>
    /// <param name="silver">Silver.</param>
    /// <param name="honour">Honour.</param>
    void ShowMyMedal(uint silver, uint honour)
    {
        // Fills the silver and honour labels in the reward panel with the amounts from the list
        // reply.
        Transform me = gameObject.transform.Find("Camera/Anchor/Panel/medal/Panel/GetReward");
        UILabel t_silver = me.transform.Find("Label silver").GetComponent<UILabel>();
        t_silver.text = silver.ToString();
        UILabel t_honour = me.transform.Find("Label honour").GetComponent<UILabel>();
        t_honour.text = honour.ToString();
    }
    /// <summary>
    /// 第一名的勋章
    /// </summary>
    /// <param name="silver">Silver.</param>
    /// <param name="honour">Honour.</param>
    void ShowFirstMedal(uint silver, uint honour)
    {
        Transform illustrate = gameObject.transform.Find("Camera/Anchor/Panel/illustrate");
        Transform label = illustrate.transform.Find("Label firstMedal");
        // Skips silently when the label is missing. The text starts with an NGUI colour tag,
        // followed by localized names with their amounts.
        if (label != null)
        {
            UILabel first = label.GetComponent<UILabel>();
            string s_first = "[EF7139]" + Localization.Localize("arena firstmedal 0") + "*" + silver + ","
                             + Localization.Localize("arena firstmedal 1") + "*" + honour;
            first.text = s_first;
        }
    }
    /// <summary>
    /// Shows the get reward time.
    /// </summary>
    /// <param name="seconds">Seconds.</param>
    void ShowGetRewardTime(uint seconds)
    {
        uint days = seconds / (24 * 3600); //剩余秒数 /一天的秒数 = 剩余天数
        Helper.Log(days + " " + seconds);
        Transform time = gameObject.transform.Find("Camera/Anchor/Panel/medal/Panel/wait/Label time");
        UILabel ltime = time.GetComponent<UILabel>();
        // Shows whole days if at least 86400 seconds remain, else whole hours if at least 3600,
        // else an hh:mm:ss countdown; e.g. 90000 gives 1 day, 7300 gives 2 hours, and 125 gives
        // 00:02:05.
        if (days > 0)
        {
            ltime.text = days + Localization.Localize("arena pk 11");
        }
        else
        {
            uint hours = seconds / 3600; //剩余小时数
            if (hours > 0)
            {
                ltime.text = hours + Localization.Localize("arena pk 12");
            }
            else
            {
                string str_time = ChangeTime((int)seconds);
                ltime.text = str_time;
            }
        }
    }
    /// <summary>
    /// Formats seconds as zero-padded hh:mm:ss, with the hour fixed at 00 below 3600. Each part is
    /// padded by its digit count. Example: 3725 gives 62 minutes, so hour 1 and minute 2, then 5
    /// seconds, producing 01:02:05.
    /// </summary>
    string ChangeTime(int time)
    {
        // 参数应该是以秒为单位的,最大值应该是3600
        string ret = string.Empty;
        int hour = 0;
        int min = time / 60;
        if (min > 59)
        {
            hour = min / 60;
            if (hour.ToString().Length > 1)
                ret = hour.ToString() + ":";
            else
                ret = "0" + hour.ToString() + ":";
            min = min % 60;
            if (min.ToString().Length > 1)
                ret = ret + min.ToString() + ":";
            else
                ret = ret + "0" + min.ToString() + ":";
        }
        else
        {
            ret = "00:";
            if (min.ToString().Length > 1)
                ret = ret + min.ToString() + ":";
            else
                ret = ret + "0" + min.ToString() + ":";
        }
        int sec = time % 60;
        if (sec.ToString().Length > 1)
            ret = ret + sec.ToString();
        else
            ret = ret + "0" + sec.ToString();
        return ret;
    }
    #endregion
    #region listen
    /// <summary>
    /// onSelect handler for opponent slots and rank rows. On select it stores the entry's role id
    /// and name for the dialog actions. It then positions the shared dialog and either runs the
    /// dialog button under the current touch or shows or hides the dialog according to state.
    /// </summary>
    void Listen(GameObject btn_obj, bool state)
    {
        if (state)
        {
            XShowForJJCEnemy show = btn_obj.GetComponent<XShowForJJCEnemy>();
            if (show != null)
            {
                m_roleid = show.GetRoleid;
                m_name = show.GetName;
            }
            string path = "uieffect/OpenWindow.mp3";
            StartCoroutine(AudioManager.singleton().playEff(path));
        }

        Transform dialogBox = gameObject.transform.Find("Camera/Anchor/Dialog");
        Transform anchoricon = dialogBox.transform.Find("dialog");
        Transform challengelabel = anchoricon.transform.Find("Challenge");
        Transform addFriend = anchoricon.transform.Find("AddFriend");
        Transform detailLabel = anchoricon.transform.Find("Detail");
        Transform chat = anchoricon.transform.Find("PrivateChat");

        GameObject _touchObj = UICamera.currentTouch.current;
        // With no object under the current touch, the dialog is closed and nothing else runs.
        if (_touchObj == null)
        {
            dialogBox.gameObject.SetActive(false);
            return;
        }

        // Object names are a prefix, a space and an index: rank rows are "report N" and opponent
        // slots are "wait N".
        int btnnameLength = btn_obj.gameObject.name.LastIndexOf(" ");
        string btnname = btn_obj.gameObject.name.Substring(0, btnnameLength);
        if (btnname == "report")
        {
            // For rank rows the dialog sits at x 300. Its y comes from the touch point, first
            // shifted so the screen centre is 0 and then scaled by the camera's orthographic size.
            Vector2 pos = UICamera.currentTouch.pos;

            pos = new Vector2(pos.x - Screen.width / 2, pos.y - Screen.height / 2);
            Camera cam = this.gameObject.GetComponentInChildren<Camera>();
            pos = pos * (cam.orthographicSize);
            dialogBox.transform.localPosition = new Vector3(300, pos.y, dialogBox.transform.localPosition.z);
        }
        else
        {
            // Only the single character after the space is parsed. Slot "wait 3" gets a fixed
            // position, and the other slots follow the touched object's x.
            int buttonindex = System.Convert.ToInt32(btn_obj.gameObject.name.Substring(btnnameLength + 1, 1));
            if (buttonindex == 3)
            {
                dialogBox.transform.localPosition = new Vector3(230, 0, -18);
            }
            else
            {
                dialogBox.transform.localPosition = new Vector3(_touchObj.transform.localPosition.x, 0, -18);
            }
        }

        // A touch on one of the four dialog buttons runs that action for the stored player and
        // closes the dialog. Any other touch shows the dialog on select and hides it on deselect.
        if (_touchObj == challengelabel.gameObject || _touchObj == addFriend.gameObject ||
            _touchObj == detailLabel.gameObject || _touchObj == chat.gameObject)
        {
            if (_touchObj == challengelabel.gameObject)
            {
                AskChallenge();
            }
            else if (_touchObj == addFriend.gameObject)
            {
                AskToAddFriend();
            }
            else if (_touchObj == detailLabel.gameObject)
            {
                AskToSeeDetails();
            }
            else
            {
                AskToToTalk();
            }
            dialogBox.gameObject.SetActive(false);
        }
        else
        {
            dialogBox.gameObject.SetActive(state);
        }
    }
    /// <summary>
    /// 询问要不要挑战
    /// </summary>
    void AskChallenge()
    {
        string path = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(path));
        // m_roleid is the one recorded by the last select in Listen.
        JJC_Model.notifyfunction("SendStartChallengeMsg", m_roleid);
    }

    /// <summary>
    /// 单独对一个角色发送挑战请求
    /// </summary>
    /// <param name="btn_obj">点击按钮事件</param>
    private void SingleAskChallenge(GameObject btn_obj)
    {
        //打开窗口音效
        string path = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(path));

        // Parses the role id from the sibling "Label roleid" text rather than using m_roleid. If
        // guide flag 42 is set, the JJC guide step is completed and the hall guide for the ladder
        // unlock is hidden before the request is sent.
        Transform roleidTransform = btn_obj.transform.parent.Find("Label roleid");
        if (roleidTransform != null)
        {
            int instance = 42;
            if (Guide_Model.guide_num != null
                && Guide_Model.guide_num.Length > instance
                && Guide_Model.guide_num[instance])
            {
                NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_JJC);
				ClientEvent.singleton().sendEvent(EventId.HiddenHalleGuide, new UnlockSystemType(System.Convert.ToInt32(SYSTEM_UNLOCK_LIST.NPG_LADDER)));
            }

            UILabel roleid = roleidTransform.GetComponent<UILabel>();
            JJC_Model.notifyfunction("SendStartChallengeMsg", System.Convert.ToUInt32(roleid.text));
        }
    }

    /// <summary>
    /// 是否要查看对方详细信息
    /// </summary>
    void AskToSeeDetails()
    {
        string path = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(path));

        // The role id is cast to int for the profile viewer, and this arena window is closed after
        // the profile opens.
        ViewProfileManager.GetInstance().OpenViewProfileUI((int)m_roleid, this.gameObject);
        CloseWindow();
    }
    /// <summary>
    /// 是否要添加好友
    /// </summary>
    void AskToAddFriend()
    {
        string path = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(path));

        // If the player is already a friend, a prompt is shown instead of sending a request.
        if (FriendManager.GetInstance().JudgeIsMyFriendByPlayerId((int)m_roleid))
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("add friend 1"));
        }
        else
        {
            friend_model.notifyfunction("RequestAddFriend", (int)m_roleid);
        }
    }
    /// <summary>
    /// 是否向该角色发起私聊
    /// </summary>
    void AskToToTalk()
    {
        BaseModel _baseModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Chat);
        if (_baseModel != null)
        {
            CloseWindow();
            // The payload is the role id and name joined by a comma. Nothing happens if the chat
            // model is not found.
            _baseModel.notifyfunction("OpenChat", m_roleid.ToString() + "," + m_name);
        }
    }
    #endregion
    #region purchase
    #endregion
    #region ranklist
    /// <summary>
    /// 点击排行榜
    /// </summary>
    void ClickShowRank()
    {
        string path = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(path));
        Transform panel = gameObject.transform.Find("Camera/Anchor/Panel rank");
        // If the panel is already open, no new request is sent; ShowRank opens the panel when the
        // reply arrives.
        if (panel.gameObject.activeSelf)
            return;
        JJC_Model.notifyfunction("SendTopListMsg", null);
    }
    /// <summary>
    /// 接收到排行榜列表的处理事件
    /// </summary>
    /// <param name="list_player">List_player.</param>
    void ShowRank(List<LadderTopPlayer> list_player)
    {
        Transform panel = gameObject.transform.Find("Camera/Anchor/Panel rank");
        panel.gameObject.SetActive(true);
        Transform sample_panel = panel.transform.Find("Panel");
        Transform sample = sample_panel.transform.Find("Sample");

        // Removes rows from a previous display, including inactive children but keeping the object
        // named Sample. DestroyImmediate removes them at once, before the new rows are added.
        XShowForDestroy[] dest = sample_panel.GetComponentsInChildren<XShowForDestroy>(true);
        foreach (XShowForDestroy obj in dest)
        {
            if (obj.name != "Sample")
            {
                DestroyImmediate(obj.gameObject);
            }
        }
        for (int i = 0; i < list_player.Count; i++)
        {
            GameObject player = Instantiate(sample.gameObject) as GameObject;
            player.transform.parent = sample_panel.transform;
            // Rows stack downward at 42 units each, e.g. row 3 at y -126. They are named "report
            // i" so Listen treats them as rank rows.
            player.transform.localPosition = new Vector3(0, -RANK_INTERNAL * i, -1);
            player.transform.localScale = Vector3.one;
            player.name = "report " + i;
            // The template may be inactive from an earlier call, so each clone is activated
            // explicitly.
            if (!player.gameObject.activeSelf)
            {
                player.gameObject.SetActive(true);
            }
            XShowForJJCEnemy show = player.gameObject.GetComponent<XShowForJJCEnemy>();
            show.ShowForRanklist(list_player[i]);
            player.AddComponent<UIEventListener>();
            UIEventListener.Get(player.gameObject).onSelect = Listen;
        }
        sample.gameObject.SetActive(false);
    }
    void CloseRank()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        Transform panel = gameObject.transform.Find("Camera/Anchor/Panel rank");
        panel.gameObject.SetActive(false);
    }
    #endregion

    #region purchase count
    /// <summary>
    /// 点击购买挑战次数
    /// </summary>
    void PurchaseChallengCount()
    {
        // Three purchases is the limit. Otherwise the confirmation shows the price 10 + 5 per
        // purchase (15 after one purchase), and OK goes to PurchaseCallback.
        if (m_purchase_count > 3 || m_purchase_count == 3)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("arena result 7"));
        }
        else
        {
            string path = "uieffect/OpenWindow.mp3";
            StartCoroutine(AudioManager.singleton().playEff(path));
            GTScene scene = FTCharacterManager.GetManager().GetScene();
            string msg = "[FFFFFF]" + Localization.Localize("arena sure 2") +
                "[-][FF0000]" + (10 + m_purchase_count * 5) + "[-][FFFFFF]" +
                    Localization.Localize("arena sure 3") + "[00FF30]" + Localization.Localize("notice bindgold");
            GTWindowManager.DialogBox(scene, msg, GTDialog.DialogStyle.OKCancel, PurchaseCallback);
        }
    }
    void PurchaseCallback(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            // The model reports success through the registered PurchasePkCountSuccess.
            JJC_Model.notifyfunction("SendPurchasePkCountMsg", null);
        }
    }
    void PurchasePkCountSuccess()
    {
        //改变最后的打斗次数
        m_purchase_count++;
        Transform LastCount = gameObject.transform.Find("Camera/Anchor/Panel/aboutme/mydetail/Label last");
        if (LastCount != null)
        {
            UILabel m_lastCount = LastCount.GetComponent<UILabel>();
            m_last_count = m_last_count + 10;
            m_lastCount.text = m_last_count.ToString() + "/" + (m_purchase_count * 10 + MAXCHALLENGE);
        }
        if (m_purchase_count == 3 || m_purchase_count > 3)
        {
            ChangePurchaseSprite(false);
        }
        else
        {
            ChangeMoney(10 + (int)m_purchase_count * 5);
        }
    }
    #endregion
    #region reward
    /// <summary>
    /// 点击领取奖励
    /// </summary>
    void GetReward()
    {
        string path = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(path));
        // The reply arrives in GetRewardCallBack.
        JJC_Model.notifyfunction("SendGetReward", null);
    }
    void GetRewardCallBack(uint result)
    {
        string msg = string.Empty;
        // A result of 0 means success; the button is then greyed out through ChangeSprite(false).
        if (result == 0)
        {
            msg = Localization.Localize("arena sure 4");
            ChangeSprite(false);
        }
        else
        {
            msg = Localization.Localize("arena sure 5");
        }
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, msg);
    }
    void ClickMedal(GameObject btn_obj)
    {
        // The index is the single character after the last underscore in the object name. 1 shows
        // the silver item's details; any other value shows the honour item's.
        int indextemp = btn_obj.gameObject.name.LastIndexOf("_");
        int index = System.Convert.ToInt32(btn_obj.gameObject.name.Substring(indextemp + 1, 1));
        ShowMaterialProperyDialog ShowMaterial = ShowMaterialProperyDialog.getInstance();
        Local_Type_Object t_o = Local_Type_Object.getInstance();
        if (index == 1)
        {
            Type_Object ttype = t_o.GetObj(System.Convert.ToUInt32(StableGoodsId.Silver));
            if (ttype != null)
            {
                ShowMaterial.Show(ttype);
            }
        }
        else
        {
            Type_Object ttype = t_o.GetObj(System.Convert.ToUInt32(StableGoodsId.Honour));
            if (ttype != null)
            {
                ShowMaterial.Show(ttype);
            }
        }

    }
    #endregion
    #region change_sprite
    /// <summary>
    /// 改变可以领取奖励按钮的精灵
    /// </summary>
    void ChangeSprite(bool use)
    {
        Transform button = gameObject.transform.Find("Camera/Anchor/Panel/medal/Panel/GetReward/Image Button");
        GTUIImageButton t_button = button.GetComponent<GTUIImageButton>();
        Transform backg = t_button.transform.Find("Background");
        Transform fore = t_button.transform.Find("Sprite fore");
        BoxCollider m_collider = button.GetComponent<BoxCollider>();
        // When use is true, false is passed to ChangeSpriteColor and the collider is enabled. When
        // use is false, true is passed and the collider is disabled, so the button ignores taps.
        if (use)
        {
            FTFunctionClass.ChangeSpriteColor(backg, false);
            FTFunctionClass.ChangeSpriteColor(fore, false);
            m_collider.enabled = true;
        }
        else
        {
            FTFunctionClass.ChangeSpriteColor(backg, true);
            FTFunctionClass.ChangeSpriteColor(fore, true);
            m_collider.enabled = false;
        }
    }
    /// <summary>
    /// Changes the purchase sprite.
    /// </summary>
    /// <param name="purchase">If set to <c>true</c> purchase.</param>
    void ChangePurchaseSprite(bool purchase)
    {
        // 改变已经达到购买上限的图片和文字
        Transform button = gameObject.transform.Find("Camera/Anchor/Panel/illustrate/Image Button");
		
		GTUIImageButton t_button = button.GetComponent<GTUIImageButton>();
        Transform fore = t_button.transform.Find("Sprite fore");
        UISprite sprite = fore.transform.GetComponent<UISprite>();
        Transform backg = t_button.transform.Find("Background");
        Transform label = button.transform.Find("Label");
        BoxCollider m_collider = button.GetComponent<BoxCollider>();
        if (purchase)
        {
            FTFunctionClass.ChangeSpriteColor(backg, false);
        }
        else
        {
            FTFunctionClass.ChangeSpriteColor(backg, true);
        }
        // The fore sprite becomes "nopurchase" for either flag, while the collider and price label
        // follow purchase. ShowMyInfo and PurchasePkCountSuccess call this with false.
        sprite.spriteName = "nopurchase";
        sprite.MakePixelPerfect();
        m_collider.enabled = purchase;
        label.gameObject.SetActive(purchase);
    }
    /// <summary>
    /// Changes the money.
    /// </summary>
    /// <param name="money">Money.</param>
    void ChangeMoney(int money)
    {
        // Writes the next purchase price into the purchase button's label.
        Transform button = gameObject.transform.Find("Camera/Anchor/Panel/illustrate/Image Button");
        Transform label = button.transform.Find("Label");
        UILabel l_label = label.GetComponent<UILabel>();
        l_label.text = money.ToString();
    }
    #endregion
    #region other

    bool IsMe(uint roleid)
    {
		// Compares the id with the local player's role id.
		if(roleid == FallenTitan.FTPlayerLocal.roleInfo.m_RoleID)        
return true;
        return false;
    }
    void SetInfo(string txt, string wait_name, string labelname)
    {
        // Writes into a label at Panel/enemy/<slot>/<label>; a missing node, object or label
        // leaves things unchanged.
        Transform t_transform = gameObject.transform.Find("Camera/Anchor/Panel/enemy/" + wait_name + "/" + labelname);
        if (t_transform == null)
            return;
        GameObject t_obj = t_transform.gameObject;
        if (t_obj == null)
            return;
        UILabel t_label = t_obj.GetComponent<UILabel>();
        if (t_label == null)
            return;
        t_label.text = txt;
    }
    void SetInfo(string txt, string labelname)
    {
        // Same lookup as the other overload, but under the about-me detail panel.
        Transform t_transform = gameObject.transform.Find("Camera/Anchor/Panel/aboutme/mydetail/" + labelname);
        if (t_transform == null)
            return;
        GameObject t_obj = t_transform.gameObject;
        if (t_obj == null)
            return;
        UILabel t_label = t_obj.GetComponent<UILabel>();
        if (t_label == null)
            return;
        t_label.text = txt;
    }
    public void setTexture(UITexture m_ico, string texturename)
    {
        if (m_ico != null)
        {
            PakFileManager manager = PakFileManager.getInstance();
            if (manager == null)
            {
                return;
            }

            // Loads "icon/<name>" from the pak manager and sets an unlit transparent shader. Does
            // nothing if the texture holder or the manager is null.
            m_ico.mainTexture = manager.getTextureFromPak("icon/" + texturename);
            m_ico.shader = Shader.Find("Unlit/Transparent Colored");
        }
    }
    void CloseWindow()
    {
        string path = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(path));
        // Closes the nearest GTWindow ancestor, if one exists, through the window manager.
        GTWindow t_window = NGUITools.FindInParents<GTWindow>(gameObject);
        if (t_window != null)
            GTWindowManager.CloseWindow(ref t_window);
    }
    void ShowChallengeResult(ChallengeResult result)
    {
        // Result 0 shows nothing. Any other code maps to the localized key "arena result N", the
        // same key family used for the purchase-limit prompt.
        if (result.result == 0)
            return;
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("arena result " + result.result));
    }
    #endregion
}
