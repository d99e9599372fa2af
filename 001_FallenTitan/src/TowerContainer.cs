/*
 * Client side of the tower challenge feature, split between a network model and the window that
 * displays it. Tower_Model registers handlers for six server messages on the logic client and
 * sends tower-info, challenge and relive requests. It passes each decoded reply to views through
 * updateView, keyed by a string. UI_Tower receives its tower type through ShowTower before its
 * window builds the labels, then registers with the model, requests the tower info and shows the
 * replies. The shared counter sendPackNum rises with each challenge or info request and falls with
 * each received message; UI_Tower refuses a new challenge while it is above zero.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ZalveFen;
using PBMessage;
using FallenTitan;

/// <summary>
/// Model that owns the tower network traffic and opens the three tower windows; replies reach views
/// only through updateView keys.
/// </summary>
public class Tower_Model : BaseModel
{
    //发包计数器（用来处理弱网下翻包）
    public int sendPackNum;
    //胜利界面数据
    TowerWin win_data;

    public Tower_Model()
        : base(Model_Type.Model_Tower)
    { }

    /// <summary>
    /// The same array is passed to both RegisterMessageHandler and UnRegisterMessageHandler, so the
    /// set of handled commands is defined once. Each entry here has a matching case in
    /// OnRecvMessage.
    /// </summary>
    private static int[] COMMANDS = {
        (int)GameMessage.GM_RETURN_PLAYERTOWER,
        (int)GameMessage.GM_RETURN_CHALLENGE_TOWER,
        (int)GameMessage.GM_NOTIFY_FLOOR_REWARD,
        (int)GameMessage.GM_NOTIFY_BATTLEENDTIME,
        (int)GameMessage.GM_NOTIFY_TOWER_RELIVE,
        (int)GameMessage.GM_RETURN_TOWER_RELIVE
    };

    //////////////////////////////////////////////////////////////

    void Start()
    {
        base.Start();
        ModelID = Model_Type.Model_Tower;
        // Handlers are registered only if the logic client exists at this point; nothing here
        // retries later.
        InitNetWorkCommand();
        // The doom-tower unlock button opens the death tower window.
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_DOOMTOWER, OpenDeathWindow);
    }

    /// <summary>
    /// Despair and confuse load the "ui/scene_tower/ui" prefab, while death loads
    /// "ui/scene_tower/tower"; the callback gets the created window.
    /// </summary>
    public void OpenDespairWindow()
    {
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene,
        "ui/scene_tower/ui",
        GTWindow.WindowLayer.SubWindow,
        typeof(FTWindowFb),
        ShowDespair);
    }

    void ShowDespair(GTWindow ui)
    {
        ShowTower(TowerType.despair, ui);
    }

    public void OpenConfuseWindow()
    {
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene,
        "ui/scene_tower/ui",
        GTWindow.WindowLayer.SubWindow,
        typeof(FTWindowFb),
        ShowConfuse);
    }

    void ShowConfuse(GTWindow ui)
    {
        ShowTower(TowerType.confused, ui);
    }

    public void OpenDeathWindow()
    {
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene,
        "ui/scene_tower/tower",
        GTWindow.WindowLayer.SubWindow,
        typeof(FTWindowFb),
        ShowDeath);
    }

    void ShowDeath(GTWindow ui)
    {
        ShowTower(TowerType.death, ui);
    }

    /// <summary>
    /// Expects a UI_Tower on the window root; Init only stores the type, which UI_Tower reads later
    /// in LoadUI.
    /// </summary>
    void ShowTower(TowerType type, GTWindow ui)
    {
        UI_Tower tower = ui.transform.GetComponent<UI_Tower>();
        tower.Init(type);
    }

    void InitNetWorkCommand()
    {
        FTGameClient cli = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (null != cli)
        {
            cli.RegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    /// <summary>
    /// Unregisters with the same array and delegate used in InitNetWorkCommand.
    /// </summary>
    void OnDestroy()
    {
        FTGameClient cli = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (null != cli)
        {
            cli.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }

    /// <summary>
    /// Private and reached by name, through notifyfunction("RequestTowerInfor", ...) in UI_Tower.
    /// The counter rises only when a client exists and the packet is actually sent.
    /// </summary>
    void RequestTowerInfor(TowerType towerType)
    {
        FTGameClient cli = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (null != cli)
        {
            sendPackNum++;
            PBMessage.GM_requestTowerinfo pBuf = new PBMessage.GM_requestTowerinfo();
            pBuf.type = (uint)towerType;
            cli.SendProtoBuf<PBMessage.GM_requestTowerinfo>((int)GameMessage.GM_REQUEST_PLAYERTOWER, pBuf);
        }
    }

    // 发送挑战爬塔请求 uint towertype
    public void RequestTowerChallenge(uint tower, bool useMoney)
    {
        // useMoney is false on a normal click and true after the player accepts the cost dialog in
        // UI_Tower.Click_OK.
        FTGameClient cli = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (null != cli)
        {
            sendPackNum++;
            PBMessage.GM_requestTowerChallenge pBuf = new PBMessage.GM_requestTowerChallenge();
            pBuf.type = tower;
            pBuf.usemoney = useMoney;
			cli.SendProtoBuf<PBMessage.GM_requestTowerChallenge>((int)GameMessage.GM_REQUEST_CHALLENGE_TOWER, pBuf);
        }
    }

    void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        // Decrements before dispatch for every command, whether or not a case below handles it.
        sendPackNum--;

        GameMessage msg = (GameMessage)packet.command;
        switch (msg)
        {
            case GameMessage.GM_RETURN_PLAYERTOWER:
                {
                    ProcessTowerRecv(packet);
                }
                break;
            case GameMessage.GM_RETURN_CHALLENGE_TOWER:
                {
                    ProcessTowerChanllengeRecv(packet);
                }
                break;
            case GameMessage.GM_NOTIFY_FLOOR_REWARD:
                FloorNetWin(packet);
                break;
            case GameMessage.GM_NOTIFY_BATTLEENDTIME:
                FightGameTime(packet);
                break;
            case GameMessage.GM_NOTIFY_TOWER_RELIVE:
                notifyRelivePay(packet);
                break;
            case GameMessage.GM_RETURN_TOWER_RELIVE:
                reliveReturn(packet);
                break;
        }
    }

    void ProcessTowerRecv(GTNetPacket packet)
    {
        PBMessage.GM_towerinfo pData = FTGameClient.DeserializeProtoBuf<PBMessage.GM_towerinfo>(packet);
        if (null != pData)
        {
            // The manager itself is passed on, not pData, so each window picks its own tower type
            // in updateView_1. If deserialization fails, no view is updated.
            TowerManager.GetInstance().AddInfor(pData);
            updateView("updateView_1", TowerManager.GetInstance());
        }
    }

    void ProcessTowerChanllengeRecv(GTNetPacket packet)
    {
        PBMessage.GM_TowerResult pData = FTGameClient.DeserializeProtoBuf<PBMessage.GM_TowerResult>(packet);
        if (null != pData)
        {
            // Result codes are interpreted in UI_Tower.updateView_2.
            updateView("updateView_2", pData);
        }
    }

    /// <summary>
    /// //层数奖励领取
    /// </summary>
    /// <param name="packet"></param>
    void FloorNetWin(GTNetPacket packet)
    {
        PBMessage.GM_TowerFloorReward pData = FTGameClient.DeserializeProtoBuf<PBMessage.GM_TowerFloorReward>(packet);
        Helper.LogError("PBMessage.GM_TowerFloorReward");
        if (null != pData)
        {
            // Copies the reward fields into a fresh TowerWin and sends it under "winOpenwindow", a
            // key that UI_Tower does not register.
            win_data = new TowerWin();
            win_data.m_ballnum = pData.ballnum;
            win_data.m_balltypeid = pData.balltypeid;
            win_data.m_buffobjtypeid = pData.buffobjtypeid;
            win_data.m_expget = pData.expget;
            win_data.m_goldget = pData.goldget;
			
            updateView("winOpenwindow", win_data);
        }
    }

    /// <summary>
    /// //游戏时间
    /// </summary>
    /// <param name="packet"></param>
    void FightGameTime(GTNetPacket packet)
    {
        // Unlike the handlers above, there is no null check here, so the view gets whatever the
        // deserializer returns.
        PBMessage.GM_NotifyBattleEndTime pData = FTGameClient.DeserializeProtoBuf<PBMessage.GM_NotifyBattleEndTime>(packet);
        updateView("TowerServerTime", pData);
    }

    void notifyRelivePay(GTNetPacket packet)
    {
        PBMessage.GM_NotifyReliveFee pData = FTGameClient.DeserializeProtoBuf<PBMessage.GM_NotifyReliveFee>(packet);
        updateView("getRelivePay", pData);
    }

    /// <summary>
    /// Sends a request with an empty body. Unlike the other two request methods it does not
    /// increment sendPackNum, although the reply still decrements it.
    /// </summary>
    void reliveRequest()
    {
        FTGameClient cli = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (null != cli)
        {
            cli.SendMessageEmpty((int)GameMessage.GM_REQUEST_TOWER_RELIVE);
        }
    }

    void reliveReturn(GTNetPacket packet)
    {
        PBMessage.GM_TowerRelive pData = FTGameClient.DeserializeProtoBuf<PBMessage.GM_TowerRelive>(packet);
        updateView("towerRelieveResult", pData);
    }
}

/// <summary>
/// Tower window component: builds the rule and material labels, shows the challenge history and
/// remaining attempts, and sends challenges while blocking repeated clicks.
/// </summary>
public class UI_Tower : MonoBehaviour
{
    private Tower_Model model;
    private Transform anchorTrans;
    /// <summary>
    /// Stays towernone if Init is never called; Start then falls back to death.
    /// </summary>
    private TowerType towerType = TowerType.towernone;
    /// <summary>
    /// Remaining attempts, taken from TowerCommonData.lastTime. ClickChallenge refuses below 1, and
    /// result code 1 sets it to 0.
    /// </summary>
    private uint challengeNum;
    /// <summary>
    /// Static, so it is filled by the first Compare call and kept for all later calls and
    /// instances, whatever type they pass.
    /// </summary>
    static private string compareTowerName = null;
    /// <summary>
    /// Upper bound on ranking rows drawn in updateRankInfo.
    /// </summary>
    private int showNum = 30;
    private uint materialCount;
    private string materialName;
    private uint materialTypeId;
    private string towerName;
    private string unlockLevel;
    private string sheetStr;

    /// <summary>
    /// Set while the ranking panel is loading or open, so repeated clicks do not load it twice. It
    /// is cleared on close or on a null rank reply.
    /// </summary>
    private bool rquestRanking;
    private bool hasGuide;
    /// <summary>
    /// Set only in the death case of LoadUI; other tower types keep the enum default.
    /// </summary>
    private NewGuidelines guideIndex;
    private Transform ranking;
    UIEventListener listenChallenge;

    void Start()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        sheetStr = Localization.Localize("sheet");
        if (towerType == TowerType.towernone)
        {
            towerType = TowerType.death;
        }
        Camera bgCamera = transform.Find("tower_bg/Camera").GetComponent<Camera>();
        Camera effCamera = transform.Find("tower_bg/effectCamera").GetComponent<Camera>();
        Camera uiCamera = transform.Find("ui/Camera").GetComponent<Camera>();
        // Background 201, effects 202, UI 203, so the UI draws over effects and effects over the
        // background. The UI camera copies the background's orthographic size so both layers match
        // in scale.
        bgCamera.depth = 201;
        effCamera.depth = 202;
        uiCamera.depth = 203;
        uiCamera.orthographicSize = bgCamera.orthographicSize;
        LoadUI();        
    }

    void OnDestroy()
    {
        // Clears TowerManager data and resets the counter, so a reopened window is not blocked by
        // replies that never came.
        TowerManager.GetInstance().ClearCache();
        if (null != model)
        {
            model.sendPackNum = 0;
        }
    }

    public void Init(TowerType towerType)
    {
        this.towerType = towerType;
    }

    void LoadUI()
    {
        string rule1 = Localization.Localize("tower challenge rule 1");
        string rule2 = Localization.Localize("tower challenge rule 2");
        string rule3 = Localization.Localize("tower challenge rule 3");
        string rule4 = Localization.Localize("tower challenge rule 4");
        string rule5 = Localization.Localize("tower challenge rule 5");
        string rule6 = Localization.Localize("tower challenge rule 6");

        // Only the death tower sets unlockLevel and formats rule1 and rule3. For the other types
        // those rules are shown as localized, without string.Format, and unlockLevel stays null
        // for result code 5.
        switch (towerType)
        {
            case TowerType.despair:
                towerName = Localization.Localize("tower 1");
                materialTypeId = 1306530060;
                break;
            case TowerType.confused:
                towerName = Localization.Localize("tower 2");
                materialTypeId = 1306530059;
                break;
            case TowerType.death:
                towerName = Localization.Localize("tower 3");
                materialTypeId = 1306530034;
                unlockLevel = "50";
                rule1 = string.Format(rule1, unlockLevel);
                rule3 = string.Format(rule3, "3");
                guideIndex = NewGuidelines.NG_DeadTower;
                break;
        }

        // If the material object is not found, materialName stays unset and rule2 is shown
        // unformatted.
        Type_Object materialInfor = Local_Type_Object.getInstance().GetObj(materialTypeId);
        if (materialInfor != null)
        {
            materialName = materialInfor.m_name;
            rule2 = string.Format(rule2, materialName);
        }

        anchorTrans = transform.Find("ui/Camera/Panel/Anchor_body");
        UILabel bkCountUILabel = anchorTrans.Find("bk/Panel/Label").GetComponent<UILabel>();
        materialCount = PlayerBagManager.getInstance().GetCountByIdAndBagType(materialTypeId, BagType.BT_Consumable);
        // Puts the count in front of the localized "sheet" text; a count of 12 puts "12" at index
        // 0.
        bkCountUILabel.text = sheetStr.Insert(0, materialCount.ToString());

        Transform rulePanelTrans = anchorTrans.Find("rule_panel/Panel");
        UILabel ruleUILabel = rulePanelTrans.Find("rule_text").GetComponent<UILabel>();
        ruleUILabel.text = string.Join("\n", new string[]{
			rule1,
			rule2,
			rule3,
			rule4,
			rule5,
			rule6
		});

		UILabel bottomRightLabel = anchorTrans.Find("bottomRight/Label2").GetComponent<UILabel>();
		bottomRightLabel.text = Localization.Localize("reset time");

        hasGuide = Guide_Model.GetHasGuide(guideIndex);
        if (hasGuide)
        {
            ShowGuide(hasGuide);
        }

        // The info request goes out here, before the challenge button is hooked up below.
        LoadUIFinish();

        listenChallenge = anchorTrans.Find("bottomRight/Button").GetComponent<UIEventListener>();
        // Attached with +=; ClickChallenge detaches it and RestoreClickChallenge re-attaches it,
        // which keeps one handler at a time.
        listenChallenge.onClick += ClickChallenge;
    }

    void LoadUIFinish()
    {
        if (null == model)
        {
            // Looks up the model lazily. If it is missing, nothing is registered and no info is
            // requested.
            model = (Tower_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Tower);
            if (null == model)
            {
                return;
            }
        }
        // Discards counts left over from earlier windows, so stale replies cannot block the first
        // challenge.
        model.sendPackNum = 0;
        // These are the same strings the model passes to updateView, and the same names as the
        // handler methods below.
        model.RegisterViewObject("updateView_1", gameObject);
        model.RegisterViewObject("updateView_2", gameObject);

        RestoreWindow();
    }

    void RequestTowerInfo()
    {
        if (null != model)
        {
            // The "send" wait indicator is stopped in ShowData or CloseWindow.
            Wait.showLoad("send");
            model.notifyfunction("RequestTowerInfor", towerType);
        }
    }

    void ClickChallenge(GameObject go)
    {
        // The guide is dismissed and reported finished on the first click, even if the checks
        // below then reject the challenge.
        if (hasGuide)
        {
            hasGuide = false;
            ShowGuide(false);
            NewGuidanceManage.GetInterface().nofityFinishGuide(guideIndex);
        }

        // A request is still unanswered, so the click is ignored.
        if (model.sendPackNum > 0)
        {
            return;
        }
        if (challengeNum < 1)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("tower 6"));
            return;
        }

        if (null != listenChallenge)
        {
            // Detaching the handler stops double sends; updateView_2 re-attaches it one second
            // after a non-null result.
            listenChallenge.onClick -= ClickChallenge;
            Helper.Log("click challenge");
        }

        model.RequestTowerChallenge((uint)towerType, false);
    }

    void ClickRanking(GameObject go)
    {
        // The sound plays on every click, but the panel loads only while no ranking is open or
        // loading.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        if (!rquestRanking)
        {
            rquestRanking = true;
            StartCoroutine(LoadRankingUI());
        }
    }


    /// <summary>
    /// Loads the ranking prefab asynchronously, parents it under the body anchor 100 units along
    /// negative z, then requests rank data. Its close button's onClick is replaced by assignment,
    /// not added.
    /// </summary>
    IEnumerator LoadRankingUI()
    {
        GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();
        yield return StartCoroutine(GTResourceManager.ResourcesLoadAsync(holder, "ui/scene_tower/ranking.prefab", typeof(GameObject)));
        GameObject rankingObj = Instantiate(holder.obj) as GameObject;
        rankingObj.name = "ranking";
        ranking = rankingObj.transform;

        ranking.parent = anchorTrans;
        ranking.localPosition = Vector3.back * 100;
        ranking.localEulerAngles = Vector3.zero;
        ranking.localScale = Vector3.one;
        ranking.gameObject.SetActive(true);
        RefreshRankingUI();
        UIEventListener listenr = ranking.Find("bk/Button").GetComponent<UIEventListener>();
        if (null != listenr)
        {
            listenr.onClick = CloseRankingWindow;
        }
    }

    void RefreshRankingUI()
    {
        BaseModel rankModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Rank);
        rankModel.RegisterViewObject("updateRankInfo", gameObject);
        Wait.showLoad("sendRank");
        // The rank model's reply comes back through the "updateRankInfo" key registered just
        // above.
        rankModel.notifyfunction("SendRequestRankInfo", 4);
    }

    void updateRankInfo(GM_RankListReturn rankInfo)
    {
        Wait.stopWait("sendRank");
        if (null == rankInfo)
        {
            // A null reply clears the flag so the next click can retry; the already created panel
            // is not removed here.
            rquestRanking = false;
            return;
        }

        List<GM_RankInfo> rankList = rankInfo.m_RankInfo;
        GM_RankInfo selfInfo = rankInfo.m_SelfInfo;
        Transform centerTrans = ranking.Find("center/Panel");
        Transform itemTrans = centerTrans.Find("grid/item");
        if (null != rankList && rankList.Count > 0)
        {
            int index = 0;
            foreach (GM_RankInfo info in rankList)
            {
                // Entries with a value of zero or less are skipped and use no row, so later rows
                // move up.
                if (info.m_value <= 0)
                {
                    continue;
                }

                Transform itemNewTrans = MathOperation.Clone(itemTrans, itemTrans.parent).transform;
                // Each row is a clone of the template, shifted 58 units down per shown row; the
                // third row (index 2) sits 116 units below it.
                if (index > 0)
                    itemNewTrans.localPosition -= 58 * index * Vector3.up;

                FTFunctionClass.ChangeLabeText(itemNewTrans, "Label1", info.m_place.ToString());
                FTFunctionClass.ChangeLabeText(itemNewTrans, "Label2", info.m_roleName);
                // Builds the key "professional <n>"; profession 3 gives "professional 3".
                FTFunctionClass.ChangeLabeText(itemNewTrans, "Label3", Localization.Localize(string.Join(" ", new string[]{"professional",
				info.m_Profession.ToString()})));
                FTFunctionClass.ChangeLabeText(itemNewTrans, "Label4", info.m_value.ToString());
				
                ++index;
                // Stops after showNum rows have been drawn, not after showNum entries have been
                // read.
                if (index == showNum)
                {//显示前30名
                    break;
                }
            }
        }

        centerTrans.gameObject.SetActive(true);
        UILabel selfLabel = ranking.Find("bottom/Label").GetComponent<UILabel>();
        if (null != selfLabel)
        {
            selfLabel.text = string.Format(Localization.Localize("my ranking in the tower"), selfInfo.m_place, selfInfo.m_value);
        }
    }

    void CloseRankingWindow(GameObject obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        if (null != ranking)
        {
            Destroy(ranking.gameObject);
        }
        rquestRanking = false;
        Wait.stopWait("sendRank");
    }

    void ShowData(TowerCommonData commonData)
    {
        Wait.stopWait("send");
        Transform downPanelTrans = anchorTrans.Find("down_panel");
        UILabel textLabel = downPanelTrans.Find("Label").GetComponent<UILabel>();
        textLabel.text = string.Empty;
        // Records are read from the last list entry to the first. Each adds a date line, then a
        // success ("tower 4") or failure ("tower 5") line.
        if (commonData.recordList.Count > 0)
        {
            int count = commonData.recordList.Count;
            for (int i = count - 1; i >= 0; i--)
            {
                TowerRecord record = commonData.recordList[i];
                string str = string.Join(string.Empty, new string[]{
				record.challengeDate.ToString(),
				"\n"
			});
				string floorStr = string.Join(string.Empty, new string[]{
				towerName,
				"NO.",
				record.floor.ToString()
			});

                if (record.result)
                {
                    string suceStr = Localization.Localize("tower 4");
                    // Inserts the tower name plus "NO." and the floor at character 4 of the
                    // localized text; floor 7 gives towerName + "NO.7". Insert throws if the text
                    // is shorter than 4 characters.
                    suceStr = suceStr.Insert(4, floorStr);
                    str = string.Join(string.Empty, new string[]{
					str,
					suceStr,
					"\n"
				});
                }
                else
                {
                    string lossStr = Localization.Localize("tower 5");
                    lossStr = lossStr.Insert(4, floorStr);
                    str = string.Join(string.Empty, new string[]{
					str,
					lossStr,
					"\n"
				});
                }

                textLabel.text = string.Join(string.Empty, new string[]{
					textLabel.text,
					str
				});
            }
        }

        Transform bottomRightTrans = anchorTrans.Find("bottomRight");
        UILabel tipMsgLabel = bottomRightTrans.Find("Label1").GetComponent<UILabel>();
        // Stored so ClickChallenge can check it before sending.
        challengeNum = commonData.lastTime;

		tipMsgLabel.text = string.Format(Localization.Localize("tower 0"), challengeNum);
    }

    void updateView_1(TowerManager obj)
    {
        // Takes the entry for this window's own tower type from the shared manager; if there is
        // none, nothing is shown.
        TowerCommonData commonData = obj.GetInforByType(towerType);
        if (null != commonData)
        {
            ShowData(commonData);
        }
    }

    void updateView_2(PBMessage.GM_TowerResult pdata)
    {
        // A null result returns before the Invoke below, so the challenge button stays detached.
        if (null == pdata)
        {
            return;
        }

        switch (pdata.result)
        {
            case 0:
                break;
            case 1:
                challengeNum = 0;
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("tower 6"));
                break;
            // Shows the first 7 characters of "tower 7"; Substring throws if that text is shorter.
            case 2:
				string noticeOne = Localization.Localize("tower 7");
				noticeOne = noticeOne.Substring(0, 7);
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, noticeOne);
                break;
            // Highlights the cost with an NGUI colour tag in an OK/Cancel dialog; OK resends the
            // challenge with useMoney set to true.
            case 3:
                GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
				string str = string.Join(string.Empty, new string[]{
					"[FFEB04]",
					pdata.cost.ToString(),
					"[-]"
				});
				str = string.Format(Localization.Localize("tower 7"), str);
                GTWindowManager.DialogBox(scene, str, GTDialog.DialogStyle.OKCancel, Click_OK);
                break;
            case 4:
				string noticeTwo = Localization.Localize("gold not enough");
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, noticeTwo);
                break;
            // unlockLevel is only set for the death tower.
            case 5:
				string noticeThree = string.Format(Localization.Localize("unlock tower condition"), unlockLevel, towerName);
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, noticeThree);
                break;
            case 6:
				string noticeFour = Localization.Localize("get_free_tired 3");
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, noticeFour);
                break;
            default:
                break;
        }
        // Re-attaches the click handler by method name after one second, for every non-null result
        // code.
        Invoke("RestoreClickChallenge", 1f);
    }

    /// <summary>
    /// Reached by name through Invoke in updateView_2, so renaming it breaks that call.
    /// </summary>
    void RestoreClickChallenge()
    {
        if (null != listenChallenge)
        {
            listenChallenge.onClick += ClickChallenge;
        }
    }

    void Click_OK(GTDialog dialog, GTDialog.Action action)
    {
        // Cancel does nothing more, since the button is already restored by the pending Invoke.
        if (action == GTDialog.Action.OK)
        {
            model.RequestTowerChallenge((uint)towerType, true);
        }
    }

    void RestoreWindow()
    {
        RequestTowerInfo();
    }

    /// <summary>
    /// Builds the key "tower " + (type + 1), so a type whose int value is 2 gives "tower 3". The
    /// comparison then uses the cached name, not the type passed in this call.
    /// </summary>
    public static bool Compare(TowerType type, string tower)
    {
        if (string.IsNullOrEmpty(compareTowerName))
        {
			compareTowerName = Localization.Localize(string.Join(string.Empty, new string[]{
				"tower ",
				((int)type + 1).ToString()
			}));
        }

        if (compareTowerName == tower)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Stops the wait indicator and resets the counter before closing, then sends the player back
    /// to the entrance.
    /// </summary>
    void CloseWindow(GameObject go)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        Wait.stopWait("send");
        model.sendPackNum = 0;
        GTWindowManager.closeWindow(gameObject);
        FTPlayerLocal.Instance().backToEntrance();
    }

    void ShowGuide(bool show)
    {
        // The label text is set only when showing; hiding only deactivates the object.
        Transform guideTrnasform = anchorTrans.Find("bottomRight/SystemGuide/1");
        if (show)
        {
            guideTrnasform.Find("Label").GetComponent<UILabel>().text = Localization.Localize("start challenge");
        }
        guideTrnasform.gameObject.SetActive(show);
    }
}
