/*
 * Drives the main game HUD. Start looks up nodes under Camera/Panel and registers this GameObject
 * with several models, so they can call methods here by name such as RoleLVUp, ShowConsumable and
 * ReceiveUpdateData. It also hooks client events, installs guidance callbacks and sends a one-time
 * batch of server requests. ChangeUiState is the entry point once a scene is ready: it picks a
 * city layout or a battle layout from BattleBase.singleton() and its NowType, then rebuilds the
 * task list, potion bar, durability icons and red marks. State shared between calls lives in
 * is_City, showTeam, the hot-key slot flags and the static m_lastInFB. OnDestroy removes the event
 * hooks and guidance delegates that Start installed.
 */
using System.Text;
using System.Data;
using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using ZalveFen;
using UnityEngine;
using PBMessage;
using FallenTitan;

// 主要UI所有按钮事件监听
public class Main_Listen : MonoBehaviour
{
	/// <summary>
	/// FightState keeps only the button named right_menu_4 active in battle, and HiddenExitButton
	/// moves that same button into the exit button's place.
	/// </summary>
	public enum BTN_INDEX { PACKAGE = 4 }	// right_menu_4 is the bag (Utility.MoveToBag flies to icon 4)
	/// <summary>
	/// ThroughBagForShortcut compares these against each consumable's ObjetType; a match with
	/// HP_TYPEID is bound to hot key position 0.
	/// </summary>
	private const int HP_TYPEID = 1305620011;
	/// <summary>
	/// A match with this id is bound to hot key position 1, the second shortcut slot.
	/// </summary>
	private const int MP_TYPEID = 1305720010;

	/// <summary>
	/// Registered with the name "ForTestRank", so this model can call ForTestRank here with a rank
	/// dictionary.
	/// </summary>
	private BaseModel localmodel;
	private BaseModel bag_model;
    private shortcuts_info_model shortcutsmodel;
    private BaseModel goods_info;
    /// <summary>
    /// Set once the HP item has been sent as hot key 0. While true, ThroughBagForShortcut will not
    /// send that slot again for this instance.
    /// </summary>
    private bool first_position;
    /// <summary>
    /// Same as first_position, but for the MP item and hot key 1.
    /// </summary>
    private bool second_position;
    private BaseModel role_model;
    private BaseModel vipModel;
    private BaseModel unlockModel;

    /// <summary>
    /// True while the city layout is active. CloneTask and setTaskState copy it into each
    /// Main_Task's FindPath, and StarNewGuide runs only when it is true.
    /// </summary>
    private bool is_City;
    /// <summary>
    /// Set by RoleLVUp while the level-up effect plays and cleared by destroyEnd. waitSec reads it
    /// to delay the task effect by 3 seconds so the two do not overlap.
    /// </summary>
    private bool is_showEffce;
    private GTUIImageButton player_btn;

    /// <summary>
    /// Stays false until FightState sets it, so OnClick_team shows the team panel only after a
    /// battle layout has been applied.
    /// </summary>
    private bool showTeam;
    private GameObject hall_obj;//最大的界面
    private GameObject hallView_obj;

    private ActiveModel active_model;
    public RightMenu_Listen right_menu_listen;
    /// <summary>
    /// Starts at value 0 with out-tangent 3 and ends at value 1 with a flat tangent, so motion is
    /// fast at first and settles at the end. The bottle slide and the menu button scale pulse both
    /// use it.
    /// </summary>
    private static readonly AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 3f), new Keyframe(1f, 1f, 0f, 0f));


    private GameObject consumable_task_obj;
    /// <summary>
    /// True when Guide_Model reports the medicine guide at Start. PlayerHpEvent then shows the
    /// guide arrow, and the first bottle click while the arrow is visible finishes the guide.
    /// </summary>
    private bool is_consumable_guide = false;
    private GameObject welfare_btn;
    private UILabel welfare_label;

    /// <summary>
    /// Called with a null argument when the exit-dungeon dialog is answered with anything other
    /// than OK.
    /// </summary>
    public EventHandler cancleReturnMainCity;

    private BaseModel fb_model;

    //判断是否从副本出来到主城的标志
    private static bool m_lastInFB = false;

	/// <summary>
	/// Each early return below leaves the remaining setup undone. That includes the HP and
	/// drug-bottle event hooks, the welfare timer hook and notifyOneMessage, so a missing model or
	/// node silently cuts the HUD's wiring short.
	/// </summary>
	void Start ()
    {

        // The recharge entry is hidden only when EffectFilter reports no recharge; otherwise it is
        // left as the prefab set it.
        if (EffectFilter.hasRecharge == false)
        {
            Transform transform_recharge = transform.Find("Camera/Panel/Anchor TopLeft/recharge");
            if (transform_recharge != null)
            {
                transform_recharge.gameObject.SetActive(false);
            }
        }
        ChannelManage.GetInterface().is_openChat = false;
        string path = "Camera/Panel/majorCity/top/offset/";
        hall_obj = transform.Find(path + "pullDownMenu (hall)").gameObject;
        if (hall_obj == null)
        {
            Helper.LogError("Main_Listen.cs hall_obj is null..");
            return;
        }
        hallView_obj = hall_obj.transform.Find("hall_view").gameObject;
        right_menu_listen = transform.Find("Camera/Panel/majorCity/top").GetComponent<RightMenu_Listen>();
        if (right_menu_listen == null)
        {
            Helper.LogError("Main_Listen.cs right_menu_listen is null..");
            return;
        }
        consumable_task_obj = transform.Find("Camera/Panel/fight/topLeft/consumable/TaskGuide").gameObject;
        // Reads the guide flag once here; later changes to it are only seen through
        // OnClick_Use_Bottle clearing is_consumable_guide.
        if (Guide_Model.GetHasGuide(NewGuidelines.NG_UseMedicinal))
        {
            is_consumable_guide = true;
        }
        welfare_btn = transform.Find("Camera/Panel/majorCity/leftAnchor/table/welfare_btn").gameObject;
        welfare_label = welfare_btn.transform.Find("Label").GetComponent<UILabel>();

        // Models call back into this GameObject by the registered method name, so renaming
        // RoleLVUp or UpdateShowInformIcon breaks the link without a compile error.
        role_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RoleBaseInfo);
        if (role_model != null)
        {
            //注册当player升级时得到消息
            role_model.RegisterViewObject("RoleLVUp", gameObject);
            role_model.RegisterViewObject("UpdateShowInformIcon", gameObject);
        }

        shortcutsmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_shortcuts) as shortcuts_info_model;
        // Guidance code reaches this HUD through these singleton delegates; OnDestroy sets them
        // back to null.
        NewGuidanceManage.GetInterface().hidden_btn = new HiddenExitButton(HiddenExitButton);
        NewGuidanceManage.GetInterface().displayDur = new DisplayDurability(EquipDurability);
        NewGuidanceManage.GetInterface().btn_scale = new DisplayMenuEffect(MenuChangeMaxEffect);
        NewGuidanceManage.GetInterface().hidden_guide = new HiddenExitButton(HiddenGuidButton);
        NewGuidanceManage.GetInterface().displayConsumable = new HiddenExitButton(setConsumable);
        vipModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_VIP);
        // Same lookup as shortcutsmodel above, but kept as a local so the null check can stop
        // Start before any registration depends on it.
        shortcuts_info_model shortCutModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_shortcuts) as shortcuts_info_model;
        if (shortCutModel == null)
        {
            return;
        }
        // Both the shortcut model and the bag model can trigger ShowConsumable, so the potion bar
        // refreshes after either hot keys or bag contents change.
        shortCutModel.RegisterViewObject("ShowConsumable", gameObject);
        bag_info_model bagModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag) as bag_info_model;
        if (bagModel == null)
        {
            return;
        }
        bagModel.RegisterViewObject("ShowConsumable", gameObject);
        player_btn = transform.Find("Camera/Panel/Anchor TopLeft/hero/Image Button (player)").GetComponent<GTUIImageButton>();
        if (player_btn == null)
        {
            Helper.LogError("main_listen.cs  player_btn is null");
            return;
        }
        localmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_test);
        if (localmodel == null)
        {
            return;
        }
        localmodel.RegisterViewObject("ForTestRank", gameObject);
        fb_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ChooseFB);
        goods_info = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoodsUse);
        // These two handlers stay registered on the ClientEvent singleton until OnDestroy
        // unregisters them.
        ClientEvent.singleton().registerEvent(EventId.HpChange, PlayerHpEvent);
        ClientEvent.singleton().registerEvent(EventId.UseDrugBottle, UseItemReturn);
        // Reset so each new HUD instance can send the HP and MP hot keys once again.
        first_position = false;
        second_position = false;
        active_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Active) as ActiveModel;
        if (active_model == null)
        {
            Helper.LogError("Main_listen.cs active_model is null..");
            return;
        }
        //注册当Timer等于零时所回到的方法
        active_model.RockonTime += DisplayWelfare;
        // Runs last so every model lookup above is done before the one-time requests go out.
        notifyOneMessage();
	}

    /// <summary>
    /// Undoes what Start hooked into long-lived singletons, so they do not call into this component
    /// after it is gone.
    /// </summary>
    void OnDestroy()
    {
        //因为是指针Destroy的时候指针仍在但是类对象不在了，所以指针本身指向一个类没用，最好置为空
        if (active_model != null)
        {
            active_model.RockonTime -= DisplayWelfare;
        }
        NewGuidanceManage.GetInterface().hidden_btn = null;
        NewGuidanceManage.GetInterface().displayDur = null;
        NewGuidanceManage.GetInterface().btn_scale = null;
        NewGuidanceManage.GetInterface().hidden_guide = null;
        NewGuidanceManage.GetInterface().displayConsumable = null;
        ClientEvent.singleton().unregisterEvent(EventId.UseDrugBottle, UseItemReturn);
        ClientEvent.singleton().unregisterEvent(EventId.HpChange, PlayerHpEvent);
        ClientEvent.singleton().unregisterEvent(EventId.UseDrugBottle, UseItemReturn);
    }

    private void notifyOneMessage()
    {
        // The flag lives on the ChannelManage singleton and is set only at the end of this method.
        // Later HUD instances skip the batch, but a failed unlockModel lookup leaves the flag
        // unset, so the next instance tries again.
        if (ChannelManage.GetInterface().is_loading_model == true)
        {
            return;
        }
        active_model.notifyfunction("RequestOnlineData", null);
        BaseModel shopModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Shop);
        if (shopModel != null)
        {
            shopModel.notifyfunction("requestShopKind", null);
        }
        unlockModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Guide);
        if (unlockModel == null)
        {
            Helper.LogError("Main_Listen.cs unlockModel is null...");
            return;
        }
        // The right menu is switched off just below; DisplayRightMenu, registered here with the
        // guide model, is the method that turns it back on.
        unlockModel.RegisterViewObject("DisplayRightMenu", this.gameObject);
        GameObject right_menu = transform.Find("Camera/Panel/majorCity/top").gameObject;
        right_menu.SetActive(false);
        // Sent after the registration above so the guide model already knows which view to notify
        // when it answers.
        unlockModel.notifyfunction("FindAllFuntionId", null);
        if (vipModel != null)
        {
            vipModel.notifyfunction("requestPlayerVip", null);
        }
        //开始向服务器请求vlvlvip
        if (role_model != null)
        {
            //发送消息查询是否可以升级vip
            role_model.notifyfunction("SendVipCommand", null);
        }
        BaseModel infor_source_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Information_Source);
        if (infor_source_model != null)
        {
            infor_source_model.notifyfunction("RequestAllAddedFriendAndReplyInfor", null);
            infor_source_model.notifyfunction("RequestAllAddedUnion", null);
        }
        // Loads the UI conflict table asynchronously; the flag below is set without waiting for it
        // to finish.
        StartCoroutine(loadUiConflict("UiConflict.txt"));
        ChannelManage.GetInterface().is_loading_model = true;

    }

    public void notifyButtonClick(SYSTEM_UNLOCK_LIST m_ButtonType)
    {
        // Forwards to UIMain, which owns the per-system button handling.
        UIMain.getInstance().notifyButtonClick(m_ButtonType);
    }

    public void ChatCententUpdate()
    {
        // Looks only in this object's children; if no chat listener is found, nothing else in this
        // method runs, including the hot-key scan.
        MainChat_Listen chatlisten = GetComponentInChildren<MainChat_Listen>();
        if (chatlisten == null)
        {
            return;
        }
        chatlisten.StarChangeChatState();
        chatlisten.RegisterRetrunChatReCarde();
        if (BattleBase.singleton() != null)
        {
            //这个不能放在update里面因为哪个背包的MODEL会不断的调用UPDATE的函数,这个BUG导致战斗周围出现大概前后加起来30几次光圈
            ThroughBagForShortcut();
        }
    }

    /// <summary>
    /// Three layouts are chosen here. With no battle it uses the city layout. Gang fight, gang
    /// fight centre, JJC and QUNPI battles only hand the HUD to the battle via onLoadUI. Every
    /// other battle gets FightState plus per-type potion and menu tweaks.
    /// </summary>
    public void ChangeUiState()
    {
        DisplayReceiveTask();
        setPlayerHeadImage();
        EquipDurability(Equip_Warn_Durablity.getinstance().GetWarningPlace.ToArray());
        // The steps before this branch (task request, head image, durability icons) run for cities
        // and battles alike.
        if (BattleBase.singleton() == null)
        {
            GuideManage.GetInterface().is_GuideFb = false;
            CityState();
            is_City = true;
            setTaskState(is_City);
            ShowCorMark();
            RequestNotice();
            // The three popups are chained so at most one opens on arrival: the PVP friend check
            // first, then the full-bag warning, then the strengthen window.
            if (!PublicFunc.LoadPvpFriend())
            {
                if (!ShowBagFilled())
                {
                    ShowChooseStrongUI();
                }
            }

            Arena_info_model model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Arena) as Arena_info_model;
            // The arena button is re-notified whenever the arena model reports itself open.
            if (model != null && model.getifopen == true)
            {
                notifyButtonClick(SYSTEM_UNLOCK_LIST.NPG_LADDER);
            }

            Elitefb_info_model elitefb_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Elitefb) as Elitefb_info_model;
            if (elitefb_model != null && elitefb_model.GetIfOpen == true)
            {
                GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
                GTWindowManager.OpenWindow(scene, "ui/scene_fb_battle/Elitefb_Ui", GTWindow.WindowLayer.SubWindow, typeof(FTwindowforopen), OpenEliteCallback);
            }
            ChooseFBModel tmep_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ChooseFB) as ChooseFBModel;
            // Opens the unlock dialog when ChooseFBModel has Unlock set; CallbackForNotifyUnlock
            // fills it once the window exists.
            if (tmep_model != null && tmep_model.Unlock == true)
            {
                GTScene scene = FTCharacterManager.GetManager().GetScene();
                GTWindowManager.OpenWindow(scene, "ui/scene_fb_battle/UnlockElite", GTWindow.WindowLayer.Dialog, typeof(FTWindowNPCShop), CallbackForNotifyUnlock);
            }
        }
        else if (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_GANGFIGHT 
            || BattleBase.singleton().NowType == BATTLETYPE.BATTLE_GANGFIGHT_CENTER
            || BattleBase.singleton().NowType == BATTLETYPE.BATTLE_JJC
            || BattleBase.singleton().NowType == BATTLETYPE.BATTLE_QUNPI)
        {
            // These battle types build their own UI through onLoadUI, so FightState and the potion
            // logic are skipped for them.
            BattleBase.singleton().onLoadUI(gameObject);
        }
        else
        {
            BattleBase.singleton().onLoadUI(gameObject);
            // onLoadUI runs first, and FightState then hides the city parts and shows the dungeon
            // controls.
            FightState();
            BATTLETYPE nowType = BattleBase.singleton().NowType;
            switch (nowType)
            {
                case BATTLETYPE.BATTLE_NEWPEOPLE:
                    // The first four cases hide the potion bar and leave is_City as it was.
                    DisplayBottle(false);
                    break;
                case BATTLETYPE.BATTLE_FIRST_FEEL:
                    DisplayBottle(false);
                    break;
                case BATTLETYPE.BATTLE_TOPFIGHT:   //擂台赛不显示药水
                    DisplayBottle(false);
                    break;

                case BATTLETYPE.BATTLE_SIWANG_TOWER:
                    DisplayBottle(false);
                    break;
                case BATTLETYPE.BATTLE_QUNPI:
                    // QUNPI is already handled by the earlier branch, so this case is not reached
                    // from there.
                    DisplayBottle(false);
                    HiddenTopMenu(false);
                    HiddenTaskBorder(false);
                    break;
                default:
                    // Ordinary dungeons show potions and set m_lastInFB so the next city visit can
                    // run the full-bag check.
                    DisplayBottle(true);
                    is_City = false;
                    m_lastInFB = true;
                    break;
            }
            // Pushes the current is_City into every existing task row, then re-evaluates the
            // newbie guide.
            setTaskState(is_City);
            if (is_City)
            {
                ShowCorMark();
            }
        }
    }

    #region 每次进入城镇 若背包格子大于36 则弹出这个窗口
    /// <summary>
    /// One-shot check consumed on the first city arrival after a dungeon: m_lastInFB is cleared
    /// before anything else, so a later city entry without a dungeon returns false at once.
    /// </summary>
    private bool ShowBagFilled()
    {
        if (m_lastInFB == false)
        {
            return false;
        }
        else
        {
            //只在每次从副本出来时才会开启
            m_lastInFB = false;
        }

        int roleId = FTPlayerLocal.roleInfo.m_RoleID;
        // The key is per role, so each character on the device keeps its own stored date.
        string key = UI_BagFilled.key_prefix + roleId;
        if (PlayerPrefs.HasKey(key) == false)
        {
            // Creates the key with an empty value on first use. This method itself only ever
            // writes an empty string.
            PlayerPrefs.SetString(key, string.Empty);
        }
        string str = PlayerPrefs.GetString(key);
        // Today's date as eight digits in year-month-day order. A stored value equal to it means
        // the warning is already done for today.
        string now_str = string.Format("{0:yyyyMMdd}", System.DateTime.Now);
        if (str == now_str)
        {
            return false;
        }
        Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Equip);
        if (bag == null)
        {
            return false;
        }
        int count = (int)bag.GridCount;
        int currNum = 0;
        // Counts occupied grids by walking every index; getGridByIndex returns null for an empty
        // grid.
        for (int i = 0; i < count; i++)
        {
            BagObject obj = bag.getGridByIndex(i);
            if (obj != null)
            {
                currNum++;
            }
        }
        // The window opens when fewer than four grids are free. With 36 grids, 33 used gives 33 >
        // 32 and opens it, while 32 used does not.
        if (currNum > (count - 4))
        {
            GTScene scene = FTCharacterManager.GetManager().GetScene();
            GTWindowManager.OpenWindow(scene, "ui/scene_main/BagFilled", GTWindow.WindowLayer.Window, typeof(ChangeStrongWinodws));
            // Returning true stops ChangeUiState from also opening the strengthen window.
            return true;
        }
        return false;
    }
    #endregion

    private void CallbackForNotifyUnlock(GTWindow wind)
    {
        ChooseFBModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ChooseFB) as ChooseFBModel;
        UnlockElite unlock_script = wind.GetComponent<UnlockElite>();
        if (unlock_script != null)
        {
            localItem tempitem;
            // Reads the type_copy config row for the unlocked dungeon id. Missing columns fall
            // back to chapter 0 and name "0".
            LocalConifg.getInstance().getLocalItem("type_copy", (uint)model.getUnlockfb, out tempitem);
            if (tempitem != null)
            {
                if (tempitem.read())
                {
                    int chapter = tempitem.getByColumnName("chapter",0);
                    string name = tempitem.getByColumnName("name", "0");
                    unlock_script.ShowUnlock(chapter, name);
                }
            }
        }
    }

    private void ShowChooseStrongUI()
    {
        // strong_Id is a one-shot request set elsewhere. Only value 1 opens the window, and it is
        // reset to 0 afterwards whatever its value was.
        int type = ChannelManage.GetInterface().strong_Id;
        if (type == 1)  //玩家金钱不足
        {
            GTScene scene = FTCharacterManager.GetManager().GetScene();
            GTWindowManager.OpenWindow(scene, "ui/scene_main/Strong", GTWindow.WindowLayer.Window, typeof(ChangeStrongWinodws));
        }
        ChannelManage.GetInterface().strong_Id = 0;
    }

    private void OpenEliteCallback(GTWindow wind)
    {
        Elitefb_info_model model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Elitefb) as Elitefb_info_model;
        Ui_Event_Elitefb script = wind.GetComponent<Ui_Event_Elitefb>();
        if (script != null)
        {
            // Passes the model's open flag and last dungeon id to the elite window once it has
            // been created.
            script.setif_openeffect = model.GetIfOpen;
            script.SaveDefaultFb(model.GetLastId, Special_FB.Elitefb);
        }
    }

    private void setPlayerHeadImage()
    {
        string head = string.Empty;
        // Each head sprite covers one base profession and two others. Profession 8 falls in the
        // third group, so the head is "profession_3"; a value outside 0..11 leaves the name empty.
        int curprofression = FTPlayerLocal.roleInfo.m_profession;
        if (curprofression == 0 || curprofression == 4 || curprofression == 5)
        {
            head = "profession_1";
        }
        else if (curprofression == 1 || curprofression == 6 || curprofression == 7)
        {
            head = "profession_2";
        }
        else if (curprofression == 2 || curprofression == 8 || curprofression == 9)
        {
            head = "profession_3";
        }
        else if (curprofression == 3 || curprofression == 10 || curprofression == 11)
        {
            head = "profession_4";
        }
        if (player_btn != null)
        {
            // All four button states get the same sprite so the head does not change on hover or
            // press.
            player_btn.target.spriteName = head;
            player_btn.normalSprite = head;
            player_btn.hoverSprite = head;
            player_btn.pressedSprite = head;
        }
    }

    //先把消耗品背包里的所有东西都显示出来，若不在显示的范围里的东西就不显示
    private void ThroughBagForShortcut()
    {
        if (PlayerBagManager.getInstance() == null)
        {
            return;
        }
        // The scan walks consumable grids in index order and stops at the first empty grid. It
        // also stops at any HP or MP item whose slot is already filled.
        Bag bagConsum = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);
        if (bagConsum != null)
        {
            for (int i = 0; i < bagConsum.GridCount; i++)
            {
                BagObject conObj = bagConsum.getGridByIndex(i);
                if (conObj == null)
                {
                    return;
                }
                if (conObj != null)
                {
                    uint temptypeid = conObj.ObjetType;
                    if (conObj.ObjetType == HP_TYPEID || conObj.ObjetType == MP_TYPEID)
                    {
                        // The HP item is sent once as hot key position 0; the flag keeps later
                        // scans from sending it again.
                        if (temptypeid == HP_TYPEID && first_position == false)
                        {
                            HotKey key = new HotKey();
                            key.typeid = HP_TYPEID;
                            key.keyposition = 0;
                            first_position = true;
                            shortcutsmodel.notifyfunction("SendHotKeyConsum", key);
                        }
                        else if (second_position == false && temptypeid == MP_TYPEID)
                        {
                            HotKey key = new HotKey();
                            key.typeid = MP_TYPEID;
                            key.keyposition = 1;
                            second_position = true;
                            shortcutsmodel.notifyfunction("SendHotKeyConsum", key);
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                        continue;
                }
            }
        }
    }


    private void DisplayRightMenu()
    {
        // Reactivates the right menu that notifyOneMessage hid; the guide model calls it by the
        // registered name.
        GameObject right_menu = transform.Find("Camera/Panel/majorCity/top").gameObject;
        right_menu.SetActive(true);
    }

    //发消息告诉taskmode需要更新下data
    void DisplayReceiveTask()
    {
        BaseModel models = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Task);
        if (models != null)
        {
            // Registration happens before the request, so the task model can deliver its reply to
            // ReceiveUpdateData and commit results to ReceiveCommitTaskResoult.
            models.RegisterViewObject("ReceiveUpdateData", this.gameObject);
            models.RegisterViewObject("ReceiveCommitTaskResoult", this.gameObject);
            models.notifyfunction("SendUpdateData", null);
        }
    }

    void OpenPanoramaMap()
    {
        PlayAudio(true);
        GameObject obj = transform.Find("Camera/Panorama").gameObject;
        // Clicking while the map is already open does nothing apart from the open sound played
        // above.
        if (obj == null || obj.activeSelf)
        {
            return;
        }
        obj.SetActive(true);
        PanoramaMap_Listen pano_script = obj.GetComponent<PanoramaMap_Listen>();
        if (pano_script != null)
        {
            // The old listener is destroyed and a new one added so the map script starts fresh.
            // Unity defers Destroy to the end of the frame, so both exist briefly.
            Destroy(pano_script);
        }
        obj.AddComponent<PanoramaMap_Listen>();
    }

    void PlayAudio(bool isOpen)
    {
        if (isOpen)
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        }
        else
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        }
    }


	/// <summary>
	/// Rebuilds the task rows from the model's list. Accomplished tasks are cloned in list order
	/// first. Accepted tasks outside Clan and Activeness, and unaccepted Main_Line tasks, are
	/// collected and cloned after them.
	/// </summary>
	void ReceiveUpdateData(TaskData task)
	{
        SmallMap_Listen small_map = transform.Find("Camera/Panel/Anchor TopRight").GetComponent<SmallMap_Listen>();
        if(small_map != null)
        {
            // The small map gets the negated scene angle so task NPC markers rotate with the map.
            float Angle = -FTCharacterManager.GetManager().GetScene().smallMap_angle;
            small_map.UpdateTaskNPC(Angle);
        }
        Transform transfrom = transform.Find("Camera/Panel/majorCity");
        Transform parent_task = null;
        Transform task_list = null;
        // The task panel is looked up only while the city root is active, so in battle the method
        // ends after the small map update.
        if(transfrom != null && transfrom.gameObject.activeSelf)
        {
            Transform aTask = transfrom.Find("left/area/bottom");
            parent_task = aTask.Find("taskPanel/allTask");
            task_list = aTask.Find("taskList");
        }
        if(parent_task == null)
        {
            return;
        }
        if(parent_task.gameObject.activeSelf == false)
        {
            parent_task.gameObject.SetActive(true);
        }
        // Every existing row receives DestroyTask before new rows are cloned, so the list is
        // rebuilt rather than appended to.
        parent_task.BroadcastMessage("DestroyTask", SendMessageOptions.DontRequireReceiver);
        List<PBMessage.GMTask> list = task.m_all_task;
        if(list == null || list.Count == 0)
        {
            return;
        }
        LocalConifg.getInstance().open("game.db");
        int taskCount = 0; //记录存在的未接和已接
        // Starts at 0; each CloneTask moves it down by 77, so row n sits at -77*(n-1).
        float y = 0.0f; //新克隆任务的坐标
        // The hidden template row named "task" is copied for each entry; clones are named by their
        // running count.
        Transform taskTemplate = parent_task.Find("task");
        List<GMTask> taskInProcess = null;
        for(int i = 0; i < list.Count; i++)
        {
            PBMessage.GMTask gm_task = list[i];
            switch ((Task_State)gm_task.m_State)
            {
                case Task_State.Accomplished: //已完成
                    taskCount++;
                    CloneTask(taskTemplate.gameObject, task, gm_task, ref y, taskCount);
                    break;
                case Task_State.Has_Accepted: //已接任务
                    if (gm_task.m_Category == (uint)Task_Category.Clan || gm_task.m_Category == (uint)Task_Category.Activeness)
                        break;
                    if(taskInProcess == null)
                    {
                        taskInProcess = new List<GMTask>();
                    }
                    taskInProcess.Add(gm_task);
                    break;
                case Task_State.No_Accept: //未接任务
                    if (gm_task.m_Category != (uint)Task_Category.Main_Line)
                        break;
                    if (taskInProcess == null)
                    {
                        taskInProcess = new List<GMTask>();
                    }
                    taskInProcess.Add(gm_task);
                    break;
                default:
                    break;
            }
        }
        // Collected in-progress tasks are appended after the accomplished ones, continuing the
        // same count and y offset.
        if(taskInProcess != null && taskInProcess.Count > 0)
        {
            for(int i = 0; i < taskInProcess.Count; i++)
            {
                taskCount++;
                CloneTask(taskTemplate.gameObject, task, taskInProcess[i], ref y, taskCount);
            }
        }
        if(task_list != null)
        {
            Vector3 listPosition = task_list.localPosition;
            // The task list follows the last row: 1 task gives y = 35, 2 gives -42, 3 gives -119,
            // and 0 gives 112. From 4 tasks up it stays at -196, the same as the formula gives for
            // 4.
            if(taskCount < 4)
            {
                listPosition.y = 35 - 77 * (taskCount - 1);
                task_list.localPosition = listPosition;
            }else
            {
                listPosition.y = -196;
                task_list.localPosition = listPosition;
            }
        }
	}

    private void CloneTask(GameObject task, TaskData taskData, PBMessage.GMTask gmTask, ref float y, int taskCount)
    {
        if(task == null || taskData == null || gmTask == null)
        {
            return;
        }
        // Clones the template under the count as its name, then places it y units from the panel
        // origin.
        Transform c_task = MathOperation.Clone(task.transform, taskCount.ToString()).transform;
        c_task.localPosition = y * Vector3.up;
        string taskState = null;
        string title = null;
        string target = null;
        switch ((Task_State)gmTask.m_State)
        {
            case Task_State.Accomplished://可提交
                taskState = "txt_0_11";//此处需与TaskData中的字段保持一致
                // NGUI colour tags: the title colour is picked by state and prefixed to the name.
                // For an unaccepted task both title and target start with the red tag.
                title = "[1EFF00]";
                target = "[FFFFFF]";
                break;
            case Task_State.Has_Accepted://已接任务
                taskState = taskData.GetMainTaskSpriteName(gmTask.m_State, gmTask.m_Category);
                title = "[FFDF72]";
                target = "[FFFFFF]";
                break;
            case Task_State.No_Accept://未接任务
                taskState = taskData.GetMainTaskSpriteName(gmTask.m_State, gmTask.m_Category);
                title = "[FF0000]";
                target = "[FF0000]";
                break;
            default:
                break;
        }
        title = gmTask.m_Name.Insert(0, title);
        // The condition text is built with the state's colour and a green colour, then its line
        // breaks become ", " so it fits one row.
        target = taskData.GetTaskConditionById(gmTask, target, "[1EFF00]");
        target = MathOperation.ReplaceStr(target, "\n", ", ");
        Main_Task main_task = c_task.gameObject.AddComponent<Main_Task>();
        main_task.SetTaskState(taskState);
        main_task.SetTaskTitle(title);
        main_task.SetTaskTarget(target);
        main_task.main_listen = this;
        // FindPath follows is_City, so rows built in battle do not start path finding until
        // setTaskState updates them.
        main_task.FindPath = is_City;
        main_task.SetGMTask(gmTask);
        // Each new row re-runs the newbie guide check so it sees the updated list.
        StarNewGuide();
        // Moves the next row 77 units lower; ReceiveUpdateData uses the same 77 step to place the
        // task list.
        y -= 77;
    }

    private void setTaskState(bool is_)
    {
        // Walks every Main_Task row currently under the task panel.
        Main_Task[] all_task = transform.Find("Camera/Panel/majorCity/left/area/bottom/taskPanel/allTask").GetComponentsInChildren<Main_Task>();
        foreach (Main_Task single in all_task)
        {
            single.FindPath = is_;
        }
        StarNewGuide();
    }

    //开始新手引导
    public void StarNewGuide()
    {
        NewGuidanceManage guide = NewGuidanceManage.GetInterface();
        // The guide runs only in the city, when no function-unlock guide is open, and below level
        // 4.
        if (is_City == false || guide.is_open_function == true || FTPlayerLocal.roleInfo.m_Level >= 4)
        {
            return;
        }
        Main_Task[] tasks = transform.Find("Camera/Panel/majorCity/left/area/bottom/taskPanel/allTask").GetComponentsInChildren<Main_Task>();
        foreach (Main_Task single in tasks)
        {
            // Only category 0 rows are checked. When several match, the guide type ends up set by
            // the last match in child order.
            if (single.task.m_Category == 0 && single.task.m_State == (uint)Task_State.Accomplished)
            {
                guide.is_star = true;
                guide.task_step = 0;
                guide.type = GuideType.TaskNpc;
                DisplayGuide(true);
            }
            else if (single.task.m_Category == 0 && single.task.m_State == (uint)Task_State.Has_Accepted)
            {
                guide.is_star = true;
                guide.task_step = 0;
                // For an accepted task the guide type comes from its kind through GetGuideType; an
                // accomplished one always points to an NPC.
                guide.type = GetGuideType((int)single.task.m_Kind);
                DisplayGuide(true);
            }
        }
        if (FTPlayerLocal.roleInfo.m_Level < 10)
        {
            GameObject obj = transform.Find("Camera/Panel/majorCity/left/area/effect_texture").gameObject;
            obj.SetActive(true);
        }
    }

    public void DisplayGuide(bool is_)
    {
        GameObject obj = transform.Find("Camera/Panel/majorCity/left/area/TaskGuide").gameObject;
        obj.SetActive(is_);
    }

    private float GetLabelHigh(UILabel label)
    {
        if (label == null)
        {
            return 0;
        }
        // The pivot is switched to Top and then Bottom, and the difference in local y is taken as
        // the height. The original pivot is restored before returning.
        UIWidget.Pivot top = label.pivot;
        label.pivot = UIWidget.Pivot.Top;
        float top_y = label.transform.localPosition.y;
        label.pivot = UIWidget.Pivot.Bottom;
        float bottom_y = label.transform.localPosition.y;
        label.pivot = top;
        return top_y - bottom_y;
    }

    void Clickarrows()
    {
        GameObject allchannels = transform.Find("Camera/Panel/Anchor Bottom/other/chat_com/channel_panel").gameObject;
        allchannels.SetActive(false);
    }

    void UpdateShowInformIcon(bool show)
    {
        // Ignored during battle so the inform button appears only on the city HUD.
        if (BattleBase.singleton() != null)
        {
            return;
        }
        Transform btn_transform = transform.Find("Camera/Panel/majorCity/topRight/Image Button (inform)");
        btn_transform.gameObject.SetActive(show);
    }

    void ClickInforSource()
    {
        PlayAudio(true);
        Information_Source_Manager.GetInstance().OpenInfoSourceWindow();
    }

    public void SetShield(bool enable)
    {
        // Disabling the UICamera stops NGUI from sending input to this HUD; passing true turns it
        // back on.
        UICamera cam= GetComponentInChildren<UICamera>();
        if (cam != null)
        { 
            cam.enabled = enable;
        }
    }

    void OnClick_task()
    {
        // Shows the task panel and its collider, hides the team panel, and switches the header
        // sprite to the task tab.
        UISprite spr = transform.Find("Camera/Panel/majorCity/left/area/top/title").GetComponent<UISprite>();
        transform.Find("Camera/Panel/majorCity/left/area/bottom/teamPanel").gameObject.SetActive(false);
        transform.Find("Camera/Panel/majorCity/left/area/bottom/taskPanel").gameObject.SetActive(true);
        transform.Find("Camera/Panel/majorCity/left/area/bottom/taskPanelBoxCollider").gameObject.SetActive(true);
        spr.spriteName = "task_table";
    }

    void ClickOpenDurable()
    {
        PlayAudio(true);
        BaseModel durableModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);
        durableModel.notifyfunction("SendRequestRepaire", null);
    }

    void OnClick_team()
    {
        Transform left = transform.Find("Camera/Panel/majorCity/left/area");
        Transform bottom = left.Find("bottom");
        Transform taskPanel = bottom.Find("taskPanel");
        Transform taskBoxCollider = bottom.Find("taskPanelBoxCollider");
        taskPanel.gameObject.SetActive(false);
        taskBoxCollider.gameObject.SetActive(false);
        UISprite spr = left.Find("top/title").GetComponent<UISprite>();
        spr.spriteName = "task_team";
        taskPanel = bottom.Find("teamPanel");
        // The team panel only appears once showTeam has been set by FightState; the task panel is
        // hidden either way.
        taskPanel.gameObject.SetActive(showTeam);
    }

    void OnClick_Use_Bottle(GameObject obj)
    {
        // The first click while the medicine guide arrow is showing finishes that guide, whatever
        // happens to the use request afterwards.
        if (is_consumable_guide && consumable_task_obj.activeSelf)
        {
            is_consumable_guide = false;
            consumable_task_obj.SetActive(false);
            NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_UseMedicinal);
        }
        StartCoroutine(AudioManager.singleton().playEff("uieffect/10083.mp3"));
        // A dead player, or a bottle still on cooldown, gets the click sound but no request.
        if (FTPlayerLocal.Instance().hasBodyState(BodyState.BS_Die))
        {
            return;
        }
        CoolingTime cd = obj.GetComponent<CoolingTime>();
        if (cd.Is_Star)
        {
            return;
        }
        // The button name minus its first seven characters gives a 1-based slot, so "bottle_3"
        // becomes list index 2. The index is into the consumable list, not a lookup by Id.
        int i = int.Parse(obj.name.Remove(0, 7)) - 1;
        GM_UseRequest req = new GM_UseRequest();
        List<ShortCutGoods> list = Consumable.getinstance().consumable;
        if (list.Count == 0)
        {
            return;
        }
        Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);
        if (list[i] == null || list[i].typeid == 0 || list[i].GoodsCount <= 0)
        {
            return;
        }
        uint typeId = (uint)(list[i].typeid);
        // The request targets the last instance of that type in the consumable bag, by its gmid
        // and grid.
        long gmid = bag.GetLastGmidByTypeid(typeId);
        int grid = bag.GetLastGridByTypeid(typeId);
        req.m_RoleID = FTPlayerLocal.roleInfo.m_RoleID;
        req.m_GMID = gmid;
        req.m_Grid = grid;
        req.m_PackID = 13;
        // The goods model sends the request; the reply arrives as a UseDrugBottle event handled by
        // UseItemReturn.
        goods_info.notifyfunction("RequestUseItem", req);
    }

    private ShortCutGoods getConsumable(int position)
    {
        if (Consumable.getinstance() == null)
        {
            return null;
        }
        // Returns the first entry whose Id equals the slot position, or null when none matches.
        List<ShortCutGoods> cons = Consumable.getinstance().consumable;
        for (int i = 0; i < cons.Count; i++)
        {
            ShortCutGoods temp = cons[i];
            if (temp != null)
            {
                if (temp.Id == position)
                {
                    return temp;
                }
            }
        }
        return null;
    }

    //药水使用后的回复消息
    void UseItemReturn(EventId eve, EventBase eveData)
    {
        UseDrugBottleEvent objEvent = eveData as UseDrugBottleEvent;
        // Finds the slot Id of the used item type. A position of 0 or below, including no match,
        // ends here without starting a cooldown.
        int pos = -1;
        List<ShortCutGoods> templist = Consumable.getinstance().consumable;
        for (int i = 0; i < templist.Count; i++)
        {
            ShortCutGoods temptypeid = templist[i];
            if (temptypeid == null)
            {
                continue;
            }
            if (temptypeid.typeid == objEvent.m_typeid)
            {
                pos = temptypeid.Id;
                break;
            }
        }
        if (pos <= 0)
        {
            return;
        }
        string path = "Camera/Panel/fight/topLeft/consumable/table/bottle_" + pos.ToString();
        GameObject obj = transform.Find(path).gameObject;
        CoolingTime cd = obj.GetComponent<CoolingTime>();
        // Starts the cooldown on the matching bottle button for the length the server sent.
        cd.StarCooling(objEvent.m_cd);
    }

    void ShowConsumable()
    {
        // The potion bar is refreshed only in battles other than gang fight, gang fight centre and
        // the death tower.
        if (BattleBase.singleton() == null
           || BattleBase.singleton().NowType == BATTLETYPE.BATTLE_GANGFIGHT
           || BattleBase.singleton().NowType == BATTLETYPE.BATTLE_GANGFIGHT_CENTER
           || BattleBase.singleton().NowType == BATTLETYPE.BATTLE_SIWANG_TOWER)
        {
            return;
        }
        DisplayBottle(true);
    }

    private void EquipDurability(int[] nums)
    {
        GameObject parent = transform.Find("Camera/Panel/majorCity/topRight/durable").gameObject;
        // With no warning positions the whole durability group is hidden.
        if (nums == null || nums.Length <= 0)
        {
            parent.SetActive(false);
            return;
        }
        parent.SetActive(true);
        // All nine slots are hidden first, then only the listed ones are shown.
        for (int i = 0; i < 9; i++)
        {
            GameObject hide_obj = transform.Find("Camera/Panel/majorCity/topRight/durable/place_" + (i + 1).ToString()).gameObject;
            if (hide_obj != null)
            {
                hide_obj.SetActive(false);
            }
        }
        for (int i = 0; i < nums.Length; i++)
        {
            // Positions are 0-based, so nums {0, 3} lights place_1 and place_4.
            GameObject temp_obj = transform.Find("Camera/Panel/majorCity/topRight/durable/place_" + (nums[i] + 1).ToString()).gameObject;
            if (temp_obj != null)
            {
                temp_obj.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Switches to the dungeon layout. It hides the hall, the task area and the left button table,
    /// and shows the bottom-right anchor, the fight top bar and the exit button, then applies
    /// per-battle-type changes.
    /// </summary>
    void FightState()
    {
        hall_obj.SetActive(false);
        transform.Find("Camera/Panel/majorCity/left/area").gameObject.SetActive(false);
        transform.Find("Camera/Panel/Anchor BottomRight").gameObject.SetActive(true);
        GameObject fb_right = transform.Find("Camera/Panel/fight/top/offset").gameObject;
        fb_right.SetActive(true);
        GameObject exitFb = transform.Find("Camera/Panel/fight/topRight/offset/exit_fb").gameObject;
        exitFb.SetActive(true);
        transform.Find("Camera/Panel/majorCity/leftAnchor/table").gameObject.SetActive(false);
        // The first-feel battle hides the exit button and the chat area.
        if (BattleBase.singleton() != null && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_FIRST_FEEL)
        {
            exitFb.SetActive(false);
            transform.Find("Camera/Anchor Bottom/other").gameObject.SetActive(false);
        }
        else if (BattleBase.singleton() != null && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_3V3)
        {
            GameObject rankobj = transform.Find("Camera/Panel/majorCity/top/offset/table/right_menu_4").gameObject;
            if (rankobj != null)
            {
                rankobj.SetActive(false);
            }
            // In 3V3 the bag button takes the exit button's place, and the minimap and head button
            // are disabled.
            HiddenExitButton(false);
            HiddenMiniMap(false);
            Transform titanRankState = transform.Find("Camera/Panel/Anchor TopRight/PK3V3 TopRight");
            if (titanRankState != null)
            {
                titanRankState.gameObject.SetActive(true);
            }
            Transform final = transform.Find("Camera/Panel/Anchor Top/PK3V3 Top");
            if (final != null)
            {
                final.gameObject.SetActive(true);
            }
            HiddelHeadEvent(false);
        }
        else if (BattleBase.singleton() != null && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_BOSSFIGHT)
        {
            Transform BossFBTimeTransform = transform.Find("Camera/Panel/Anchor Top/BossFB_Time");
            if (BossFBTimeTransform != null)
            {
                BossFBTimeTransform.gameObject.SetActive(true);
                BOSS_FB_Model model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_BossFB) as BOSS_FB_Model;
                if (model != null)
                {
                    // The boss model then pushes remaining time to setBossFBLabel.
                    model.RegisterViewObject("setBossFBLabel", gameObject);
                }
            }
        }
        else if (BattleBase.singleton() != null && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_JJC)
        {
            HiddenExitButton(false);
        }
        // In every battle layout only right_menu_4 stays active among the top menu buttons.
        GTUIImageButton[] btns = transform.Find("Camera/Panel/majorCity/top/offset/table").GetComponentsInChildren<GTUIImageButton>();
        foreach (GTUIImageButton btn in btns)
        {
            if (btn.name.Equals("right_menu_4") == false)
            {
                btn.gameObject.SetActive(false);
            }
        }
        if (BattleBase.singleton() != null && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_SIWANG_TOWER)
        {
            HiddenMajorCity(false);
        }
        showTeam = true;
    }

    private void HiddenExitButton(bool is_show)
    {
        GameObject exit_btn = transform.Find("Camera/Panel/fight/topRight/offset/exit_fb").gameObject;
        GameObject menu_btn = transform.Find("Camera/Panel/majorCity/top/offset/table/right_menu_4").gameObject;
        if (!is_show)
        {
            // Hiding moves the menu button to the exit button's world position before the exit
            // button is turned off.
            menu_btn.transform.position = exit_btn.transform.position;
            exit_btn.SetActive(false);
        }
        else
        {
            // Showing shifts the menu button 92 units left of wherever it currently is and
            // re-enables the exit button.
            menu_btn.transform.localPosition += Vector3.left * 92f;
            exit_btn.SetActive(true);
        }
    }

    private void ClickDisplayBottle(GameObject obj_btn)
    {
        // The arrow's z rotation tells the state. localEulerAngles gives 0 to 360, so only 0
        // counts as collapsed and slides out; any other angle slides back.
        float angle = obj_btn.transform.localEulerAngles.z;
        GameObject parent_btn = transform.Find("Camera/Panel/fight/topLeft/consumable").gameObject;
        TweenPosition tween_pos = parent_btn.GetComponent<TweenPosition>();
        if (tween_pos != null)
        {
            // Any running tween is replaced, so repeated clicks restart from a fixed start point
            // rather than the current position.
            Destroy(tween_pos);
        }
        tween_pos = parent_btn.AddComponent<TweenPosition>();
        if (angle <= 0)
        {
            PlayAudio(true);
            tween_pos.animationCurve = mTweenCurve;
            tween_pos.style = UITweener.Style.Once;
            tween_pos.method = UITweener.Method.EaseIn;
            tween_pos.from = new Vector3(0f, 0f, 0f);
            // Slides the bar 155 units right over 0.3 seconds, or back, using the shared curve.
            tween_pos.to = new Vector3(155f, 0f, 0f);
            tween_pos.duration = 0.3f;
            tween_pos.onFinished = BottlemoveEnd;
        }
        else
        {
            PlayAudio(false);
            tween_pos.animationCurve = mTweenCurve;
            tween_pos.style = UITweener.Style.Once;
            tween_pos.method = UITweener.Method.EaseIn;
            tween_pos.from = new Vector3(155f, 0f, 0f);
            tween_pos.to = new Vector3(0f, 0f, 0f);
            tween_pos.duration = 0.3f;
            tween_pos.onFinished = BottlemoveEnd;
        }
    }

    private void BottlemoveEnd(UITweener tween)
    {
        GameObject obj_btn = transform.Find("Camera/Panel/fight/topLeft/consumable/cons_btn").gameObject;
        float angle = obj_btn.transform.localEulerAngles.z;
        // Flips the arrow once the slide ends: 0 becomes 180 and 180 becomes 0, so the next click
        // goes the other way.
        angle = (angle >= 175f) ? 0 : 180;
        obj_btn.transform.localEulerAngles = new Vector3(0f, 0f, angle);
    }

    public void DisplayBottle(bool is_)
    {
        GameObject objbottle = transform.Find("Camera/Panel/fight/topLeft/consumable").gameObject;
        // The bar is hidden when asked, and always in 3V3.
        if (is_ == false
            || (BattleBase.singleton() != null && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_3V3))
        {
            objbottle.SetActive(false);
            return;
        }
        int filledSlotCount = 0;
        // Slots 1 to 6 are matched to consumable entries by Id; an entry whose type has no config
        // is skipped and keeps its old display.
        for (int i = 0; i < 6; i++)
        {
            int pos = i + 1;
            ShortCutGoods temp = getConsumable(pos);
            Transform tempbottle = transform.Find("Camera/Panel/fight/topLeft/consumable/table/bottle_" + pos.ToString());
            if (tempbottle == null)
            {
                continue;
            }
            GameObject objBtn = tempbottle.gameObject;
            UILabel limit = objBtn.transform.Find("limit").GetComponent<UILabel>();
            UITexture icon = objBtn.transform.Find("icon").GetComponent<UITexture>();

            if (temp != null)
            {
                uint objecttypeid = (uint)temp.typeid;
                Type_Object tempobjectType = Local_Type_Object.getInstance().GetObj(objecttypeid);
                if (tempobjectType == null)
                {
                    continue;
                }
                filledSlotCount++;
                Bag bagType = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);
                int count = bagType.getAllcountBytypeid(objecttypeid);
                if (icon == null)
                {
                    continue;
                }
                string iconname = "icon/" + tempobjectType.m_objecticon;
                // The icon loads asynchronously, so the count text shows before the texture;
                // setTexture greys the icon when the count is 0.
                StartCoroutine(setTexture(iconname, icon, count));
                limit.text = "x" + count.ToString();
            }
            else
            {
                // An empty slot drops its texture and count text.
                limit.text = string.Empty;
                icon.material = null;
                icon.mainTexture = null;
                icon.shader = Shader.Find("Unlit/Transparent Colored (SoftClip)");
            }
        }
        objbottle.SetActive(is_);
    }

    void CityState()
    {
        // City layout: hides the battle-only parts, re-shows the top menu buttons and the left
        // table, and enables the activity, yuebao and first-charge buttons only where their
        // systems are unlocked.
        Information_Source_Manager.GetInstance().IsExistInfomation();
        GameObject task = transform.Find("Camera/Panel/majorCity/left/area/top/Checkbox_task").gameObject;
        GameObject team = transform.Find("Camera/Panel/majorCity/left/area/top/Checkbox_team").gameObject;
        task.SetActive(false);
        team.SetActive(false);
        transform.Find("Camera/Panel/Anchor BottomRight").gameObject.SetActive(false);
        GTUIImageButton[] btns = transform.Find("Camera/Panel/majorCity/top/offset/table").GetComponentsInChildren<GTUIImageButton>();
        foreach (GTUIImageButton btn in btns)
        {
            btn.gameObject.SetActive(true);
            // MakePixelPerfect resets each button sprite to its native size, undoing any scale
            // left from a tween.
            btn.target.MakePixelPerfect();
        }

        GameObject objbottle = transform.Find("Camera/Panel/fight/topLeft/consumable").gameObject;
        objbottle.SetActive(false);
        transform.Find("Camera/Panel/majorCity/leftAnchor/table").gameObject.SetActive(true);

        if (Guide_Model.m_unLock != null)
        {
            UnLockSystem unLock_active = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_ACTIVITY);
            if (unLock_active != null)
            {
                if (unLock_active.is_open == true)
                {
                    GameObject obj_active = transform.Find("Camera/Panel/majorCity/leftAnchor/table/active_btn").gameObject;
                    obj_active.SetActive(true);
                }
            }
            UnLockSystem unLock_yuebao = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_YuXBao);
            if (unLock_yuebao != null)
            {
                if (unLock_yuebao.is_open == true)
                {
                    GameObject yuebao = transform.Find("Camera/Panel/majorCity/leftAnchor/table/yuebao_btn").gameObject;
                    yuebao.SetActive(true);
                }
            }
            UnLockSystem unLock_first = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_FRISTBAG);
            if (unLock_first != null)
            {
                if (unLock_first.is_open == true)
                {
                    GameObject first_charge = transform.Find("Camera/Panel/majorCity/leftAnchor/table/zfirst_charge_btn").gameObject;
                    first_charge.SetActive(true);
                }
            }
        }

        if (active_model != null)
        {
            // Refreshes the welfare button from the model's current online-time string instead of
            // waiting for the next timer event.
            DisplayWelfare(active_model.OnlineTimeStr);
        }

        UIGrid grid = transform.Find("Camera/Panel/majorCity/leftAnchor/table").GetComponent<UIGrid>();
        if (grid != null)
        { 
            // Asks the grid to re-lay out its buttons, because several were just shown or hidden.
            grid.repositionNow = true;
        }
    }

    void ForTestRank(Dictionary<string, PBMessage.GM_PvpRank> rankinfo)
    {
        Transform top = gameObject.transform.Find("Camera/Panel/Anchor Top");
        Transform stateTransform = top.transform.Find("fight_state");
        UILabel stateLabel = stateTransform.GetComponent<UILabel>();
        stateLabel.text = "";
        // Each entry adds a line of name and rank separated by five spaces. Each line starts with
        // a newline, so the label begins with an empty line.
        foreach (KeyValuePair<string, PBMessage.GM_PvpRank> single in rankinfo)
        {
            string middle = single.Value.name.ToString() + "     " + single.Value.rank.ToString();
            stateLabel.text = stateLabel.text + "\n" + middle;
        }
    }

    public void HiddenChat()
    {
        MainChat_Listen chat_listen = transform.Find("Camera/Anchor Bottom/other").GetComponent<MainChat_Listen>();
        if(chat_listen != null)
        {
            chat_listen.closeChat();
        }
    }

    public void HiddenMaxW()
    {
        // Collapses the hall only when it is active and fully opaque, so a menu already fading is
        // left alone.
        if (hall_obj.activeSelf)
        {
            UIPanel tempPanel = hall_obj.GetComponent<UIPanel>();
            float alpha = tempPanel.alpha;
            if (alpha >= 1)
            {
                right_menu_listen.HiddenDisplay(1f, 0, hall_obj,true);
                right_menu_listen.HiddenDisplay(1f, 0, hallView_obj, false);
            }
        }
    }

    void RoleLVUp()
    {
        is_showEffce = true;
        // Flags that the level-up effect is playing before loading it; destroyEnd clears the flag
        // when it is removed.
        StartCoroutine(loadEffect("levelup_wenzi/levelup_wenzi"));
    }

    void ReceiveCommitTaskResoult(uint result)
    {
        // Only result 0 plays the task completion effect.
        if(result == 0)
        {
            StartCoroutine(waitSec());
        }
    }

    IEnumerator waitSec()
    {
        // Waits 3 seconds only if the level-up effect is still flagged as showing.
        if (is_showEffce)
        {
            yield return new WaitForSeconds(3);
        }
        StartCoroutine(loadEffect("renwu_wenzi/renwu_wenzi"));
    }

    IEnumerator loadEffect(string name)
    {
        GameObject parent_obj = transform.Find("effectCamera/effectAnchor").gameObject;
        string path = "effect/SceneEff/effect/3d/" + name + ".prefab";
        GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
        // The load runs on the scene manager's coroutine host and is awaited, so the effect is set
        // up only after it exists.
        yield return FTSceneManager.GetManager().StartCoroutine(Helper.loadObject(path, holder, parent_obj));
        if (holder.obj == null)
        {
            yield break;
        }
        holder.obj.SetActive(true);
        holder.obj.transform.localPosition = new Vector3(0f, 180f, 0f);
        holder.obj.name = name;
        destroyEffect des = holder.obj.GetComponent<destroyEffect>();
        if (des == null)
        {
            des = holder.obj.AddComponent<destroyEffect>();
        }
        // destroyEffect calls destroyEnd back, which clears is_showEffce.
        des.destroyEnd = destroyEnd;
        // Moves the effect onto the UI_EFFECT layer so the effect camera renders it.
        LoopChild(holder.obj);
    }

    void destroyEnd()
    {
        is_showEffce = false;
    }

    void LoopChild(GameObject obj)
    {
        // GetComponentsInChildren includes the root transform, so the root's layer changes too.
        Transform[] childs = obj.transform.GetComponentsInChildren<Transform>();
        foreach (Transform single in childs)
        {
            single.gameObject.layer = LayerMask.NameToLayer("UI_EFFECT");
        }
    }

    void ClickExitFb()
    {
        PlayAudio(true);
        // When UIMain handles the return button, no confirmation dialog opens.
        bool is_retrun_btn = UIMain.getInstance().NotifyReturnBtnClick();
        if (!is_retrun_btn)
        {
            OpenExitFbDialog();
        }
    }

    void OpenExitFbDialog()
    {
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        string quit_label = Localization.Localize("main 0");
        //这个被迫修改如果仅仅是改表格，且现在只有铜矿是走这个流程
        if (FTGameScene.m_current_instance.attribute.firstRoomId == "TK-JB")
        {
            quit_label = Localization.Localize("main 1");
        }
        GTWindowManager.DialogBox(scene, quit_label, GTDialog.DialogStyle.OKCancel, IsExitFb);
    }

    void IsExitFb(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            // On OK, the "YA-PT" room also exits the death tower battle before falling through to
            // ReturnCity. The "TK-JB" room ends its battle and returns without ReturnCity.
            if (FTGameScene.m_current_instance.attribute.firstRoomId == "YA-PT")
            {
                (BattleBase.singleton() as TowerBattle).ExitDeathTower();
                dialog.gameObject.SetActive(false);
            }
            if (FTGameScene.m_current_instance.attribute.firstRoomId == "TK-JB")
            {
                (BattleBase.singleton() as GoldFBBattle).EndBattleFromRunAway();
                dialog.gameObject.SetActive(false);
                return;
            }
            FTCharacterManager.GetManager().ReturnCity(true);
        }
        else
        {
            //这里注册使得F4再翻书之后，如果点了动态规划副本的离开按钮，而没点ok则不会让地图等UI消失导致bug
            if (cancleReturnMainCity != null)
            {
                // Tells the listener the exit was cancelled, so UI hidden for leaving stays in
                // place.
                cancleReturnMainCity(null);
            }
        }
    }

    public void HiddelHeadEvent(bool is_)
    {
        GameObject player_btn = transform.Find("Camera/Panel/Anchor TopLeft/hero/Image Button (player)").gameObject;
        GTUIImageButton script_btn = player_btn.GetComponent<GTUIImageButton>();
        // Only disables the button's input; it stays visible.
        script_btn.isEnabled = is_;
    }

    public void HiddenTaskBorder(bool is_)
    {
        GameObject TaskBorder = transform.Find("Camera/Panel/majorCity/left").gameObject;
        TaskBorder.SetActive(is_);
    }

    public void HiddenChat(bool is_)
    {
        GameObject chat_obj = transform.Find("Camera/Anchor Bottom/other").gameObject;
        chat_obj.SetActive(is_);
    }

    public void HiddenTopMenu(bool is_)
    {
        GameObject topmenu = transform.Find("Camera/Panel/majorCity/top").gameObject;
        topmenu.SetActive(is_);
        GameObject light_fb = transform.Find("Camera/Panel/fight/topRight/offset/exit_fb").gameObject;
        // The exit button is turned on whatever value is passed.
        light_fb.SetActive(true);
    }

    public void HiddenMiniMap(bool is_)
    {
        GameObject map_obj = transform.Find("Camera/Panel/Anchor TopRight/map").gameObject;
        map_obj.SetActive(is_);
    }

    public void HiddenRecharge(bool is_)
    {
        GameObject rehcarge = transform.Find("Camera/Panel/Anchor TopLeft/recharge").gameObject;
        rehcarge.SetActive(is_);
    }

    public void HiddenMajorCity(bool is_)
    {
        // Hides or shows the left task area, the left anchor table and the top menu together.
        GameObject leftTable = transform.Find("Camera/Panel/majorCity/left").gameObject;
        leftTable.SetActive(is_);
        GameObject leftAthcor = transform.Find("Camera/Panel/majorCity/leftAnchor").gameObject;
        leftAthcor.SetActive(is_);
        GameObject right = transform.Find("Camera/Panel/majorCity/top").gameObject;
        right.SetActive(is_);
    }

    public void HiddenTitanGold(bool is_)
    {
        GameObject titanGold = transform.Find("Camera/Panel/Anchor TopLeft/hero/titanGold").gameObject;
        titanGold.SetActive(is_);
    }

    public void HiddenGold(bool is_)
    {
        GameObject gold = transform.Find("Camera/Panel/Anchor TopLeft/hero/gold").gameObject;
        gold.SetActive(is_);
    }

    public void HiddenGuidePointer(int point)
    {
        GameObject point_1 = transform.Find("Camera/Panel/Anchor BottomLeft/pointer_1").gameObject;
        GameObject point_2 = transform.Find("Camera/Panel/Anchor BottomRight/pointer_2").gameObject;
        GameObject point_3 = transform.Find("Camera/Panel/Anchor BottomRight/pointer_3").gameObject;
        // All three pointers are hidden first; 0, 1 and 2 then show one, and any other value
        // leaves all hidden.
        point_1.SetActive(false);
        point_2.SetActive(false);
        point_3.SetActive(false);
        if (point == 0)
        {
            point_1.SetActive(true);
        }
        else if (point == 1)
        {
            point_2.SetActive(true);
        }
        else if (point == 2)
        {
            point_3.SetActive(true);
        }
    }

    private GuideType GetGuideType(int type)
    {
        // Kinds 1, 4 and 8 point to an NPC, 2, 3, 5, 6 and 7 to a fight, 9 to a shop, and any
        // other kind falls back to an NPC.
        if (type == 1 || type == 4 || type == 8)
        {
            return GuideType.TaskNpc;
        }
        else if (type == 2 || type == 3 || type == 5 || type == 6 || type == 7)
        {
            return GuideType.TaskFight;
        }
        else if (type == 9)
        {
            return GuideType.TaskShop;
        }
        else
        {
            return GuideType.TaskNpc;
        }
    }

    public Vector3 GetNowExpPostion()
    {
        UISprite spt = transform.Find("Camera/Panel/Anchor Bottom/exp/SlicedSprite (exp center)").GetComponent<UISprite>();
        // The x offset grows with the bar's fill: at fillAmount 0.5 the point is 480.5 units right
        // of the sprite's local position.
        float width = 961 * spt.fillAmount;
        Vector3 postion = spt.transform.localPosition;
        postion += Vector3.right * width;
        return postion;
    }

    public IEnumerator setTexture(string texturename, UITexture texture, int num)
    {
        PakFileManager pFileManger = PakFileManager.getInstance();
        if (pFileManger == null)
        {
            yield return 0;
        }
        TextureHolder holder = new TextureHolder();
        // Waits for the pak lookup; the texture is assigned even if the holder came back empty.
        yield return StartCoroutine(pFileManger.getTextureFromPak(texturename, holder));
        texture.mainTexture = holder.m_Texture;

        // A count of 0 or below gets the grey icon shader, otherwise the normal transparent one.
        if (num <= 0)
        {
            texture.shader = Shader.Find("ZalveFen/__GTIcon_Gray");
        }
        else
        {
            texture.shader = Shader.Find("Unlit/Transparent Colored");
        }
    }

    private void HiddenGuidButton(bool is_show)
    {
        GameObject ptrTransform = transform.Find("Camera/Panel/Anchor TopLeft/hero/TaskGuide").gameObject;
        if (ptrTransform != null)
        {
            ptrTransform.SetActive(is_show);
        }
    }

    private void MenuChangeMaxEffect(SYSTEM_UNLOCK_LIST type, bool is_show)
    {
        // Only buttons the right menu knows are pulsed; others are ignored.
        GameObject btnobj = right_menu_listen.getOneButton(type);
        if (btnobj == null)
        {
            return;
        }
        // Starts a pulse from 1 to 1.3; the finish callback scales it back.
        BagTweenScale(new Vector3(1f, 1f, 1f), new Vector3(1.3f, 1.3f, 1f), btnobj, true);
    }

    private void BagTweenScale(Vector3 m_from, Vector3 m_to, GameObject obj, bool is_show)
    {
        obj.transform.localScale = m_from;
        TweenScale m_scale = obj.GetComponent<TweenScale>();
        if (m_scale != null)
        {
            Destroy(m_scale);
        }
        // Any earlier scale tween is replaced so pulses do not stack.
        m_scale = obj.AddComponent<TweenScale>();
        m_scale.method = UITweener.Method.BounceIn;
        m_scale.style = UITweener.Style.Once;
        m_scale.animationCurve = mTweenCurve;
        m_scale.from = m_from;
        m_scale.to = m_to;
        m_scale.duration = 0.2f;
        m_scale.eventReceiver = obj;
        // true chains to BagTweenFinish_2 for the return leg, and false chains to
        // BagTweeenFinish_1, which removes the tween.
        if (is_show)
        {
            m_scale.onFinished = BagTweenFinish_2;
        }
        else
        {
            m_scale.onFinished = BagTweeenFinish_1;
        }
    }

    private void BagTweeenFinish_1(UITweener tween)
    {
        if (tween.eventReceiver == null)
        {
            Helper.LogError("Main_Listen.cs tween.eventReceiver is null...");
            return;
        }
        TweenScale tempTween = tween.eventReceiver.GetComponent<TweenScale>();
        if (tempTween != null)
        {
            // Removes the finished tween component so the next pulse starts with a fresh one.
            Destroy(tempTween);
        }
    }

    private void BagTweenFinish_2(UITweener tween)
    {
        if (tween.eventReceiver == null)
        {
            Helper.LogError("Main_Listen.cs tween.eventReceiver is null...");
            return;
        }
        // Runs the return leg from 1.3 back to 1 with is_show false, which ends the chain.
        BagTweenScale(new Vector3(1.3f, 1.3f, 1f), new Vector3(1f, 1f, 1f), tween.eventReceiver, false);
    }

    IEnumerator loadUiConflict(string name)
    {
        GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(
            GTResourceManager.ResourcesLoadAsync(holder, "text/" + name, typeof(TextAsset)));
        if (holder.obj == null)
        {
            Helper.LogError("failed load text/" + name);
            yield break;
        }
        TextAsset asset = holder.obj as TextAsset;
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(asset.text);
        // Each child of the root element is one UI; its name attribute is the key, and its
        // children's name attributes form the list. Tag names are not checked, so <a name="X"><b
        // name="Y"/></a> stores X → [Y].
        foreach (XmlNode ui in doc.DocumentElement.ChildNodes)
        {
            XmlElement ui_ele = ui as XmlElement;
            string key = ui_ele.GetAttribute("name");
            List<string> str_list = new List<string>();
            foreach (XmlNode conflict in ui_ele.ChildNodes)
            {
                XmlElement conflict_ele = conflict as XmlElement;
                string str = conflict_ele.GetAttribute("name");
                str_list.Add(str);
            }
            // Stores the list for that key in the conflict manager.
            UiConflictManage.getInitialize().setUiConflictList(key, str_list);
        }
    }

    private void ShowCorMark()
    {
        EmailModel mailModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Email) as EmailModel;
        if (mailModel != null)
        {
            // Asks each source to refresh its red-mark count: mail, the four activity entries,
            // skills, achievements and activeness.
            mailModel.RequestShowNewEmail();
        }
        ActiveModel actModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Active) as ActiveModel;
        if (actModel != null)
        {
            //获取首充红包
            actModel.RequestReceiveNum(SYSTEM_UNLOCK_LIST.NPG_FRISTBAG);
            //获取领取
            actModel.RequestReceiveNum(SYSTEM_UNLOCK_LIST.NPG_LINGBAG);
            //获取月卡
            actModel.RequestReceiveNum(SYSTEM_UNLOCK_LIST.NPG_DAYCARD);
            //获取福利活动
            actModel.RequestReceiveNum(SYSTEM_UNLOCK_LIST.NPG_WELFAREACTIVITY);
        }
        //获取技能红点数量
        PlayerSkillManager.GetManager().NotifyMainSkillIconCount();
        AchievementManager.GetInstance().NotifyUpdateMainUiIconNum();
        ActivenessModel actionnessModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Activeness) as ActivenessModel;
        if (actionnessModel != null)
        {
            // Passes -1 to the activeness model's request.
            actionnessModel.RequestShowCorMark(-1);
        }
    }

    void RegisterTaskArrow()
    {
        Transform panel_transform = transform.Find("Camera/Panel");
        if (panel_transform == null)
        {
            return;
        }
        Transform task_arrows = panel_transform.Find("majorCity/left/area/arrows");
        Transform chat_arrows = panel_transform.Find("Anchor Bottom/other/chat_com/arrows");
        // The chat arrow is linked to the task arrow only when both exist and the chat arrow has
        // an Arrow component.
        if (task_arrows != null && chat_arrows != null)
        {
            Arrow chat_blick = chat_arrows.GetComponent<Arrow>();
            Arrow task_blick = task_arrows.GetComponent<Arrow>();
            if (chat_blick != null)
            {
                chat_blick.RegisterArrow(task_blick);
            }
        }
    }

    public static GameObject GetMainViewIcon(GTScene scene, int id)
    {
        if (scene == null)
        {
            return null;
        }
        // The id is appended to the top menu path relative to the scene, so id 4 finds
        // right_menu_4, the bag button.
        string path = id.ToString().Insert(0,
            "ui/Camera/Panel/majorCity/top/offset/table/right_menu_");
        Transform trans = scene.transform.Find(path);
        if (trans == null)
        {
            return null;
        }
        return trans.gameObject;
    }

    public static GameObject GetMainViewIcon(int id)
    {
        // Uses the current scene, so the result depends on which scene is active when called.
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        return GetMainViewIcon(scene, id);
    }

    //当收到玩家Hp改变时通知Effect发消息
    void PlayerHpEvent(EventId eve, EventBase eveData)
    {
        // Only HP changes of the local player are handled.
        if(eveData.ch != FTPlayerLocal.Instance() || eve != EventId.HpChange)
        {
            return;
        }
        int nowHP = FTPlayerLocal.roleInfo.m_hpnow;
        int fullHp = FTPlayerLocal.roleInfo.m_hpfull;
        // Full HP over current HP: at 900 full and 250 now the ratio is 3.6. At 0 HP the float
        // division gives infinity, which passes both checks below.
        float temp = (float)fullHp / nowHP;
        // A ratio above 3 means HP is under a third of full, so the low-HP effect event is sent
        // with its fixed placement.
        if(temp > 3)
        {
            Transform effect = gameObject.transform.Find("Camera/Panel/fight/topLeft/consumable/Effect_LowHp");
            if(effect != null)
            {
                EntranceEffectEvent model = new EntranceEffectEvent(eveData, effect, new Vector3(94f, -258f, 16f));
                ClientEvent.singleton().sendEvent(EventId.HpHintEffect, model);
            }
        }
        // A ratio above 1.6, HP below 62.5 percent, shows the medicine guide arrow while that
        // guide is pending.
        if (temp > 1.6 && is_consumable_guide == true)
        {
            consumable_task_obj.SetActive(true);
        }
    }

    //展示福利界面还有时间
    private void DisplayWelfare(string str)
    {
        if (welfare_btn == null)
        {
            return;
        }
        // The string's length picks the display: length 1 shows "can receive" and the welfare
        // effect, and length 2 hides the button and re-lays out the table. Any other value,
        // including null, is shown as the label text.
        if (str != null && str.Length == 1)
        {
            welfare_btn.SetActive(true);
            NewGuidanceManage.GetInterface().notifyDisplayEffect(SYSTEM_UNLOCK_LIST.NPG_LINGBAG, true);
            welfare_label.text = Localization.Localize("can receive");
        }
        else if (str != null && str.Length == 2)
        {
            welfare_btn.SetActive(false);
            UIGrid grid = transform.Find("Camera/Panel/majorCity/leftAnchor/table").GetComponent<UIGrid>();
            grid.repositionNow = true;
        }
        else
        {
            welfare_btn.SetActive(true);
            welfare_label.text = str;
        }
    }

    private void setConsumable(bool is_show)
    {
        // The bar is shown or hidden only in battles other than gang fight, gang fight centre and
        // the death tower; in the city nothing changes.
        if (BattleBase.singleton() == null
           || BattleBase.singleton().NowType == BATTLETYPE.BATTLE_GANGFIGHT
           || BattleBase.singleton().NowType == BATTLETYPE.BATTLE_GANGFIGHT_CENTER
           || BattleBase.singleton().NowType == BATTLETYPE.BATTLE_SIWANG_TOWER)
        {
            return;
        }
        if (BattleBase.singleton() != null)
        {
            GameObject consumable = transform.Find("Camera/Panel/fight/topLeft/consumable").gameObject;
            consumable.SetActive(is_show);
        }
    }

    private void setBossFBLabel(GM_NotifyBattleEndTime data)
    {
        Transform BossTimeTransform = transform.Find("Camera/Panel/Anchor Top/BossFB_Time/TimeLabel");
        if (BossTimeTransform != null)
        {
            string timetext = string.Empty;
            // Under a minute the time is shown with the red tag, otherwise green, after converting
            // seconds with SecondToTime.
            if (data.timelast <= 59)
            {
                timetext = "[FF0000]" + MathOperation.SecondToTime(data.timelast).ToString();
            }
            else
            {
                timetext = "[00FF00]" + MathOperation.SecondToTime(data.timelast).ToString();
            }

            BossTimeTransform.GetComponent<UILabel>().text = timetext;
        }
    }

    private void RequestNotice()
    {
        // A fresh character, level 1 with at most 1 experience, gets OpenNoticeNum set to 1 and
        // the sign-in surprise instead of the notice.
        if (FTPlayerLocal.roleInfo.m_Level == 1 && FTPlayerLocal.roleInfo.m_exp <= 1)
        {
            SystemSetting.GetInstance().OpenNoticeNum = 1;
            ActiveModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Active) as ActiveModel;
            if (model != null)
            {
                model.OpenSignSurpriseBNeed();
            }
            return;
        }
        // Otherwise the notice opens only while OpenNoticeNum is 0 or below.
        if (SystemSetting.GetInstance().OpenNoticeNum <= 0)
        {
            SystemSet_Model modelset = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_SystemSet) as SystemSet_Model;
            if (modelset != null)
            {
                modelset.OpenNotice();
            }
        }
    }
}
