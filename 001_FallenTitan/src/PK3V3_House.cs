/*
 * Runs the waiting-room window for a three-versus-three match. It builds a grid of player cards,
 * two team columns by three rows, from house data. It then keeps the grid, the room labels and the
 * start, withdraw and wait controls in step as the PK3V3 model hands over joins, leaves, leader
 * changes, countdowns and start results. InstanceHouseInfo or BattleInstanceHouseInfo must run
 * first, because their Init call looks up the UI transforms, registers this object with the model
 * under names matching its handler methods and resets the grid. _PlayerInfo holds the player data,
 * and PosInfo records which role ID owns each card slot, with 0 marking a free slot.
 */
using UnityEngine;
using System.Collections.Generic;

public class PK3V3_House : MonoBehaviour {
    private PK3V3_Model _PK3V3_Model;
    private Transform _Panel; //父物体
    private Transform _Item; //模板
    private Transform _StartButton; //开始按钮
    private Transform _TipLable_Wait; //等待时的提示
    private Transform _CLButton; //撤离按钮

    private Transform _StartTime; //开始时间

    /// <summary>
    /// Replaced by reference with the list from the house message, so JoinHouse and LeaveHouse add
    /// to and remove from that same list object.
    /// </summary>
    private List<PBMessage.GM_SinglePlayer> _PlayerInfo; //所有玩家信息
    /// <summary>
    /// Indexed as [teamtype, row] and sized Col by Row in Init; each cell holds the role ID shown
    /// in that card slot, or 0 when the slot is free.
    /// </summary>
    private uint[,] PosInfo;
    private int Col; //列数
    private int Row; //每列行数
    /// <summary>
    /// Init sets this to -9999 until a countdown message supplies real seconds; Timer decrements it
    /// once per second.
    /// </summary>
    private int StartGameTime; //倒计时
    private uint RoomID; //存放房间id
    /// <summary>
    /// Stops StartPK from sending a second start request; it is cleared when a zero-second
    /// countdown or a failed start result arrives.
    /// </summary>
    private bool IsPressStart;//开始按钮已经按下

    void Start() {
        //调用播放音乐的开窗方法
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }

    /// <summary>
    /// Runs at the top of both instance methods rather than in Start, so every later lookup depends
    /// on it. If the panel is not found it returns early, leaving the grid, the player list and the
    /// other transforms unset.
    /// </summary>
    private void Init() {
        Col = 2;
        Row = 3;
        StartGameTime = -9999;
        RoomID = 0;
        IsPressStart = false;

        // The registered names match the handler methods below, so the model can reach this window
        // for each event kind.
        _PK3V3_Model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_PK3V3) as PK3V3_Model;
        if (_PK3V3_Model != null) {
            _PK3V3_Model.RegisterViewObject("ChangeMasterInfo", gameObject);
            _PK3V3_Model.RegisterViewObject("JoinHouse", gameObject);
            _PK3V3_Model.RegisterViewObject("LeaveHouse", gameObject);
            _PK3V3_Model.RegisterViewObject("StartCountDown", gameObject);
            _PK3V3_Model.RegisterViewObject("StartBattle", gameObject);
            _PK3V3_Model.RegisterViewObject("BattleChange", gameObject);
        }
        _Panel = transform.Find("Camera/Anchor/Panel");
        if (_Panel == null) {
            Helper.Log("PK3V3_House Load Panel error");
            return;
        }
        _Item = _Panel.Find("Function/Item");
        if (_Item == null) {
            Helper.Log("PK3V3_House Load Item fail");
        }
        _StartButton = _Panel.Find("PublicButton/StartButton");
        if (_StartButton == null) {
            Helper.Log("PK3V3_House Load StartButton Fail");
        }
        _TipLable_Wait = _Panel.Find("PublicButton/TipLable_Wait");
        if (_TipLable_Wait == null) {
            Helper.Log("PK3V3_House Load TipLable_Wait Fail");
        }
        _CLButton = _Panel.Find("PublicButton/CLButton");
        if (_CLButton == null) {
            Helper.Log("PK3V3_House Load _CLButton Fail");
        }
        _StartTime = _Panel.Find("Function/RightLabel/StartTime");
        if (_StartTime == null) {
            Helper.Log("PK3V3_House Load _StartTime Fail");
        }
        // With Col 2 and Row 3 this is a 2 by 3 grid, and every cell starts at 0, meaning free.
        PosInfo = new uint[Col, Row];
        for (int i = 0; i < Col; ++i) {
            for (int j = 0; j < Row; ++j) {
                PosInfo[i, j] = 0;
            }
        }
        _PlayerInfo = new List<PBMessage.GM_SinglePlayer>();

        //倒计时
        if (_PK3V3_Model.WaiteData != null) {
            // A countdown that reached the model before this window existed is kept in WaiteData.
            // Replaying it here starts the timer, and nulling it afterwards stops the next Init
            // from replaying it again.
            StartCountDown(_PK3V3_Model.WaiteData);
            _PK3V3_Model.WaiteData = null;
            if (_TipLable_Wait != null) {
                _TipLable_Wait.gameObject.SetActive(false);
            }
        }

    }

    void Update() {

    }


    /// <summary>
    /// Closes the window and leaves the room. It first clears the 3v3 battle's colour objects so
    /// the next room's panel starts empty. It then sends the leave notice, clears the model's saved
    /// room data and reopens the 3v3 entry UI.
    /// </summary>
    private void CloseWindows(GameObject obj) {
        //调用播放音乐的方法
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
        if (window != null) {
            ZalveFen.GTWindowManager.CloseWindow(ref window);
        }
        //清空面板上一个房间的子弹图片
        if (BattleBase.singleton() != null && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_3V3) {
            PK3V3_Battle battle = BattleBase.singleton() as PK3V3_Battle;
            if (battle != null && battle.ColorObjList != null) {
                for (int i = 0; i < battle.ColorObjList.Count; ++i) {
                    Object.Destroy(battle.ColorObjList[i]);
                }
                // The list is emptied after its objects are destroyed so it keeps no references to
                // destroyed objects.
                battle.ColorObjList.RemoveRange(0, battle.ColorObjList.Count);
            }
        }


        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        client.SendMessageEmpty((int)GameMessage.GM_NOTIFY_3V3PLAYERLEAVE); //发送退出请求
        _PK3V3_Model.ClearSaveInfo();
        _PK3V3_Model.Open3V3FBUI();
        _PK3V3_Model.ByComputeOpenHouse = false;
    }

    /// <summary>
    /// Closes and returns to the 3v3 entry UI without sending a leave notice or clearing the
    /// model's saved data. It is used when the start result reports that the player does not exist.
    /// </summary>
    private void CloseNotPost() {
        GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
        if (window != null) {
            ZalveFen.GTWindowManager.CloseWindow(ref window);
        }
        _PK3V3_Model.Open3V3FBUI();
    }

    /// <summary>
    /// The sound plays on every press, but the start request is sent only while IsPressStart is
    /// false, so repeated presses send one request.
    /// </summary>
    private void StartPK(GameObject obj) {
        //调用播放音乐的开窗方法
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

        if (IsPressStart == false) {
            //给服务器发送开始pk
            PBMessage.GM_3v3Start msg = new PBMessage.GM_3v3Start();
            FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
            msg.roomid = RoomID;
            client.SendProtoBuf((int)GameMessage.GM_REQUEST_START_3V3BATTLE, msg);
            IsPressStart = true;
        }
    }

    /// <summary>
    /// Sends the start request with no IsPressStart guard and closes the window at once, without
    /// waiting for a result.
    /// </summary>
    private void StartPKByCL(GameObject obj) {
        //给服务器发送开始pk
        PBMessage.GM_3v3Start msg = new PBMessage.GM_3v3Start();
        FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
        msg.roomid = RoomID;
        client.SendProtoBuf((int)GameMessage.GM_REQUEST_START_3V3BATTLE, msg);

        GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
        if (window != null) {
            ZalveFen.GTWindowManager.CloseWindow(ref window);
        }
    }

    //显示全部玩家信息
    private void ShowAllPlayerInfo() {
        // Each player takes the first free row in the column chosen by their teamtype, which must
        // be 0 or 1 because it indexes the grid. Example: teamtype 1 with row 0 taken gives row 1,
        // an x offset of 318 and a y offset of 112. A player whose column already holds three
        // cards gets no card.
        for (int i = 0; i < _PlayerInfo.Count; ++i) {
            //找到一个格子
            for (int j = 0; j < Row; ++j) {
                if (PosInfo[_PlayerInfo[i].teamtype, j] == 0) {
                    //如果没有人进入过
                    var obj = CloneItem(_PlayerInfo[i], (int)_PlayerInfo[i].teamtype * 318, j * 112, j);
                    //添加各种信息
                    SetInfo(_PlayerInfo[i], obj.transform);
                    //保存位置信息
                    PosInfo[_PlayerInfo[i].teamtype, j] = _PlayerInfo[i].roleID;
                    break;
                }
            }
        }
    }

    //实例化房间信息
    public void InstanceHouseInfo(PBMessage.GM_HouseInfo ReturnInfo) {
        // Init runs first, so the grid, the player list and the flags are reset before the house
        // data is applied.
        Init();
        if (ReturnInfo.type == 0) {
            SetGameType("生死战");
        } else {
            SetGameType("生死战");
        }
        SetHouseKey((int)ReturnInfo.houseID);
        SetMapInfo("战场");
        SetTimeInfo(ReturnInfo.battletime);
        SetWinInfo(ReturnInfo.battimescore);
        RoomID = ReturnInfo.houseID;
        // Assigned by reference, so later joins and leaves change the message's own list.
        _PlayerInfo = ReturnInfo.singleplayer;
        ShowAllPlayerInfo();
        // A match already in progress shows the withdraw button. Many methods test that button's
        // active state to keep the start controls hidden.
        if (ReturnInfo.hasstart == true) {
            //如果刚进入战场的时候已经开始了游戏的 就把撤离打开
            _CLButton.gameObject.SetActive(true);

            if (_TipLable_Wait != null) {
                _TipLable_Wait.gameObject.SetActive(false);
            }
        } else {
            _CLButton.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Does the same job as StartCountDown's non-zero branch, taking the seconds directly.
    /// </summary>
    public void StartDownCount(int sec) {
        _StartButton.gameObject.SetActive(false);
        if (_TipLable_Wait != null) {
            _TipLable_Wait.gameObject.SetActive(false);
        }
        StartGameTime = sec;
        // The countdown text is shown only when the withdraw button is hidden; the timer still
        // runs either way.
        if (!_CLButton.gameObject.activeSelf) {
            _StartTime.gameObject.SetActive(true);
            _StartTime.GetComponent<UILabel>().text =  StartGameTime + "秒后开始游戏";
        }
        // Cancelling first keeps a single repeating Timer; two of them would take two seconds off
        // per real second.
        CancelInvoke("Timer");
        InvokeRepeating("Timer", 1.0f, 1.0f);
    }

    //仅仅刷新数据 战场BegeinWindows列是时候调用 （文件改动时 这个函数运行的位置以及参数需要改动）
    public void BattleInstanceHouseInfo(PBMessage.GM_HouseInfo ReturnInfo, List<PBMessage.GM_SinglePlayer> P) {
        // Returns before Init when either argument is null, so the current display and state are
        // left as they were.
        if (ReturnInfo == null || P == null)
            return;
        Init();
        if (ReturnInfo.type == 0) {
            SetGameType("生死战");
        } else {
            SetGameType("生死战");
        }
        SetHouseKey((int)ReturnInfo.houseID);
        SetMapInfo("黑暗");
        SetTimeInfo(ReturnInfo.battletime);
        SetWinInfo(ReturnInfo.battimescore);
        RoomID = ReturnInfo.houseID;
        _PlayerInfo = P;
        ShowAllPlayerInfo();

    }

    //改变某人的信息 
    private void ChangeSinglePlayerInfo(PBMessage.GM_SinglePlayer p) {
        //找到他
        for (int i = 0; i < Col; ++i) {
            for (int j = 0; j < Row; ++j) {
                // Rebuilds the card of the matching player in the same row. DestroyImmediate
                // removes the old card at once, so it cannot be found by name alongside the new
                // clone that reuses that name.
                if (PosInfo[i, j] == p.roleID) {
                    //先删除它
                    var obj = FindItem((int)p.teamtype, j);
                    if (obj != null) {
                        Object.DestroyImmediate(obj.gameObject);
                    }
                    //克隆出一个新的
                    var Curobj = CloneItem(p, (int)p.teamtype * 318, j * 112, j);
                    //添加各种信息
                    SetInfo(p, Curobj.transform);
                }
            }
        }
    }
    /// <summary>
    /// Marks only the player whose role ID matches as leader and clears the flag on everyone else.
    /// It then walks every grid slot to switch the leader icons. If the local player is the new
    /// leader and the withdraw button is hidden, it also shows the start controls.
    /// </summary>
    private void ChangeMasterInfo(PBMessage.GM_MasterChange ReturnInfo) {
        //修改数据
        int isize = 0;
        for (isize = 0; isize < _PlayerInfo.Count; ++isize) {
            if (_PlayerInfo[isize].roleID == ReturnInfo.roleID) {
                _PlayerInfo[isize].ismaster = true;
            } else {
                _PlayerInfo[isize].ismaster = false;
            }
        }
        //改变UI
        for (int i = 0; i < Col; ++i) {
            for (int j = 0; j < Row; ++j) {
                // Slots with no matching player or no card object are skipped.
                var player = ByIdFindPlayer(PosInfo[i, j]);
                var obj = FindItem(i, j);
                if (player != null && obj != null) {
                    var master = obj.Find("master");
                    if (player.ismaster) {
                        //修改会长的图标
                        if (master != null) {
                            master.gameObject.SetActive(true);
                        }
                        //如果自己是会长 
                        if (player.roleID == FallenTitan.FTPlayerLocal.roleInfo.m_RoleID) {
                            if (!_CLButton.gameObject.activeSelf) {
                                _StartButton.gameObject.SetActive(true);
                                if (_TipLable_Wait != null) {
                                    _TipLable_Wait.gameObject.SetActive(false);
                                }
                                _StartTime.gameObject.SetActive(true);
                            }
                        }
                    } else {
                        if (master != null) {
                            master.gameObject.SetActive(false);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The player is added to the list first. If their team column has no free row, they stay in
    /// the data but get no card.
    /// </summary>
    private void JoinHouse(PBMessage.GM_3V3PlayerJoin p) {
        _PlayerInfo.Add(p.GM_SinglePlayer);
        //添加一个格子 
        for (int i = 0; i < Row; ++i) {
            if (PosInfo[p.GM_SinglePlayer.teamtype, i] == 0) {
                var obj = CloneItem(p.GM_SinglePlayer, (int)p.GM_SinglePlayer.teamtype * 318, i * 112, i);
                //添加各种信息
                SetInfo(p.GM_SinglePlayer, obj.transform);
                //保存位置信息
                PosInfo[p.GM_SinglePlayer.teamtype, i] = p.GM_SinglePlayer.roleID;
                break;
            }
        }
    }

    /// <summary>
    /// Removes only the first list entry with the leaving role ID. In the grid loop, the break ends
    /// only the inner row loop, so the other team column is still searched.
    /// </summary>
    private void LeaveHouse(PBMessage.GM_3V3PlayerLeave p) {
        //删除数据
        uint id = p.roleID;
        for (int i = 0; i < _PlayerInfo.Count; ++i) {
            if (_PlayerInfo[i].roleID == id) {
                _PlayerInfo.RemoveAt(i);
                break;
            }
        }
        //改变UI
        for (int i = 0; i < Col; ++i) {
            for (int j = 0; j < Row; ++j) {
                if (PosInfo[i, j] == id) {
                    //删除对象
                    var obj = FindItem(i, j);
                    if (obj != null) {
                        // Immediate destruction frees the card's name at once, so a later join can
                        // clone a card with the same name into this slot.
                        Object.DestroyImmediate(obj.gameObject);
                    }
                    //清空位置信息
                    PosInfo[i, j] = 0;
                    break;
                }
            }
        }
    }

    /// <summary>
    /// A non-zero seconds value starts or restarts the countdown. Zero is treated as a failed
    /// start: the timer stops, and the controls are reset depending on whether the local player
    /// leads the room, with the withdraw button still taking precedence.
    /// </summary>
    private void StartCountDown(PBMessage.GM_StartCount ReturnInfo) {

        if (ReturnInfo.sec != 0) {
            _StartButton.gameObject.SetActive(false);
            if (_TipLable_Wait != null) {
                _TipLable_Wait.gameObject.SetActive(false);
            }
            StartGameTime = (int)ReturnInfo.sec;
            if (!_CLButton.gameObject.activeSelf) {
                _StartTime.gameObject.SetActive(true);
                _StartTime.GetComponent<UILabel>().text = StartGameTime + "秒后开始游戏";
            }
            CancelInvoke("Timer");
            InvokeRepeating("Timer", 1.0f, 1.0f);

        } else {
            //先停止timer
            CancelInvoke("Timer");
            //相当于收到了开始失败 
            IsPressStart = false; 
            //判断是否是会长
            for (int i = 0; i < _PlayerInfo.Count; ++i) {
                // The local player's list entry decides which controls come back. If that player
                // is not in the list, nothing is changed.
                if (_PlayerInfo[i].roleID == FallenTitan.FTPlayerLocal.roleInfo.m_RoleID) {
                    if (_PlayerInfo[i].ismaster) {
                        if (!_CLButton.gameObject.activeSelf) {
                            _StartButton.gameObject.SetActive(true); 
                            _StartTime.gameObject.SetActive(true);
                            _StartTime.GetComponent<UILabel>().text = "请按[开始]键";  
                        }
                    } else {  
                        if (_TipLable_Wait != null && !_CLButton.gameObject.activeSelf) { 
                            _TipLable_Wait.gameObject.SetActive(true);
                        }
                        _StartButton.gameObject.SetActive(false); 
                        _StartTime.gameObject.SetActive(false);
                    }
                    break;
                }
            } 
        }
    }

    /// <summary>
    /// Reacts to the server's start result. A result of 0 needs no action here, while 1 and any
    /// unlisted code show a floating tip. Code 2 closes the window through CloseNotPost.
    /// </summary>
    private void StartBattle(PBMessage.GM_3v3StartResult ReturnInfo) {
        switch (ReturnInfo.result) {
            case 0: //成功了 要转场
                {
                    break;
                }
            case 1: //敌方没人 
                {
                    string tip = Localization.Localize("PK3V3_StartBattleError");
                    PublicFunc.AddFlySpriteAndLabel(tip, _Panel, gameObject.transform).PrepareFly();
                    break;
                }
            case 2: //player不存在
                {
                    CloseNotPost();
                    break;
                }
            default: //只开一个窗口 就表示没人没准备
                {
                    string tip = Localization.Localize("PK3V3_NotStart");
                    PublicFunc.AddFlySpriteAndLabel(tip, _Panel, gameObject.transform).PrepareFly();

                    //判断是否是会长
                    for (int i = 0; i < _PlayerInfo.Count; ++i) {
                        // Only the local leader gets the start button back. IsPressStart is reset
                        // only when the withdraw button is hidden, so otherwise further StartPK
                        // presses send nothing.
                        if (_PlayerInfo[i].roleID == FallenTitan.FTPlayerLocal.roleInfo.m_RoleID) {
                            if (_PlayerInfo[i].ismaster) {
                                if (!_CLButton.gameObject.activeSelf) {
                                    _StartButton.gameObject.SetActive(true);
                                    _StartTime.gameObject.SetActive(true);
                                    _StartTime.GetComponent<UILabel>().text = "请按[开始]键";
                                    IsPressStart = false;
                                }
                            } else {
                                if (_TipLable_Wait != null) {
                                    _TipLable_Wait.gameObject.SetActive(false);
                                }
                            }
                        }
                    }
                    break;
                }
        }
    }

    private void BattleChange(PBMessage.GM_FightStatueChange ReturnInfo) {

    }

    /// <summary>
    /// Decrements and then writes the label. With 5 seconds, the first tick after one second shows
    /// 4 and the fifth shows 0, which stops the timer. The window closes only when the current
    /// battle is a 3v3 battle; otherwise it stays open showing 0.
    /// </summary>
    private void Timer() {
        --StartGameTime;
        _StartTime.GetComponent<UILabel>().text = StartGameTime + "秒后开始游戏";  
        if (StartGameTime <= 0) {
            CancelInvoke("Timer");
            if (BattleBase.singleton() != null && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_3V3) {
                GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
                if (window != null) {
                    ZalveFen.GTWindowManager.CloseWindow(ref window);
                }
            } 
        }
    }

    /////////////////////////////////工具
    //通过ID找到某人 
    private PBMessage.GM_SinglePlayer ByIdFindPlayer(uint id) {
        // Linear search returning the first player with this role ID, or null when none matches.
        PBMessage.GM_SinglePlayer find = null;
        for (int i = 0; i < _PlayerInfo.Count; ++i) {
            if (_PlayerInfo[i].roleID == id) {
                find = _PlayerInfo[i];
                break;
            }
        }
        return find;
    }

    //通过位置找到obj
    private Transform FindItem(int i, int j) {
        // The name built here must match the one CloneItem gives, item{team}_{row}, with i as the
        // team and j as the row.
        var find = _Panel.Find("Function/item" + i + "_" + j);
        return find;
    }
    //克隆出一个Item
    private GameObject CloneItem(PBMessage.GM_SinglePlayer p, int x, int y, int index) {
        // The clone goes under the template's parent. Its position is the template's local
        // position plus x and minus y, so later rows sit lower on screen.
        var obj = PublicFunc.CloneGameObject(_Item.parent.gameObject, _Item.gameObject, "item" + p.teamtype + "_" + index);
        Vector3 pos = _Item.localPosition; //为了和attackwindow的半身像处于相同的位置 
        pos.x += x;
        pos.y -= y;
        obj.transform.localPosition = pos;
        // The clone is activated explicitly, so it shows even when the template itself is hidden.
        obj.SetActive(true);
        return obj;
    }

    //往克隆出的物体中添加各种信息
    private void SetInfo(PBMessage.GM_SinglePlayer p, Transform obj) {
        var kill = obj.Find("kill");
        if (kill != null) {
            kill.GetComponent<UILabel>().text = "杀:" + p.kill;
        }

        var level = obj.Find("level");
        if (level != null) {
            level.GetComponent<UILabel>().text = "" + p.level;
        }

        var name = obj.Find("name");
        if (name != null) {
            name.GetComponent<UILabel>().text = p.name;
        }

        var profession = (obj).transform.Find("profession");
        if (profession != null) {
            // The profession number is appended to a fixed prefix to form the localization key.
            profession.GetComponent<UILabel>().text = Localization.Localize("professional " + p.profession);
        }

        //会长的图标
        if (p.ismaster) {
            var master = (obj).transform.Find("master");
            if (master != null) {
                //是会长就设置为显示
                master.gameObject.SetActive(true);
            }
        }

        //自己
        if (p.roleID == FallenTitan.FTPlayerLocal.roleInfo.m_RoleID) {
            var me = (obj).transform.Find("MyArea");
            if (me != null) {
                me.gameObject.SetActive(true);
            }

            //赋予开始按钮 
            if (p.ismaster) {
                if (!_CLButton.gameObject.activeSelf) {
                    _StartButton.gameObject.SetActive(true);
                    if (_TipLable_Wait != null) {
                        _TipLable_Wait.gameObject.SetActive(false);
                    }
                    _StartTime.gameObject.SetActive(true);
                    _StartTime.GetComponent<UILabel>().text = "请按[开始]键";   
                }
            } else {
                if (_TipLable_Wait != null && !_CLButton.gameObject.activeSelf) {
                    _TipLable_Wait.gameObject.SetActive(true);
                }
            }
        }
    }

    //设置房间号
    private void SetHouseKey(int count) {
        if (_Panel != null) {
            var key = _Panel.Find("Function/RightLabel/HouseKey");
            if (key != null) {
                // Only the last four digits of the room ID are shown, so 1234567 displays as 4567.
                key.GetComponent<UILabel>().text = "" + count % 10000;
            }
        }
    }

    //设置游戏方式
    private void SetGameType(string type) {
        if (_Panel != null) {
            var gametype = _Panel.Find("Function/RightLabel/GameType");
            if (gametype != null) {
                gametype.GetComponent<UILabel>().text = type;
            }
        }
    }


    private void SetTimeInfo(uint count) {
        if (_Panel != null) {
            // The seconds are turned into display text by PublicFunc.SechondConverString before
            // being placed on the label.
            string str = PublicFunc.SechondConverString(count);
            var time = _Panel.Find("Function/RightLabel/TimeInfo");
            if (time != null) {
                time.GetComponent<UILabel>().text = str;
            }
        }
    }

    private void SetWinInfo(uint count) {
        if (_Panel != null) {
            var wininfo = _Panel.Find("Function/RightLabel/WinInfo");
            if (wininfo != null) {
                wininfo.GetComponent<UILabel>().text = "" + count;
            }
        }
    }

    private void SetMapInfo(string na) {
        if (_Panel != null) {
            var mapinfo = _Panel.Find("Function/RightLabel/MapInfo");
            if (mapinfo != null) {
                mapinfo.GetComponent<UILabel>().text = "" + na;
            }
        }
    }

    /// <summary>
    /// Writes the countdown label in the same format Timer uses, and does nothing if the label
    /// transform was not found.
    /// </summary>
    private void SetStartTime(int n) {
        if (_StartTime != null) {
            _StartTime.GetComponent<UILabel>().text = "" + n + "秒后开始游戏";
        }
    }

}
