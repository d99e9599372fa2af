/*
 * Drives the difficulty panel for one chosen stage: it shows the fatigue bar, the stage title, the
 * boss image and four difficulty buttons, and it starts the battle, team, fatigue-purchase and
 * item-use flows. Start caches models and child objects and registers this GameObject with the
 * ChooseFB model for "requestFBReturn", "returnfatigue" and "returnBuyId", names that match
 * private handlers below. UpdateChoose must run after Start because it relies on the cached
 * objects; it reads the current stage from the ChooseFB_Listen under the parent window. The
 * fatigue flow runs from returnFBNotired, which caches now_notired, to either a purchase or an
 * item use, and returnBuyId or useGoodsReturn then redraws the bar. VIP limits, fatigue costs and
 * images come from the local "game.db" through LocalConifg.
 */
using UnityEngine;
using System;
using PBMessage;
using System.Collections.Generic;
using FallenTitan;

public class ChooseStage_Listen : MonoBehaviour {

    /// <summary>
    /// Stage id copied from ChooseFB_Listen in UpdateChoose; it is sent as PVESceneID and copied
    /// into the team model.
    /// </summary>
    private int nowFbId;
    private int charpterId;
    /// <summary>
    /// Count of unlocked difficulties: buttons with an index below it are unlocked, and the button
    /// at maxDiff - 1 is selected.
    /// </summary>
    public int maxDiff;
    private BaseModel fb_model;
    private FTWindowsChooseFB chooseFb;
    private ChooseDifficulty_listen chooseDifficulty_listen;
    private TeamSystem_Model m_Team_Model;
    private UISprite select_sprite;
    private GameObject team_sprite;
    private GameObject team_btn;
    private GameObject taskGuide_obj;
    private bool is_showGuide;
    private ChooseFB_Listen chooseFb_listen;
    private float m_time;
    private BaseModel goods_info;
    /// <summary>
    /// Per-level fatigue costs; getTiredValue writes rows in order starting at index 0, so at most
    /// 20 rows fit.
    /// </summary>
    private int[] tired_num = new int[20];
    /// <summary>
    /// Last fatigue notice received; BuyDrugGoods reads its gold cost and is_useGoods reads its
    /// item id.
    /// </summary>
    private PBMessage.GM_Notify_FBNotired now_notired;
    private GameObject jinfb_obj;

    /// <summary>
    /// Starts with an out-tangent of 3 and arrives flat, so the fade changes quickly at first and
    /// settles at the end.
    /// </summary>
    private static readonly AnimationCurve mTweenCurve = new AnimationCurve(
    new Keyframe(0f, 0f, 0f, 3f),
    new Keyframe(1f, 1f, 0f, 0f));

    // Called when the class begins execution
    void Start ( ) {
        m_Team_Model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_FbTeam) as TeamSystem_Model;
        goods_info = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoodsUse);
        team_sprite = transform.Find("Bottom/BtnGroup/team_sprite").gameObject;
        // Each early return below also skips the fb_model registration at the end, so a missing
        // child leaves the panel without server callbacks.
        if(team_sprite == null) {
            Helper.LogError("ChooseDifficulty_listen.cs team_sprite is null....");
            return;
        }
        team_btn = transform.Find("Bottom/BtnGroup/TeamBtn").gameObject;
        if(team_btn == null) {
            Helper.LogError("ChooseDifficulty_listen.cs team_btn is null....");
            return;
        }
        select_sprite = transform.Find("Bottom/HardBase/btn_list/select").GetComponent<UISprite>();
        if(select_sprite == null) {
            Helper.LogError("ChooseStage_Listen.cs select_sprite is null....");
            return;
        }
        chooseDifficulty_listen = transform.Find("Bottom/HardBase").GetComponent<ChooseDifficulty_listen>();
        // Unlike the other checks, this one only logs and goes on; later calls use
        // chooseDifficulty_listen without checking it.
        if(chooseDifficulty_listen == null) {
            Helper.LogError("ChooseStage_Listen.cs chooseDifficulty_listen is null....");
        }
        // 获得挂载的最上层节点
        chooseFb = NGUITools.FindInParents<FTWindowsChooseFB>(gameObject);
        if(chooseFb == null) {
            Helper.LogError("ChooseStage_Listen.cs chooseFb is null ....");
            return;
        }
        taskGuide_obj = transform.Find("Bottom/TaskGuide_1").gameObject;
        jinfb_obj = transform.Find("Bottom/TaskGuide_2").gameObject;
        if(taskGuide_obj == null) {
            Helper.LogError("ChooseStage_Listen.cs taskGuide_obj is null ....");
            return;
        }
        fb_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ChooseFB);
        if(fb_model == null) {
            Helper.LogError("ChooseStage_Listen.cs fb_model is null ....");
            return;
        }
        // These names match requestFBReturn, returnfatigue and returnBuyId in this class.
        fb_model.RegisterViewObject("requestFBReturn",gameObject);
        fb_model.RegisterViewObject("returnfatigue",gameObject);
        fb_model.RegisterViewObject("returnBuyId",gameObject);
    }

    public void UpdateChoose() {
        // The VIP level selects the rows that GetNum reads, so nothing is drawn without it.
        PlayerVip vip = PlayerVipMessage.getInterface().getVip();
        if(vip == null) {
            Helper.LogError("ChooseStage_Listen.cs vip is null");
            return;
        }
        // 获得关卡列表挂载的节点脚本
        chooseFb_listen = chooseFb.transform.Find("Camera/Panel/Body").GetComponent<ChooseFB_Listen>();
        // 获得疲劳值上限
        float now_max_num = GetNum(0,(int)vip.m_viplv);
        // 显示合体闯关或者单人闯关
        if(FTPlayerLocal.roleInfo.m_Level < 7) {
            // Below level 7 a static sprite stands in for the team button, so the team flow cannot
            // be opened.
            team_sprite.SetActive(true);
            team_btn.SetActive(false);
        } else {
            team_sprite.SetActive(false);
            team_btn.SetActive(true);
        }

        nowFbId = chooseFb_listen.nowFB_Id;
        charpterId = chooseFb_listen.chapterId;

        
        // 显示当前疲劳值
        UISprite line_1 = transform.Find("Bottom/Middle/Line_1").GetComponent<UISprite>();
        // now_max_num is a float, so this is a real division: 60 fatigue against a cap of 120
        // gives 0.5. The result is only as good as the row GetNum finds.
        float fillRatio = FTPlayerLocal.roleInfo.m_tiredValue / now_max_num;
        line_1.fillAmount = fillRatio;
        UILabel need_num = transform.Find("Bottom/Middle/NeedNum").GetComponent<UILabel>();
        UILabel now_value = transform.Find("Bottom/Middle/Value").GetComponent<UILabel>();
        now_value.text = FTPlayerLocal.roleInfo.m_tiredValue + "/" + now_max_num.ToString();

        // 显示标题背景
        UISprite title_img = transform.Find("Top/TitleName").GetComponent<UISprite>();
        title_img.spriteName = nowFbId.ToString();
        title_img.MakePixelPerfect();
        // 显示Boss头像
        UISprite boss_name = transform.Find("Bottom/HardBase/BkSprite").GetComponent<UISprite>();
        boss_name.spriteName = LoadAllFbNeewPicture(nowFbId);
        // While is_go is set the difficulty comes from ChooseFB_Listen.diffcultLv; ClickClose
        // clears it, so afterwards the stage's unlockstate is used.
        if(chooseFb_listen.is_go) {
            maxDiff = chooseFb_listen.diffcultLv;
        } else {
            maxDiff = (int)chooseFb_listen.now_choose.unlockstate;
        }
        List<int> state_list = chooseFb_listen.now_choose.rankcord;
        if(state_list == null) {
            Helper.LogError("ChooseStage_Listen.cs state_list is null");
            return;
        }
        
        
        // For maxDiff 2, btn_0 and btn_1 are unlocked, btn_1 gets the selection marker, and btn_2
        // and btn_3 show locks.
        for(int i = 0;i < 4;i++) {
            GameObject each_btn = transform.Find("Bottom/HardBase/btn_list/btn_" + i.ToString()).gameObject;
            GameObject score_obj = each_btn.transform.Find("Score").gameObject;
            GameObject lock_obj = each_btn.transform.Find("Lock").gameObject;
            if(i < maxDiff) {
                lock_obj.SetActive(false);
                score_obj.SetActive(true);
                UISprite score = score_obj.GetComponent<UISprite>();
                // A score sprite "record_N" is shown only when rankcord has an entry for this
                // index and that entry is not negative.
                if(state_list.Count <= i || state_list[i] < 0) {
                    score_obj.SetActive(false);
                } else {
                    score.spriteName = "record_" + state_list[i].ToString();
                }
            } else {
                // 等级判断解锁
                score_obj.SetActive(false);
                lock_obj.SetActive(true);
            }
            // Only the highest unlocked button takes the selection marker and tells
            // ChooseDifficulty_listen which difficulty is current.
            if(maxDiff - i == 1) {
                need_num.text = "10";
                select_sprite.transform.position = each_btn.transform.position;
                chooseDifficulty_listen.DisplayNowDiff(each_btn);

            }
        }

        // The guide objects are only switched on here; ClickTeam and ClickStar switch them off
        // once the matching guide is done.
        is_showGuide = Guide_Model.GetHasGuide(NewGuidelines.NG_CopyTeam);
        if(is_showGuide) {
            taskGuide_obj.SetActive(true);
        }
        is_showjinfb = Guide_Model.GetHasGuide(NewGuidelines.NG_EnterCopy);
        if(is_showjinfb) {
            jinfb_obj.SetActive(true);
        }
    }

    /// <summary>
    /// Set in UpdateChoose when the enter-copy guide is pending; the first ClickStar clears it and
    /// reports that guide as finished.
    /// </summary>
    private bool is_showjinfb;
    // Called once per frame
    void Update ( ) {
      
	}
    
    #region 关卡难度选择,进入战斗场景
    // 点击Star，进入副本战斗，发送请求
    void ClickStar(GameObject obj_btn) {
        // The sound plays before the throttle check, so a click that is ignored still makes a
        // sound.
        PlayAudio(true);
        float now_time = Time.time - m_time;
        // m_time is set only after a request is sent, so clicks within one second of the last sent
        // request are dropped.
        if(now_time < 1.0f) {
            return;
        }
        if(is_showjinfb) {
            is_showjinfb = false;
            NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_EnterCopy);
            jinfb_obj.SetActive(false);
        }
        // difficulty_value is 1-based; 0 or below is treated as no selection and nothing is sent.
        if((chooseDifficulty_listen.difficulty_value - 1) < 0) {
            Helper.LogError("chooseFB chooseDifficulty error.....");
            return;
        }
        //判断背包满没满
        if(PlayerBagManager.getInstance().IsAllFull()) {
            GTScene scene = FallenTitan.FTCharacterManager.GetManager().GetScene();
            ZalveFen.GTWindowManager.DialogBox(scene,Localization.Localize("bag pack full 0"),GTDialog.DialogStyle.OKCancel,is_OpenBagPack);
            return;
        }
        PBMessage.GM_BattlePVE_Request request = new GM_BattlePVE_Request();
        request.chapterid = charpterId;
        // The server takes a 0-based difficulty: difficulty_value 3 becomes hardlevel 2.
        int value = (chooseDifficulty_listen.difficulty_value - 1);
        request.hardlevel = value;
        request.PVESceneID = nowFbId;
        request.roleid = (uint)(FTPlayerLocal.roleInfo.m_RoleID);
        // 向服务器发送副本战斗请求

        fb_model.notifyfunction("RequestBattlePVE",request);
        // The team model keeps the same stage and difficulty as the request that was just sent.
        m_Team_Model.FbId = nowFbId;
        m_Team_Model.HardLevel = value;
        m_time = Time.time;
    }

    // 前往背包
    void is_OpenBagPack(GTDialog dialog,GTDialog.Action action) {
        if(action == GTDialog.Action.OK) {
            UIMain.getInstance().notifyButtonClick(SYSTEM_UNLOCK_LIST.NPG_BACKPACK);
        }
    }

    // 点击Team，进入Team界面
    void ClickTeam(GameObject obj_btn) {
        PlayAudio(true);
        // The team guide is finished once, on the first click, and its marker is hidden.
        if(is_showGuide) {
            is_showGuide = false;
            taskGuide_obj.SetActive(false);
            NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_CopyTeam);
        }
        GTScene scene = FallenTitan.FTCharacterManager.GetManager().GetScene();
        ZalveFen.GTWindowManager.OpenWindow(scene,"ui/scene_team_info/teamsystem",GTWindow.WindowLayer.SubWindow,typeof(foropengoodswindow),OpenTeamWindowCallback);
    }
    void OpenTeamWindowCallback(GTWindow window) {
        GameObject teamSystemObj = window.gameObject;
        TeamSystem_Listen teamSystem = teamSystemObj.GetComponent<TeamSystem_Listen>();
        if(teamSystem == null) {
            Helper.LogError("Can't find the component");
            return;
        }
        // The team model is filled only after the window exists and only when a difficulty is
        // selected, using the same 0-based conversion as ClickStar.
        if((chooseDifficulty_listen.difficulty_value - 1) < 0) {
            Helper.LogError("chooseFB chooseDifficulty error.....");
            return;
        }
        int value = (chooseDifficulty_listen.difficulty_value - 1);
        m_Team_Model.ChapterId = charpterId;
        m_Team_Model.FbId = nowFbId;
        m_Team_Model.HardLevel = value;
        // Marks the team as started from this panel rather than from an invitation.
        m_Team_Model.IsInvite = false; 
    }

    private void requestFBReturn(PBMessage.GM_BattleFBServerInfo result) {
        int type = result.result;
        // Result 0 closes the whole choose window through FTWindowsChooseFB.CloseWindows; any
        // other result leaves the panel open and changes nothing.
        if(type == 0) {
            chooseFb.CloseWindows();
            // 关闭场景，加载副本
            return;
        } else {
            return;
        }
    }
    #endregion

    #region 时间恢复疲劳值
    private void returnfatigue() {
        GTScene scene = FallenTitan.FTCharacterManager.GetManager().GetScene();
        // Opens FTWindowsDeficecy, the countdown to the next full hour.
        ZalveFen.GTWindowManager.OpenWindow(scene,"ui/scene_chooseFB/deficiency",GTWindow.WindowLayer.Dialog,typeof(FTWindowsDeficecy));
    }
    #endregion

    #region 服务器购买恢复疲劳值 或购买道具恢复
    // 点击＋，显示购买疲劳值请求框
    void ClickBuyFatigue() {
        PlayerVip vip = PlayerVipMessage.getInterface().getVip();
        if(vip == null) {
            Helper.LogError("ChooseStage_Listen.cs vip is null");
            return;
        }
        // Property type 0 is used as the fatigue cap and type 4 as the number of purchases allowed
        // per day, both for the player's VIP level.
        int max_num = GetNum(0,(int)vip.m_viplv);
        //每日购买次数
        int dailyBuyLimit = GetNum(4,(int)vip.m_viplv);
        // Only an exact match with the cap is refused here; below the cap the purchase goes ahead.
        if(FTPlayerLocal.roleInfo.m_tiredValue == max_num) {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("dungeon drug 4"));
            return;
        }
        // Refused once today's purchase count (FBManage.now_num) reaches the VIP limit.
        if(dailyBuyLimit <= FBManage.getInitialize().now_num) {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("dungeon drug 5"));
            return;
        }
        GTScene scene = FallenTitan.FTCharacterManager.GetManager().GetScene();
        ZalveFen.GTWindowManager.OpenWindow(scene,"ui/scene_chooseFB/fatigue",GTWindow.WindowLayer.Dialog,typeof(FTWindowsFatigue));
    }

    // 返回消息，是否显示道具恢复窗口
    private void returnFBNotired(PBMessage.GM_Notify_FBNotired fb_notired) {
        now_notired = fb_notired;
        // No item of the notice's object id in the consumable bag means the player is offered a
        // gold purchase; otherwise using the item is offered.
        BagObject bag_obj = getDrugGoods((uint)fb_notired.objectid);
        if(bag_obj == null) {
            BuyDrugGoods();
        } else {
            DrugGoods();
        }
    }

    // 购买疲劳值
    private void BuyDrugGoods() {
        string message = Localization.Localize("dungeon drug 2");
        if(now_notired != null) {
            // The gold cost goes in at character index 8 of the localized text; without a cached
            // notice the text is shown unchanged.
            message = message.Insert(8,now_notired.gold.ToString());
        }
        GTScene scene = FallenTitan.FTCharacterManager.GetManager().GetScene();
        ZalveFen.GTWindowManager.DialogBox(scene,message,GTDialog.DialogStyle.OKCancel,is_Buy);
    }
    private void is_Buy(GTDialog dialog,GTDialog.Action action) {
        if(action == GTDialog.Action.OK) {
            // Sends no payload; the server's answer comes back through returnBuyId.
            fb_model.notifyfunction("requestBuyTiredValue",null);
        }
    }

    private void returnBuyId(PBMessage.GM_BuyTiredResult tired_result) {
        string win_up = string.Empty;
        // Code 0 means the purchase worked, so the label and bar are redrawn from the updated
        // fatigue value. Codes 1 to 3 each map to a message, and any other code shows an empty
        // prompt.
        if(tired_result.m_result == 0) {
            win_up = Localization.Localize("dungeon drug 3");
            PlayerVip vip = PlayerVipMessage.getInterface().getVip();
            if(vip == null) {
                Helper.LogError("ChooseStage_Listen.cs vip is null");
                return;
            }
            int now_max_num = GetNum(0,(int)vip.m_viplv);
            UILabel now_value = transform.Find("Bottom/Middle/Value").GetComponent<UILabel>();
            now_value.text = FTPlayerLocal.roleInfo.m_tiredValue + "/" + now_max_num.ToString();
            UISprite line_1 = transform.Find("Bottom/Middle/Line_1").GetComponent<UISprite>();
            // Both operands are cast, so the ratio is not truncated by integer division: 90 of 120
            // gives 0.75.
            float fillRatio = (float)FTPlayerLocal.roleInfo.m_tiredValue / (float)now_max_num;
            line_1.fillAmount = fillRatio;
        } else if(tired_result.m_result == 1) {
            win_up = Localization.Localize("shop 1");
        } else if(tired_result.m_result == 2) {
            win_up = Localization.Localize("dungeon drug 5");
        } else if(tired_result.m_result == 3) {
            win_up = Localization.Localize("dungeon drug 4");
        }
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,win_up);
    }

    private void DrugGoods() {
        string message = Localization.Localize("dungeon drug 1");
        GTScene scene = FallenTitan.FTCharacterManager.GetManager().GetScene();
        ZalveFen.GTWindowManager.DialogBox(scene,message,GTDialog.DialogStyle.OKCancel,is_useGoods);
    }
    private void is_useGoods(GTDialog dialog,GTDialog.Action action) {
        if(action == GTDialog.Action.OK) {
            if(now_notired != null) {
                useDrugGoods((uint)now_notired.objectid);
            }
        }
    }
    private void useGoodsReturn(GoodsInfo info) {
        // Returning here leaves the callback registered, so a later success still reaches this
        // method.
        if(info == null || transform == null) {
            return;
        }
        // Unregisters itself at once, so each useDrugGoods call leads to at most one refresh.
        ResultManager.GetInstance().unregisterButtonClick(ModuleResult.E_SUCESS,useGoodsReturn);
        string win_up = Localization.Localize("dungeon drug 3");
        PlayerVip vip = PlayerVipMessage.getInterface().getVip();
        if(vip == null) {
            Helper.LogError("ChooseStage_Listen.cs vip is null");
            return;
        }
        int now_max_num = GetNum(0,(int)vip.m_viplv);
        UILabel now_value = transform.Find("Bottom/Middle/Value").GetComponent<UILabel>();
        now_value.text = FTPlayerLocal.roleInfo.m_tiredValue + "/" + now_max_num.ToString();
        UISprite line_1 = transform.Find("Bottom/Middle/Line_1").GetComponent<UISprite>();
        float fillRatio = (float)FTPlayerLocal.roleInfo.m_tiredValue / (float)now_max_num;
        line_1.fillAmount = fillRatio;
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,win_up);
    }
    public BagObject getDrugGoods(uint typeId) {
        Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);
        // Returns null when the consumable bag holds no item of this type id.
        BagObject bag_obj = bag.getObjectByTypeID(typeId);
        return bag_obj;
    }
    public void useDrugGoods(uint typeId) {
        // The callback is registered before the request goes out, so a quick success reply still
        // reaches it.
        ResultManager.GetInstance().registerButtonClick(ModuleResult.E_SUCESS,useGoodsReturn);
        Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);
        PBMessage.GM_UseRequest request = new GM_UseRequest();
        // Uses the last stack of this type id in the bag, taking its GMID and grid as the bag
        // reports them.
        long GMID = bag.GetLastGmidByTypeid(typeId);
        int Grid = bag.GetLastGridByTypeid(typeId);
        request.m_RoleID = FTPlayerLocal.roleInfo.m_RoleID;
        request.m_GMID = GMID;
        request.m_Grid = Grid;
        request.m_PackID = 13;
        goods_info.notifyfunction("RequestUseItem",request);
    }
    #endregion
    // 关闭回到选择副本的界面
    void ClickClose() {
        PlayAudio(false);
        if(is_showGuide) {
            taskGuide_obj.SetActive(false);
        }
        // Clearing is_go makes the next UpdateChoose take the difficulty from the stage's
        // unlockstate.
        chooseFb_listen.is_go = false;
        PanelAnimation(1.0f,0.0f,gameObject);
        PanelAnimation(1.0f,0.0f,chooseDifficulty_listen.gameObject);
    }

    public void DisplayChooseMenu() {
        if(is_showGuide) {
            taskGuide_obj.SetActive(true);
        }
        PanelAnimation(0.0f,1.0f,gameObject);
        PanelAnimation(0.0f,1.0f,chooseDifficulty_listen.gameObject);
    }


    /// <summary>
    /// Any TweenAlpha already on the object is destroyed first, so a new fade does not run against
    /// one that is still playing.
    /// </summary>
    private void PanelAnimation(float m_from,float m_to,GameObject obj) {
        TweenAlpha ta = obj.GetComponent<TweenAlpha>();
        if(ta != null) {
            Destroy(ta);
        }
        ta = obj.AddComponent<TweenAlpha>();
        ta.animationCurve = mTweenCurve;
        ta.duration = 0.3f;
        ta.from = m_from;
        ta.to = m_to;
        ta.method = UITweener.Method.EaseIn;
        ta.style = UITweener.Style.Once;
        // Only the object named "ChoosePanel" gets the finish callback; other objects fade without
        // it.
        if(obj.name.Equals("ChoosePanel")) {
            ta.onFinished = onFinish;
        }
    }
    void onFinish(UITweener tween) {
        BoxCollider bk_collider = transform.Find("BkGround/GroundSprite").GetComponent<BoxCollider>();
        if(bk_collider == null) {
            return;
        }
        // Each finished fade flips the background collider, enabling it if it was disabled and
        // disabling it if it was enabled.
        bool is_show = bk_collider.enabled ? false : true;
        bk_collider.enabled = is_show;
    }

    #region 获得疲劳值（区别难度）

    // 每个要闯关副本的疲劳值
    private void getTiredValue(int id) {
        LocalConifg cfg = LocalConifg.getInstance();
        bool is_ok = cfg.open("game.db");
        if(!is_ok) {
            Helper.LogError("open local db failed");
        }

        localItem item = null;
        // Takes the highest fatigue cost per level for this stage; rows are written into tired_num
        // from index 0 in the order the query returns them.
        string cmd = "select copyid,level,max(triedvalue) as triedvalue from type_copylevel where copyid =" + id + " group by level,copyid order by copyid";
        is_ok = cfg.getLocalItem(cmd,out item);
        if(item == null) {
            return;
        }
        int count = 0;
        // Stops at the first read that fails; item is closed after the loop.
        while(is_ok && item != null && item.read()) {
            tired_num[count] = item.getByColumnName("triedvalue",0);
            count++;
        }
        item.close();
    }
    #endregion

    // 加载所有关卡的图片显示（部分缺失）
    private string LoadAllFbNeewPicture(int id) { 
        LocalConifg cfg = LocalConifg.getInstance();
        bool is_ok = cfg.open("game.db");
        if(!is_ok) {
            Helper.LogError("open local db failed");
        }

        localItem item = null;
        string cmd = "select * from type_copy where id=" + id.ToString();
        is_ok = cfg.getLocalItem(cmd,out item);
        string ret = string.Empty;
        if(item == null) {
            return ret;
        }
        if(is_ok && item != null && item.read()) {
            ret = item.getByColumnName("backicon",string.Empty);
            if((ret == null) || ret.Equals(string.Empty)) {
                return ret;
            }
            int length = ret.IndexOf(".");
            // Removes the dot and the three characters after it: "boss01.png" becomes "boss01".
            ret = ret.Remove(length,4);
        }
        if(item != null) {
            item.close();
        }
        return ret;
    }
    // 根据等级获得有关等级的特殊材料
    private int GetNum(int type,int level) {
        LocalConifg cfg = LocalConifg.getInstance();
        // A failed open is only logged; the query is still tried and then falls back to 0.
        bool is_ok = cfg.open("game.db");
        if(!is_ok) {
            Helper.LogError("open local db failed");
        }
        int now_max_num = 0;
        localItem item = null;
        string cmd = "select * from type_vipaccess where viplevel=" + level + " and propertytype=" + type + ";";
        is_ok = cfg.getLocalItem(cmd,out item);
        if(is_ok && item != null && item.read()) {
            now_max_num = item.getByColumnName("propertyvalue",0);
        } else {
            return now_max_num;
        }
        item.close();
        return now_max_num;
    }
    

    private void PlayAudio(bool isOpen) {
        if(isOpen) {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        } else {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        }
    }
}
