using UnityEngine;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;

// Repeats UnionObj of UnionObj.cs; that copy is built.
#if UNUSED_DUPLICATE
/// <summary>
/// 添加列表.
/// </summary>
public class UnionObj
{
    public GameObject obj;
    public GM_GangRole role;
}
#endif

/// <summary>
/// 帮派成员界面.
/// </summary>
public class Union_Listen : MonoBehaviour {

    private BaseModel union_model; 
    private List<UnionObj> allPlayers;
    private GameObject template_player;
    private GameObject fuction_obj;
    private BaseModel friend_model;
    private GameObject btn_1,btn_2,btn_3,btn_4,btn_5,btn_6,btn_7,btn_8;
    private int playerJob;
    public List<GM_GangRole> role_list;
    private bool is_scale;
    /// <summary>
    /// One toggle slot per sortable column. -1 means that the next click sorts with
    /// UnionInfoComparer.
    /// </summary>
    private int[] up_clickId = new int[6]{-1,-1,-1,-1,-1,-1};
    private int cursor_position;
    private Vector3 position_vec = new Vector3(375,-100,0);
    private float now_alpha;
    public bool is_update_log;//修改会长之后重新请求帮派信息。

    private static readonly AnimationCurve mTweenCurve = new AnimationCurve  
        (new Keyframe(0f, 0f, 0f, 3f), new Keyframe(1f, 1f, 0f, 0f));

    void Start () {
        role_list = new List<GM_GangRole>();
        //find btn
        btn_1 = this.transform.Find("Function/table/btn_1").gameObject;
        btn_2 = this.transform.Find("Function/table/btn_2").gameObject;
        btn_3 = this.transform.Find("Function/table/btn_3").gameObject;
        btn_4 = this.transform.Find("Function/table/btn_4").gameObject;
        btn_5 = this.transform.Find("Function/table/btn_5").gameObject;
        btn_6 = this.transform.Find("Function/table/btn_6").gameObject;
        btn_7 = this.transform.Find("Function/table/btn_7").gameObject;
        btn_8 = this.transform.Find("Function/table/btn_8").gameObject;
        allPlayers = new List<UnionObj>();
        fuction_obj = this.transform.Find ("Function").gameObject;
        fuction_obj.SetActive(false);
        GTUIImageButton[] images = fuction_obj.transform.Find("table").GetComponentsInChildren<GTUIImageButton>();
        foreach(GTUIImageButton image in images){
            image.EnableAnim(false);
        }
        // Set inactive again after the button animations are turned off. Opening the menu
        // activates it explicitly.
        fuction_obj.SetActive(false);
        this.template_player = this.transform.Find("AllPlayers/Panel/Table/template").gameObject;
        if (template_player == null)
        {
            Helper.LogError("Union_Listen.cs template_player is error!!!");
            return;
        }
        template_player.SetActive(false);
        //Set Message system.
        union_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union);
        if (union_model == null)
        {
            Helper.LogError("Union_Listen.cs union_model is error!!!");
            return;
        }
        union_model.RegisterViewObject("noticeModifyUnionPromotion", gameObject);
        union_model.RegisterViewObject("tickoutUnionPromotion", gameObject);
        union_model.RegisterViewObject("unionLeaderTransferPromotion", gameObject);
        union_model.RegisterViewObject("modifyUnionJobPromotion", gameObject);
        union_model.RegisterViewObject("quitUninPromotion", gameObject);
        union_model.RegisterViewObject("getMyganginfo", gameObject);
        union_model.RegisterViewObject("returnNowPersent", gameObject);
        // The view is registered for the replies before the request is sent, so the first
        // getMyganginfo reply reaches it.
        union_model.notifyfunction("SendRequestAllUnionInfo",null);
        friend_model = ModelManager.GetModelManager ().GetModelByName (Model_Type.Model_Friend);
        if (friend_model == null) {
            Helper.LogError("Union_Listen.cs friend_model is error!!!");
            return;
        }
        //Find InputPanel
        inputpanel_obj = this.transform.Find("InputPanel").gameObject;
    }
	
	// Update is called once per frame
	void Update () {
        // Outside clicks are only checked while no tween is running and the menu has been opened.
        // now_alpha holds the tween's target, so it is 1 from the moment opening starts.
        if (Input.GetMouseButtonDown(0) && !is_scale && now_alpha >= 1)
        {
            colliderSpace();
        }
	}

    /// <summary>
    /// 监听是否点击在id"function/brack"之外。
    /// </summary>
    void colliderSpace()
    {
        Vector3 mouse_position = Input.mousePosition;
        GameObject brack_obj = this.transform.Find("Function/brack").gameObject;
        // The menu background is treated as a box whose top-left corner is its screen position. It
        // extends right and down by its local scale times the screen scale. A click strictly
        // inside keeps the menu open, and any other click closes it.
        Vector3 position0 = UICamera.currentCamera.WorldToScreenPoint(brack_obj.transform.position);
        Vector3 test_v3 = brack_obj.transform.localScale * FallenTitan.FTSceneManager.screenScale;
        Vector3 position1 = new Vector3(position0.x + test_v3.x, position0.y - test_v3.y, 0);
        if (mouse_position.x > position0.x && mouse_position.x < position1.x && mouse_position.y < position0.y
            && mouse_position.y > position1.y)
        {
            return;
        }
        functionPanel(1f, 0, 1f);
    }

    /// <summary>
    /// 打开或关闭功能界面。
    /// </summary>
    /// <param name="m_from">From.</param>
    /// <param name="to">To.</param>
    /// <param name="alpha">Alpha.</param>
    void functionPanel(float m_from, float to, float alpha)
    {
        // now_alpha is set to the target at once rather than when the tween ends, so Update's gate
        // reflects the requested state.
        now_alpha = to;
        TweenAlpha ta = fuction_obj.GetComponent<TweenAlpha>();
        if (ta != null)
        {
            // Any running alpha tween is removed first so that two tweens never drive the panel at
            // the same time.
            Destroy(ta);
        }
        UIPanel panel = fuction_obj.GetComponent<UIPanel>();
        panel.alpha = alpha;
        ta = fuction_obj.AddComponent<TweenAlpha>();

        ta.method = UITweener.Method.EaseIn;
        ta.style = UITweener.Style.Once;

        ta.from = m_from;
        ta.to = to;
        ta.duration = 0.2f;

        ta.animationCurve = mTweenCurve;
        // Set while the tween runs. finishMove clears it, and until then outside clicks are
        // ignored.
        is_scale = true;
        ta.onFinished = finishMove;
    }

    /// <summary>
    /// 功能界面动画结束。
    /// </summary>
    /// <param name="tweener">Tweener.</param>
    void finishMove(UITweener tweener)
    {
        is_scale = false; ;
    }

    /// <summary>
    /// 接受帮派信息，包括自己。
    /// </summary>
    /// <param name="mygang">Mygang.</param>
    void getMyganginfo(GM_MyGang mygang)
    {
        UILabel name = this.transform.Find("Detail/name_table/name").GetComponent<UILabel>();
        name.text = mygang.baseInfo.name;
        UILabel boss = this.transform.Find("Detail/name_table/boss").GetComponent<UILabel>();
        boss.text = mygang.baseInfo.leaderName;
        UILabel rank = this.transform.Find("Detail/name_table/rank").GetComponent<UILabel>();
        rank.text = mygang.baseInfo.rank.ToString();
        UILabel number = this.transform.Find("Detail/name_table/number").GetComponent<UILabel>();
        string number_val = mygang.baseInfo.memberNum.ToString() + "/" + mygang.baseInfo.maxMember.ToString();
        number.text = number_val;
        UILabel fight_val = this.transform.Find("Detail/name_table/fight_val").GetComponent<UILabel>();
        fight_val.text = mygang.pow.ToString();
        UILabel grade = this.transform.Find("Detail/name_table/grade").GetComponent<UILabel>();
        grade.text = mygang.baseInfo.lv.ToString();
        UILabel exp = this.transform.Find("Detail/name_table/exp").GetComponent<UILabel>();
        exp.text = mygang.exp.ToString() + "/" + mygang.nextExp.ToString();
        UILabel news = this.transform.Find("Detail/Message/news").GetComponent<UILabel>();
        // An empty notice is replaced by the localized placeholder.
        string notic = mygang.notice == string.Empty ? Localization.Localize("news null") : mygang.notice;
        news.text = notic;
        GameObject grad_panel = this.transform.Find("Contribution_panel/union_grad").gameObject;
        GameObject join_panel = this.transform.Find("Contribution_panel/jianxian_btn").gameObject;
        // From guild level 20 the upgrade panel is shown. Below 20, the donate button is shown
        // instead.
        if (mygang.baseInfo.lv >= 20)
        {
            grad_panel.SetActive(true);
            join_panel.SetActive(false);
        }
        else if (mygang.baseInfo.lv < 20)
        {
            grad_panel.SetActive(false);
            join_panel.SetActive(true);
        }
        if (mygang.roles != null)
        {
            ClonePlayerDetail(mygang.roles);
        }
    }

    /// <summary>
    /// 复制排列所有的玩家信息。
    /// </summary>
    public void updatePlayer()
    {
        // role_list is a buffer that is filled from outside. It is drawn once and then cleared,
        // and nothing happens when it is empty.
        if (role_list.Count <= 0)
        {
            return;
        }
        ClonePlayerDetail(role_list);
        role_list.Clear();
    }

    /// <summary>
    /// 复制排列所有的玩家信息。
    /// </summary>
    /// <param name="roles">Roles.</param>
    void ClonePlayerDetail(List<GM_GangRole> roles)
    {
        // Rows are shown once per roleId. Incoming roles whose id already has a row are removed
        // from the caller's list itself, so after this call that list holds only the newly added
        // members.
        GameObject t_obj;
        UILabel t_lab;
        UnionObj t_role;
        //记录玩家信息
        for (int i = 0; i < allPlayers.Count; i++)
        {
            GM_GangRole l_role = allPlayers[i].role;
            for (int j = 0; j < roles.Count; j++)
            {
                if (l_role.roleId == roles[j].roleId)
                {
                    //删除roles里面已经存储了的信息
                    roles.RemoveRange(j, 1);
                    j--;
                }
            }
        }
        // playerJob is updated only if the local player is among the new roles. Otherwise the
        // earlier value stays.
        for (int i = 0; i < roles.Count; i++)
        {
            GM_GangRole l_role = roles[i];
            if (FallenTitan.FTPlayerLocal.roleInfo.m_RoleID == l_role.roleId)
            {
                playerJob = l_role.job;
            }
        }
        GameObject updateObj = this.transform.Find("Detail/Message/update_btn").gameObject;
        // Jobs 0 and 1 may edit the notice, and any higher job hides the edit button. playerJob
        // starts at 0, so the button shows until the local player's own role arrives.
        if (playerJob > 1)
        {
            updateObj.SetActive(false);
        }
        else
        {
            updateObj.SetActive(true);
        }

        for (int i = 0; i < roles.Count; i++)
        {
            GM_GangRole role = roles[i];
            t_obj = Instantiate(template_player) as GameObject;
            t_obj.name = role.roleId.ToString();
            t_obj.SetActive(true);
            
            t_obj.transform.parent = template_player.transform.parent;
            t_obj.transform.localScale = Vector3.one;
            t_obj.transform.position = template_player.transform.position;
            // The first placement is temporary. After sorting, updateUnionTablePosition places
            // each row 54 units below the previous one, starting at position_vec.
            t_obj.transform.localPosition = t_obj.transform.localPosition + Vector3.down * 54 * i;
            UnionButton t_btn = t_obj.transform.Find("collider").GetComponent<UnionButton>();
            t_btn.roleId = role.roleId;
            t_btn.job = role.job;
            t_lab = t_obj.transform.Find("name").GetComponent<UILabel>();
            t_lab.name = role.roleId.ToString();
            t_lab.text = role.name;
            t_lab = t_obj.transform.Find("grade").GetComponent<UILabel>();
            t_lab.text = role.lv.ToString();
            t_lab = t_obj.transform.Find("job").GetComponent<UILabel>();
            t_lab.text = Localization.Localize("job " + (role.job + 1).ToString());
            t_lab = t_obj.transform.Find("rank").GetComponent<UILabel>();
            t_lab.text = role.rank.ToString();
            t_lab = t_obj.transform.Find("online").GetComponent<UILabel>();
            t_lab.text = getDay(role.lastLogin);
            t_role = new UnionObj();
            t_role.obj = t_obj;
            t_role.role = role;
            if (role.roleId == FallenTitan.FTPlayerLocal.roleInfo.m_RoleID)
            {
                UILabel my_labe_richies = this.transform.Find("Contribution_panel/my_honor_label").GetComponent<UILabel>();
                my_labe_richies.text = role.richies.ToString();
                UILabel histor_label_richies = this.transform.Find("Contribution_panel/history_honor_label").GetComponent<UILabel>();
                histor_label_richies.text = role.hisRichies.ToString();
            }
            allPlayers.Add(t_role);
        }
        // New rows are appended unsorted, so the whole list is re-sorted by job and repositioned
        // every time.
        allPlayers.Sort(new UnionInfoComparer(CompareType.TYPE_JOB));
        updateUnionTablePosition();
    }

    /// <summary>
    /// 排好顺序之后位置更新
    /// </summary>
    public void updateUnionTablePosition()
    {
        for (int i = 0; i < allPlayers.Count; i++)
        {
            GameObject t_obj = allPlayers[i].obj;
            t_obj.transform.localPosition = Vector3.zero;
            // Row i sits at (375, -100 - 54*i). For example, the third row (i = 2) is at y = -208.
            t_obj.transform.localPosition = position_vec + Vector3.down * i * 54;
        }
    }


    /// <summary>
    /// Clicks the sort.
    /// </summary>
    /// <param name="btn_obj">Button object.</param>
    private void ClickSort(GameObject btn_obj)
    {
        // Sort buttons are expected to be named with a digit at index 4. For example, "sort3"
        // gives drift 2, which is used both as the CompareType and as the toggle slot, so it must
        // stay below 6.
        PlayAudio(true);
        string name = btn_obj.name;
        int drift = int.Parse(name.Substring(4, 1)) - 1;
        if (drift < 0)
        {
            return;
        }
        // Each column toggles independently. The first click sorts with UnionInfoComparer and
        // marks the slot, and the next click sorts with UnionInfoComparerLess and clears it.
        if (up_clickId[drift] == drift)
        {
            up_clickId[drift] = -1;
            allPlayers.Sort(new UnionInfoComparerLess((CompareType)drift));
        }
        else
        {
            allPlayers.Sort(new UnionInfoComparer((CompareType)drift));
            up_clickId[drift] = drift;
        }
        updateUnionTablePosition();
    }
    

    /// <summary>
    /// Clicks the display function.
    /// </summary>
    /// <param name="btn_obj">Button object.</param>
    private void ClickDisplayFunction(GameObject btn_obj)
    {
        //get click button
        fuction_obj.SetActive(true);
        functionPanel (0, 1f, 0);
        var parent_obj = btn_obj.transform.parent;
        var t_obj = parent_obj.Find("brack_1").gameObject;
        var cur_obj = this.transform.Find("AllPlayers/Panel/cursor/brack_1").gameObject;
        cur_obj.transform.position = t_obj.transform.position;
        UnionButton click_btn = btn_obj.GetComponent<UnionButton>();
        int job = click_btn.job;
        int roleId = click_btn.roleId;
        // The result is a 1-based row index, or 0 if the role has no row. RemoveOnePlayer compares
        // it with the row count to decide whether the cursor must move.
        cursor_position = PositionId(roleId);
        // playerJob 0 gets the leader menu, 1 gets the second-rank menu, and every other job gets
        // the common menu.
        switch (playerJob)
        {
            case 0:
                UnionBossFunction(roleId, job);
                break;
            case 1:
                UnionSecondFunction(roleId, job);
                break;
            default:
                UnionCommonFunction(roleId);
                break;
        }
        UITable table = this.transform.Find("Function/table").GetComponent<UITable>();
        table.repositionNow = true;
        GTUIImageButton[] images = this.transform.Find("Function/table").GetComponentsInChildren<GTUIImageButton>();
        int image_len = images.Length;
        UISprite sprite_brack = this.transform.Find("Function/brack").GetComponent<UISprite>();
        // The background height follows the number of buttons found in the table: 7 plus 47 per
        // button. For example, 5 buttons give 7 + 235 = 242.
        int image_high = 7 + image_len * 47;
        sprite_brack.transform.localScale = new Vector3(145f, image_high, 1);

        choose_role = null;
        choose_role = getChooseRoleName(roleId);
    }

    /// <summary>
    /// Plays the audio.
    /// </summary>
    /// <param name="isOpen">If set to <c>true</c> is open.</param>
    private void PlayAudio(bool isOpen)
    {
        if (isOpen)
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        }
        else
            StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
    }

    /// <summary>
    /// Clicks the update message.
    /// </summary>
    /// <param name="obj_btn">Object button.</param>
    private void ClickupdateMessage(GameObject obj_btn)
    {
        PlayAudio(true);
        GameObject news_obj = this.transform.Find("Detail/Message/news").gameObject;
        UILabel news_lab = null;
        GameObject input_obj = this.transform.Find("Detail/Message/Input").gameObject;
        UIInput input_input = null;
        UISprite btn_sprite = obj_btn.transform.Find("text").GetComponent<UISprite>();
        string spriteName = btn_sprite.spriteName;
        if (spriteName.Equals("update"))
        {
            btn_sprite.spriteName = "save";
            input_obj.SetActive(true);
            news_lab = news_obj.GetComponent<UILabel>();
            input_input = input_obj.GetComponent<UIInput>();
            input_input.text = news_lab.text;
            news_obj.SetActive(false);
        }
        else
        {
            input_input = input_obj.GetComponent<UIInput>();
            // The limit is checked on the input label's text (66 characters or more is rejected),
            // while the value sent is the input's own text.
            if (input_input.label.text.Length >= 66)
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("union warn 18"));
                return;
            }
            union_model.notifyfunction("SendRequstModifyNotic", input_input.text);
        }
    }
    
    /// <summary>
    /// 修改公告:成功时后台返回0.
    /// </summary>
    /// <param name="noticechange"></param>
    void noticeModifyUnionPromotion(GM_GangNoticeChange noticechange)
    {
        string error_value = string.Empty;
        // In this message, roleId holds the result code. 0 means success, and only then is the
        // editor swapped back to the label.
        if (noticechange.roleId == 0)
        {
            is_update_log = true;
            GameObject news_obj = this.transform.Find("Detail/Message/news").gameObject;
            UILabel news_lab = null;
            GameObject input_obj = this.transform.Find("Detail/Message/Input").gameObject;
            GameObject update_obj = this.transform.Find("Detail/Message/update_btn").gameObject;
            UISprite btn_sprite = update_obj.transform.Find("text").GetComponent<UISprite>();
            btn_sprite.spriteName = "update";
            news_obj.SetActive(true);
            news_lab = news_obj.GetComponent<UILabel>();
            news_lab.text = noticechange.notice;
            input_obj.SetActive(false);
            // On success the prompt text comes from the "error 1" key, so every branch ends with a
            // prompt. Codes not listed produce an empty prompt text.
            error_value = Localization.Localize("union notice modify error 1");
        }
        else if (noticechange.roleId == -1)
        {
            error_value = Localization.Localize("union notice modify error 3");
        }
        else if (noticechange.roleId == -2)
        {
            error_value = Localization.Localize("union tickout error 2");
        }
        else if (noticechange.roleId == -3)
        {
            error_value = Localization.Localize("union tickout error 2");
        }
        else if (noticechange.roleId == -4)
        {
            error_value = Localization.Localize("union sensitive");
        }
        else if (noticechange.roleId == -100)
        {
            error_value = Localization.Localize("union notice modify error 4");
        }
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, error_value);
    }


    #region Function

    /// <summary>
    /// Choose_role
    /// </summary>
    GM_GangRole choose_role;
    /// <summary>
    /// 点击的Object
    /// </summary>
    GameObject choose_obj;

    /// <summary>
    /// Unions the boss function.
    /// </summary>
    /// <param name="roleId">Role identifier.</param>
    /// <param name="job">Job.</param>
    void UnionBossFunction(int roleId, int job)
    {
        // Button names carry the action's data. The handlers strip the first two characters and
        // parse the rest, so the "digit_" prefixes and the role id suffix must keep this shape.
        btn_1.name = "1_" + roleId.ToString();
        btn_2.name = "2_" + roleId.ToString();
        btn_3.name = "3_1_" + roleId.ToString();
        btn_4.name = "4_" + roleId.ToString();
        btn_5.name = "5_2_" + roleId.ToString();
        btn_6.name = "6_3_" + roleId.ToString();
        btn_7.name = "7_" + roleId.ToString();
        btn_8.name = "8_" + roleId.ToString();
        //true:加好友
        btn_1.SetActive(getIsFriend(roleId));
        //Check message
        btn_2.SetActive(true);
        //true:传位
        bool p_btn_3 = (job == 1) ? false : clickIsSelf(roleId);//玩家自己不可以传位
        btn_3.SetActive(p_btn_3);
        //true:卸任
        btn_4.SetActive(clickIsSelf(roleId));
        //true:升为副组长
        bool p_btn_5 = (job == 2) ? false : clickIsSelf(roleId);//玩家自己不可以卸任
        btn_5.SetActive(p_btn_5);
        //true:降为组员
        bool p_btn_6 = (job == 3) ? false : clickIsSelf(roleId);//玩家自己不可以卸任为组员
        btn_6.SetActive(p_btn_6);
        //true:踢出帮派
        btn_7.SetActive(clickIsSelf(roleId));
        //true:退出帮派
        bool p_btn_8 = (!clickIsSelf(roleId)) ? true : false;//玩家自己可以退出帮派
        btn_8.SetActive(p_btn_8);
    }

    /// <summary>
    /// Uns the ion second function.
    /// </summary>
    /// <param name="roleId">Role identifier.</param>
    /// <param name="job">Job.</param>
    void UnionSecondFunction(int roleId, int job)
    {
        //set click name
        btn_1.name = "1_" + roleId.ToString();
        btn_2.name = "2_" + roleId.ToString();
        btn_3.name = "3_1_" + roleId.ToString();
        btn_4.name = "4_" + roleId.ToString();
        btn_5.name = "5_2_" + roleId.ToString();
        btn_6.name = "6_3_" + roleId.ToString();
        btn_7.name = "7_" + roleId.ToString();
        btn_8.name = "8_" + roleId.ToString();
        //true:加好友
        btn_1.SetActive(getIsFriend(roleId));
        //Check message
        btn_2.SetActive(true);
        //true:传位
        btn_3.SetActive(false);//副组长无传位功能
        //true:卸任
        if (job == 0)
        {
            btn_4.SetActive(false);
            btn_5.SetActive(false);
            btn_6.SetActive(false);
        }
        else
        {
            btn_4.SetActive(clickIsSelf(roleId));
            //true:升为副组长
            bool p_btn_5 = (job == 2) ? false : clickIsSelf(roleId);//玩家自己不可以卸任
            btn_5.SetActive(p_btn_5);
            //true:降为组员
            bool p_btn_6 = (job == 3) ? false : clickIsSelf(roleId);//玩家自己不可以卸任为组员
            btn_6.SetActive(p_btn_6);
        }
        //true:踢出帮派
        btn_7.SetActive(false);
        //true:退出帮派
        bool p_btn_8 = (!clickIsSelf(roleId)) ? true : false;//玩家自己可以退出帮派
        btn_8.SetActive(p_btn_8);
    }

    /// <summary>
    /// Uns the ion common function.
    /// </summary>
    void UnionCommonFunction(int roleId)
    {
        btn_1.name = "1_" + roleId.ToString();
        btn_2.name = "2_" + roleId.ToString();
        // In the common menu, btn_7 and btn_8 get the prefixes "3_" and "4_" instead of "7_" and
        // "8_". Stripping two characters still leaves the bare role id.
        btn_7.name = "3_" + roleId.ToString();
        btn_8.name = "4_" + roleId.ToString();
        //true:加好友
        btn_1.SetActive(getIsFriend(roleId));
        //Check messagefind
        btn_2.SetActive(true);
        btn_3.SetActive(false);
        btn_4.SetActive(false);
        btn_5.SetActive(false);
        btn_6.SetActive(false);
        //true:踢出帮派
        btn_7.SetActive(false);
        //true:退出帮派
        bool p_btn_8 = (!clickIsSelf(roleId)) ? true : false;//玩家自己可以退出帮派;
        btn_8.SetActive(p_btn_8);
    }

    /// <summary>
    /// Gets the is friend.
    /// </summary>
    /// <returns><c>true</c>, if is friend was gotten, <c>false</c> otherwise.</returns>
    bool getIsFriend(int roleId)
    {
        //是自己不显示
        if (!clickIsSelf(roleId))
        {
            return false;
        }
        //是好友不显示
        if(!FriendManager.GetInstance().JudgeIsMyFriendByPlayerId(roleId))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Clicks the is self.
    /// </summary>
    /// <returns><c>true</c>, if is self was clicked, <c>false</c> otherwise.</returns>
    /// <param name="roleId">Role identifier.</param>
    bool clickIsSelf(int roleId)
    {
        if (roleId == FallenTitan.FTPlayerLocal.roleInfo.m_RoleID)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Clears the detail of the union player.页面退出的时候必须清空这个
    /// </summary>
    void ClearUnionPlayerDetail()
    {
        for (int i = 0;i < allPlayers.Count;i ++)
        {
            GameObject t_obj = allPlayers[i].obj;
            // Unlike its name suggests, this returns true for every role except the local player
            // and false for the local player. The visibility rules in the three menu builders rely
            // on that meaning.
            if(t_obj != null)
            {
                Destroy(t_obj);
            }
        }
        allPlayers.Clear();
    }

    /// <summary>
    /// Gets the day.
    /// </summary>
    /// <returns>The day.</returns>
    /// <param name="login">Login.</param>
    string getDay(int login)
    {
        // -1 means the player is online now. Other values are read as days since last login.
        if(login == -1)
        {
            return Localization.Localize("online 1");
        }
        // Each unit is login divided by its size. For example, 3 gives "3" plus the "day 2" text,
        // 10 gives week 1, 45 gives month 1, and any value of 365 or more gives only the "year 1"
        // text. Exactly 7, 30 and 365 give 1 of that unit.
        long day = login < 7 ? login : 0;
        long week = (login >= 7 && login < 30) ? ((login == 7) ? 1 : (login / 7)) : 0;
        long month = (login >= 30 && login < 365) ? ((login == 30) ? 1 : (login / 30)) : 0;
        long year = login >= 365 ? ((login == 365) ? 1 : (login / 365)) : 0;
        if(year > 0)
        {
            return Localization.Localize("year 1");
        }else if(month > 0)
        {
            return month.ToString() + Localization.Localize("month 1");
        }else if(week > 0)
        {
            return week.ToString() + Localization.Localize("week 1");
        }else
        {
            if(day == 0)
            {
                return Localization.Localize("day 0");
            }else if(day == 1)
            {
                return Localization.Localize("day 1");
            }else if(day > 1)
            {
                return day.ToString() + Localization.Localize("day 2");
            }else
            {
                return day.ToString() + Localization.Localize("hour 1");
            }
        }
    }

    /// <summary>
    /// 添加好友
    /// </summary>
    /// <param name="btn_obj"></param>
    void AddFriend(GameObject btn_obj)
    {
        PlayAudio(true);
        functionPanel(1f,0,1f);
        string name = btn_obj.name.Remove(0,2);
        int roleId = int.Parse(name);
        friend_model.notifyfunction("RequestAddFriend",roleId);
    }

    /// <summary>
    /// 查看详细信息
    /// </summary>
    /// <param name="btn_obj"></param>
    void LookEquipDetail(GameObject btn_obj)
    {
        PlayAudio(true);
        functionPanel(1f,0,1f);
        string name = btn_obj.name.Remove(0,2);
        int roleId = int.Parse(name);
        ViewProfileManager.GetInstance().OpenViewProfileUI(roleId, gameObject);
    }

    /// <summary>
    /// 退出帮派
    /// </summary>
    /// <param name="btn_obj"></param>
    void exitUnion(GameObject btn_obj)
    {
        PlayAudio(true);
        functionPanel(1f,0,1f);
        GTScene window_scene = FallenTitan.FTCharacterManager.GetManager().GetScene();
        GTWindowManager.DialogBox(window_scene,Localization.Localize("union two 2"),
            GTDialog.DialogStyle.OKCancel,requestExitUnion);
    }

    /// <summary>
    /// 请求退出帮派
    /// </summary>
    /// <param name="dialog"></param>
    /// <param name="action"></param>
    void requestExitUnion(GTDialog dialog, GTDialog.Action action)
    {
        if(action == GTDialog.Action.OK)
        {
            union_model.notifyfunction("SendExistUnion", null);
        }
    }

    /// <summary>
    /// 修改职位
    /// </summary>
    /// <param name="btn_obj"></param>
    void ChangeJob(GameObject btn_obj)
    {
        PlayAudio(true);
        functionPanel(1f,0,1f);
        // The button name carries the target job and the target role. For example, "5_2_123"
        // becomes "2_123", giving job 2 and operId 123.
        string rg = btn_obj.name.Remove(0,2);
        int job = int.Parse(rg.Substring(0, 1));
        int operId = int.Parse(rg.Substring(2, rg.Length - 2));
        GM_GangRoleOperate l_role = new GM_GangRoleOperate();
        l_role.job = job;
        l_role.operId = operId;
        // The request carries the acting player as roleId and the target as operId.
        l_role.roleId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
        union_model.notifyfunction("SendJobChange",l_role);
    }

    /// <summary>
    /// 传位
    /// </summary>
    /// <param name="btn_obj"></param>
    void makeOver(GameObject btn_obj)
    {
        PlayAudio(true);
        choose_obj = null;
        choose_obj = btn_obj;
        functionPanel(1f, 0, 1f);
        //Show win.
        string txt = Localization.Localize("union two 1") + choose_role.name;
        GTScene window_scene = FallenTitan.FTCharacterManager.GetManager().GetScene();
        GTWindowManager.DialogBox(window_scene,txt,GTDialog.DialogStyle.OKCancel,requestMakeOver);
    }

    void requestMakeOver(GTDialog dialog, GTDialog.Action action)
    {
        if(action == GTDialog.Action.OK)
        {
            string name = choose_obj.name.Remove(0,2);
            int roleId = int.Parse(name);
            union_model.notifyfunction("SendUnionLeaderChange", roleId);
        }
    }

    /// <summary>
    /// 踢出帮派
    /// </summary>
    /// <param name="btn_obj"></param>
    void TickoutUnion(GameObject btn_obj)
    {
        PlayAudio(true);
        choose_obj = null;
        choose_obj = btn_obj;
        functionPanel(1f, 0, 1f);
        //Message
        string txt = Localization.Localize("union two 3");
        // The localized text must be at least 5 characters long. The highlighted name is inserted
        // at index 5.
        txt = txt.Insert(5, "[ffff00]" + choose_role.name + "[-]");
        GTScene window_scene = FallenTitan.FTCharacterManager.GetManager().GetScene();
        GTWindowManager.DialogBox(window_scene, txt, GTDialog.DialogStyle.OKCancel, requestTickoutUnion);
    }

    void requestTickoutUnion(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            string name = choose_obj.name.Remove(0, 2);
            int roleId = int.Parse(name);
            union_model.notifyfunction("SendTickoutUnion", roleId);
        }
    }
    
    /// <summary>
    /// 传位管理：接收返回协议.
    /// </summary>
    /// <param name="result"></param>
    void unionLeaderTransferPromotion(GM_Result result)
    {
        string error_value = string.Empty;
        // A non-negative result is the new leader's roleId. That member gets job 0, and the local
        // player becomes job 3.
        if (result.m_Result >= 0)
        {
            is_update_log = true;//修改会长之后刷新。
            updateOnPlayerDetail(result.m_Result, 0);
            updateOnPlayerDetail((int)FallenTitan.FTPlayerLocal.roleInfo.m_RoleID, 3);
            error_value = Localization.Localize("union modify error 1");
        }
        else if (result.m_Result == -1)
        {
            error_value = Localization.Localize("union tickout error 2");
        }
        else if (result.m_Result == -2)
        {
            error_value = Localization.Localize("union modify error 2");
        }
        else if (result.m_Result == -3)
        {
            error_value = Localization.Localize("union modify error 3");
        }
        else if (result.m_Result == -4)
        {
            error_value = Localization.Localize("union modify error 4");
        }
        else if (result.m_Result == -100)
        {
            error_value = Localization.Localize("union tickout error 5");
        }
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, error_value);
    }
    
    /// <summary>
    /// 退出帮派：接收退出帮派协议.
    /// 如果成功，页面需要关闭，退出成功提示：”您已退出帮派”.
    /// </summary>
    public void quitUninPromotion(GM_Result result)
    {
        string error_value = string.Empty;
        if (result.m_Result >= 0)
        {
            // After a successful quit, the guild window is closed and the prompt is shown twice:
            // once here and once after the branch.
            UnionsModel.openedWindow = -1;
            error_value = Localization.Localize("union quit error 1");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, error_value);
            FTWindowsMyUnion gang_close_win = NGUITools.FindInParents<FTWindowsMyUnion>(gameObject);
            gang_close_win.Close();
        }
        else if (result.m_Result == -1)
        {
            error_value = Localization.Localize("union quit error 2");
        }
        else if (result.m_Result == -2)
        {
            error_value = Localization.Localize("union quit error 3");
        }
        else if (result.m_Result == -100)
        {
            error_value = Localization.Localize("union quit error 4");
        }
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, error_value);
    }
    
    /// <summary>
    /// 管理成员：接收管理成员返回协议.
    /// 如果成功，更新该成员的职位并提示职位已经调整.
    /// </summary>
    public void modifyUnionJobPromotion(GM_Result result)
    {
        string error_value = string.Empty;
        if (result.m_Result >= 0)
        {
            is_update_log = true;//修改会长之后刷新。
            // On success, userData holds the target's new job as decimal text.
            int job = int.Parse(result.userData);
            updateOnPlayerDetail(result.m_Result, job);
            error_value = Localization.Localize("union modify error 1");
        }
        else if (result.m_Result == -1)
        {
            error_value = Localization.Localize("union tickout error 2");
        }
        else if (result.m_Result == -2)
        {
            error_value = Localization.Localize("union modify error 2");
        }
        else if (result.m_Result == -3)
        {
            error_value = Localization.Localize("union modify error 3");
        }
        else if (result.m_Result == -4)
        {
            error_value = Localization.Localize("union modify error 4");
        }
        else if (result.m_Result == -100)
        {
            error_value = Localization.Localize("union tickout error 5");
        }
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, error_value);
    }
    
    /// <summary>
    /// Tickouts the union promotion.踢出帮派：接收踢出帮派返回协议.
    /// 如果成功,刷新界面,踢出成功提示：”踢出成员成功”.
    /// </summary>
    public void tickoutUnionPromotion(GM_Result result)
    {
        string error_value = string.Empty;
        if (result.m_Result >= 0)
        {
            is_update_log = true;//修改会长之后刷新。
            // A non-negative result is the roleId of the kicked member. Their row is destroyed and
            // the remaining rows are repositioned.
            RemoveOnePlayer(result.m_Result);
            error_value = Localization.Localize("union tickout error 1");
        }
        else if (result.m_Result == -1)
        {
            error_value = Localization.Localize("union tickout error 2");
        }
        else if (result.m_Result == -2)
        {
            error_value = Localization.Localize("union tickout error 3");
        }
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, error_value);
    }

    /// <summary>
    /// 更新人物信息
    /// </summary>
    /// <param name="roleId"></param>
    /// <param name="job"></param>
    void updateOnPlayerDetail(int roleId, int job)
    {
        // Updates the job on the row's button, on the stored role and on the label. If the role is
        // the local player, playerJob changes too, which alters the next menu built.
        for (int i = 0;i < allPlayers.Count;i ++)
        {
            GameObject p_obj = allPlayers[i].obj;
            GM_GangRole p_role = allPlayers[i].role;
            if (roleId == p_role.roleId)
            {
                //查找本人ID
                if (roleId == FallenTitan.FTPlayerLocal.roleInfo.m_RoleID)
                {
                    playerJob = job;
                }
                //更新职位
                UnionButton p_UnionButton = p_obj.transform.Find("collider").GetComponent<UnionButton>();
                p_UnionButton.job = job;
                p_UnionButton.roleId = roleId;
                p_role.job = job;
                UILabel p_lab = p_obj.transform.Find("job").GetComponent<UILabel>();
                p_lab.text = Localization.Localize("job " + (job + 1).ToString());
                continue;
            }
        }
    }

    /// <summary>
    /// 返回点击的id編號
    /// </summary>
    /// <param name="roleId"></param>
    /// <returns></returns>
    int PositionId(int roleId)
    {
        for(int i = 0;i < allPlayers.Count;i ++)
        {
            GameObject p_obj = allPlayers[i].obj;
            if (p_obj.name.Equals(roleId.ToString()))
            {
                return i + 1;
            }
        }
        return 0;
    }

    /// <summary>
    /// 移除一個人。
    /// </summary>
    /// <param name="roleId"></param>
    void RemoveOnePlayer(int roleId)
    {
        for (int i = 0; i < allPlayers.Count; i++)
        {
            GameObject p_obj = allPlayers[i].obj;
            if (p_obj.name.Equals(roleId.ToString()))
            {
                Destroy(p_obj);
                allPlayers.RemoveRange(i, 1);
            }
        }
        updateUnionTablePosition();//重新顯示排列順序。
        //重新挪動焦點
        int nows = allPlayers.Count;
        // If the removed row left the cursor past the end of the list, both cursor brackets move
        // to the new last row.
        if (nows < cursor_position)
        {
            //移動光標
            GameObject p_obj = allPlayers[nows - 1].obj;
            GameObject p_one = p_obj.transform.Find("brack_1").gameObject;
            GameObject p_two = p_obj.transform.Find("brack_2").gameObject;
            GameObject cursor_one = this.transform.Find("AllPlayers/Panel/cursor/brack_1").gameObject;
            GameObject cursor_two = this.transform.Find("AllPlayers/Panel/cursor/brack_2").gameObject;
            cursor_one.transform.position = p_one.transform.position;
            cursor_two.transform.position = p_two.transform.position;
        }
    }

    /// <summary>
    /// 得到選中的role名字
    /// </summary>
    /// <param name="roleId"></param>
    /// <returns></returns>
    GM_GangRole getChooseRoleName(int roleId)
    {
        for(int i = 0;i < allPlayers.Count;i ++)
        {
            if (allPlayers[i].role == null)
            {
                continue;
            }
            if (allPlayers[i].role.roleId == roleId)
            {
                return allPlayers[i].role;
            }
        }
        return null;
    }
    #endregion

    #region Input
    GameObject inputpanel_obj;

    void OpenInput()
    {
        PlayAudio(true);
        DisplayGameObject(inputpanel_obj);
    }

    void Click_Canel(GameObject btn_obj)
    {
        PlayAudio(false);
        btn_obj.transform.localScale = Vector3.one;
        UIInput l_temp = inputpanel_obj.transform.Find("Input").GetComponent<UIInput>();
        l_temp.text = string.Empty;
        HiddenGameObject(inputpanel_obj);
    }

    void Click_OK(GameObject btn_obj)
    {
        PlayAudio(false);
        HiddenGameObject(inputpanel_obj);
        int inputValue = 0;
        UIInput l_temp = inputpanel_obj.transform.Find("Input").GetComponent<UIInput>();
        // Input that is empty or not made only of number characters is rejected with a prompt, and
        // nothing is sent.
        if (l_temp.text.Equals(string.Empty))
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("union persent 4"));
            return;
        }
        char[] p_c = l_temp.text.ToCharArray();
        for (int i = 0; i < p_c.Length; i++)
        {
            bool p_int = char.IsNumber(p_c[i]);
            if (!p_int)
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("union persent 3"));
                return;
            }
        }
        // The field is cleared only after the value has been accepted.
        inputValue = int.Parse(l_temp.text);
        l_temp.text = string.Empty;
        union_model.notifyfunction("SendDonationToUnion", inputValue);
    }

    /// <summary>
    /// 返回帮派当前贡献度。
    /// </summary>
    /// <param name="result"></param>
    void returnNowPersent(GM_PresentResult result)
    {
        string error_value = string.Empty;
        // -1 and -100 are failures. Only 0 refreshes level, experience and honor.
        if (result.result == -1)
        {
            error_value = Localization.Localize("union persent 2");
        }
        else if (result.result == -100)
        {
            error_value = Localization.Localize("union persent 1");
        }
        else if (result.result == 0)
        {
            error_value = Localization.Localize("union persent 0");
            GameObject grad_panel = this.transform.Find("Contribution_panel/union_grad").gameObject;
            GameObject join_panel = this.transform.Find("Contribution_panel/jianxian_btn").gameObject;
            // At guild level 20 or above, the upgrade panel replaces the donate button.
            // getMyganginfo uses the same threshold.
            if (result.gangLv >= 20)
            {
                grad_panel.SetActive(true);
                join_panel.SetActive(false);
            }
            else if (result.gangLv < 20)
            {
                grad_panel.SetActive(false);
                join_panel.SetActive(true);
            }
            //***/***  帮派贡献度
            UILabel exp = this.transform.Find("Detail/name_table/exp").GetComponent<UILabel>();
            // The label shows current experience over the experience needed for the next level,
            // read from the local table. getNextGradeExp returns 0 from level 20 up, so the max
            // level shows "x/0".
            int lv = getNextGradeExp(result.gangLv + 1);
            exp.text = result.gangExp.ToString() + "/" + lv.ToString();
            UILabel grade = this.transform.Find("Detail/name_table/grade").GetComponent<UILabel>();
            grade.text = result.gangLv.ToString();
            UILabel my_labe_richies = this.transform.Find("Contribution_panel/my_honor_label").GetComponent<UILabel>();
            my_labe_richies.text = result.present.ToString();
            UILabel histor_label_richies = this.transform.Find("Contribution_panel/history_honor_label").GetComponent<UILabel>();
            histor_label_richies.text = result.hisPresent.ToString();
        }
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, error_value);
    }

    #endregion

    #region Move

    void HiddenGameObject(GameObject obj)
    {
        UIPanel p_panel = obj.GetComponent<UIPanel>();
        // A panel that is already fully transparent is only deactivated, with no tween.
        if (p_panel.alpha == 0)
        {
            obj.SetActive(false);
            return;
        }
        obj.SetActive(true);
        // Alpha is set to 0 and the tween then runs from 1 to 0. HiddenFinish deactivates the
        // object through eventReceiver when the tween ends.
        p_panel.alpha = 0;
        TweenAlpha ga = obj.GetComponent<TweenAlpha>();
        if (ga != null)
        {
            Destroy(ga);
        }
        ga = obj.AddComponent<TweenAlpha>();
        ga.from = 1f;
        ga.to = 0;
        ga.animationCurve = mTweenCurve;
        ga.style = UITweener.Style.Once;
        ga.duration = 0.1f;
        ga.method = UITweener.Method.EaseIn;
        ga.eventReceiver = obj;
        ga.onFinished = HiddenFinish;
    }

    void HiddenFinish(UITweener tweener)
    {
        if(tweener.eventReceiver != null)
            tweener.eventReceiver.SetActive(false);
    }

    void DisplayGameObject(GameObject obj)
    {
        // The object is activated before the tween so the fade-in is visible. Alpha starts at 0 so
        // there is no flash of the old value.
        obj.SetActive(true);
        UIPanel p_panel = obj.GetComponent<UIPanel>();
        p_panel.alpha = 0;
        TweenAlpha ga = obj.GetComponent<TweenAlpha>();
        if (ga != null)
        {
            Destroy(ga);
        }
        ga = obj.AddComponent<TweenAlpha>();
        ga.from = 0f;
        ga.to = 1f;
        ga.animationCurve = mTweenCurve;
        ga.style = UITweener.Style.Once;
        ga.duration = 0.1f;
        ga.method = UITweener.Method.EaseIn;
    }
    #endregion

    int getNextGradeExp(int lv)
    {
        // Levels of 20 or more have no next level and return 0 without opening the database.
        if (lv >= 20)
        {
            return 0;
        }
        LocalConifg local = LocalConifg.getInstance();
        bool success = local.open("game.db");
        if (!success)
        {
            Helper.LogError("open local db failed");
        }

        localItem reader = null;
        int exp = 0;
        // The type_gang row is matched by ganglevel. If the row is missing or unreadable, the
        // result is 0.
        string sql = "select * from type_gang where ganglevel=" +
            lv.ToString() + ";";
        success = local.getLocalItem(sql, out reader);
        if (success && reader != null && reader.read())
        {
            exp = reader.getByColumnName("exp", 0);
        }
        else
        {
            exp = 0;
        }
        reader.close();
        return exp;
    }
}
