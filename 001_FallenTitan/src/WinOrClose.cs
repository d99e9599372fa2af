/*
 * Drives the tower-climb result window and keeps the run's progress and reward totals in a
 * singleton. WinOrClose first finds its NGUI children under Camera/Anchor/Panel. It then shows one
 * of three layouts: a small per-floor win, a big per-floor win, or the settlement panel. The
 * per-floor wins count down and then call the static m_towerstart callback to start the next
 * floor. The settlement panel lists TowerManager's accumulated rewards and returns to the city
 * after 30 seconds. TowerManager stores per-type tower info from server messages, keeping only the
 * last two records, and builds a string-keyed reward total ("exp", "money" or an item type id)
 * through saveTotalAward.
 */
using UnityEngine;
using ZalveFen;
using System.Collections.Generic;
using FallenTitan;
using System.Xml.Serialization;

/// <summary>
/// 胜利或者失败界面
/// </summary>
public class WinOrClose : MonoBehaviour
{
    /// <summary>
    /// Signature of the callback that starts the next tower floor; it takes no arguments and
    /// returns nothing.
    /// </summary>
    public delegate void OnTowerStartTime();
	/// <summary>
	/// Static, so the callback is shared by every instance of this window; Next_Level calls it only
	/// when it is not null.
	/// </summary>
	public static OnTowerStartTime m_towerstart;
	
    /// <summary>
    /// Plain assignment, so each call replaces the earlier callback instead of adding to it.
    /// </summary>
    public static void TowerStartTime(OnTowerStartTime m_tower)
    {
        m_towerstart = m_tower;
    }
    /// <summary>
	/// 面板
	/// </summary>
    private Transform panel;
    /// <summary>
    /// 爬塔关卡数
    /// </summary>
    private UILabel  titlenum;
    /// <summary>
    /// 闯关界面
    /// </summary>
    private Transform Close_UI;
    /// <summary>
    /// 战斗界面
    /// </summary>
    private UILabel time;
    /// <summary>
    /// 战斗界面
    /// </summary>
    private UILabel time_label;
    /// <summary>
    /// 胜利场景2
    /// </summary>
    private Transform win;
	/// <summary>
    /// 顶部
    /// </summary>
    private Transform Top;
    /// <summary>
    /// 胜利场景
    /// </summary>
    private Transform win_big;
    /// <summary>
    /// 金币奖励
    /// </summary>
    private UILabel win_label0;
    /// <summary>
    /// 经验值奖励
    /// </summary>
    private UILabel win_label1;
    /// <summary>
    /// Gold and experience reward labels inside the big win panel; Foreach_Obj_winBig fills these
    /// references.
    /// </summary>
    private UILabel win_big_label0;
    private UILabel win_big_label1;

    /// <summary>
    /// Icons of the ball item and the buff item in the big panel. Their GameObject names are
    /// overwritten with the item type id, the numeric form that ImageButton parses back from a
    /// clicked object's name.
    /// </summary>
    private Transform win_big_icon2;
    private Transform win_big_icon3;
    /// <summary>
    /// Shows "x" plus the ball count, but only when more than one ball was won.
    /// </summary>
    private UILabel winbig_num_label;
    /// <summary>
    /// 爬塔UI
    /// </summary>
    private Transform Win_scene;
    /// <summary>
    /// 碎片
    /// </summary>
    private UILabel  label_fum;
    /// <summary>
    /// buff
    /// </summary>
    private UILabel label_buff;
    /// <summary>
    /// 闯关或者弹出爬塔结算界面
    /// </summary>
    private bool m_result;
    /// <summary>
    /// Countdown labels of the small and the big win panel, written once per second by
    /// StartGameTime1 and StartGameTime2.
    /// </summary>
    private UILabel label_time1;
    private UILabel label_time2;
    /// <summary>
    /// 每层时间
    /// </summary>
    private int endTime;
    /// <summary>
    /// 退出时间
    /// </summary>
    private int exitTimee;
    /// <summary>
    /// Localized suffix placed after the countdown number; the last step of Foreach_Obj assigns it.
    /// </summary>
    private string m_str;
    /// <summary>
    /// 最后所有总计的UI
    /// </summary>
    private Transform Tow_win;
    /// <summary>
    /// curSilverNum takes m_goldget and curExpNum takes m_expget in UpdateWinInfo; ClickSilverIcon
    /// and ClickExpIcon pass them to the detail dialog.
    /// </summary>
    private int curSilverNum;
    private int curGoldNum;
    private int curExpNum;
    public TowerWin m_AllAward;
    void Start()
    {
        // Plays the open-window sound when the component starts, through a coroutine on this
        // MonoBehaviour.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }
    /// <summary>
    /// 显示胜利界面
    /// </summary>
    public void Show_Scene(bool result,bool twoResult)
    {
        // A false result always leads to the settlement panel. A true result shows settlement only
        // when TowerManager reports the top-tower state; otherwise it hides the lose UI and shows
        // Win_scene.
        m_result=result;
        // Must run before the branch below, because the else path uses Close_UI and Win_scene, and
        // only this call assigns them.
        Foreach_Obj();
        if (!m_result)
        {
            showSettleWindow();
        }
        else
        {
            if (TowerManager.GetInstance().getIsAtTopTower())
            {
                showSettleWindow();
            }
            else
            {
                Close_UI.gameObject.SetActive(false);
                Win_scene.gameObject.SetActive(true);
            }
        }
    }
    
    /// <summary>
    /// Finds the panel again by itself, so it does not depend on Foreach_Obj having run. It shows
    /// Win_scene, hides the small GameWin panel, then builds the lost layout.
    /// </summary>
    public void showSettleWindow()
    {
        Transform tmpTrans = transform.Find("Camera/Anchor/Panel");
        if (tmpTrans != null)
        {
            panel = tmpTrans;
        }

        Win_scene = panel.transform.Find("Win_scene");
        if (Win_scene != null)
        {
            Win_scene.gameObject.SetActive(true);
        }

        win = panel.transform.Find("Win_scene/GameWin");
        if (win != null)
        {
            win.gameObject.SetActive(false);
        }

        showLostWindow();
    }

    /// <summary>
    /// Same preparation as showSettleWindow, but ends in the layout for clearing every floor
    /// instead of the lost layout.
    /// </summary>
    public void showSettleWinAllWindow()
    {
        Transform tmpTrans = transform.Find("Camera/Anchor/Panel");
        if (tmpTrans != null)
        {
            panel = tmpTrans;
        }

        Win_scene = panel.transform.Find("Win_scene");
        if (Win_scene != null)
        {
            Win_scene.gameObject.SetActive(true);
        }

        win = panel.transform.Find("Win_scene/GameWin");
        if (win != null)
        {
            win.gameObject.SetActive(false);
        }

        showLostWinAllWindow();
    }

    /// <summary>
    /// 查找wincope
    /// </summary>
    private void Foreach_Obj()
    {
        // Each lookup assigns its field only when Find succeeds, so calling this again never wipes
        // a reference found earlier.
        Transform tmpTrans = transform.Find("Camera/Anchor/Panel");
        if (tmpTrans != null)
        {
            panel = tmpTrans;
        }

        tmpTrans = panel.transform.Find("Win_scene");
        if (tmpTrans != null)
        {
            Win_scene = tmpTrans;
        }

        tmpTrans = panel.transform.Find("Win_scene/Top");
        if (tmpTrans != null)
        {
            Top = tmpTrans;
        }

        tmpTrans = panel.transform.Find("Win_scene/GameWin");
        if (tmpTrans != null)
        {
            win = tmpTrans;
        }

        tmpTrans = panel.transform.Find("Win_scene/GameWin_Big");
        if (tmpTrans != null)
        {
            win_big = tmpTrans;
        }

        tmpTrans = panel.transform.Find("Win_scene/TowWin");
        if (tmpTrans != null)
        {
            Tow_win = tmpTrans;
        }

        tmpTrans = panel.transform.Find("ui_lose");
        if (tmpTrans != null)
        {
            Close_UI = tmpTrans;
        }

        // These lookups use Top, so the Win_scene/Top lookup above must have succeeded first.
        tmpTrans = Top.transform.Find("Tabel/titlenum");
        if (tmpTrans != null)
        {
            titlenum = tmpTrans.GetComponent<UILabel>();
        }

        tmpTrans = Top.transform.Find("Remaintime");
        if (tmpTrans != null)
        {
            time = tmpTrans.GetComponent<UILabel>();
        }
        tmpTrans = Top.transform.Find("Remain_label");
        if (tmpTrans != null)
        {
            time_label = tmpTrans.GetComponent<UILabel>();
        }

        tmpTrans = transform.Find("Camera/Anchor/Panel/Win_scene/GameWin/tabel_label/label");
        if (tmpTrans != null)
        {
            label_time1 = tmpTrans.GetComponent<UILabel>();
            label_time1.text = 60 + m_str;
        }

        tmpTrans = transform.Find("Camera/Anchor/Panel/Win_scene/GameWin_Big/Background/tabel_label/label");
        if (tmpTrans != null)
        {
            label_time2 = tmpTrans.GetComponent<UILabel>();
            label_time2.text = 60 + m_str;
        }
        // The localized countdown suffix read by StartGameTime1 and StartGameTime2.
        m_str = Localization.Localize("death result 3");
    }
    /// <summary>
    /// 查找小胜利场景
    /// </summary>
    private void Foreach_Obj_win()
    {
        // Needs win to be set by Foreach_Obj; the paths are relative to the small win panel.
        Transform tmpTrans = win.transform.Find("Item0/Labelgold");
        if (tmpTrans != null)
        {
            win_label0 = tmpTrans.GetComponent<UILabel>();
        }

        tmpTrans = win.transform.Find("Item1/Labelcoin");
        if (tmpTrans != null)
        {
            win_label1 = tmpTrans.GetComponent<UILabel>();
        }
    }
    /// <summary>
    /// 查找大胜利场景
    /// </summary>
    private void Foreach_Obj_winBig()
    {
        // Needs win_big to be set by Foreach_Obj; every path goes through its "tabel" child.
        Transform tmpTrans = win_big.transform.Find("tabel/Item0/Labelgold");
        if (tmpTrans != null)
        {
            win_big_label0 = tmpTrans.GetComponent<UILabel>();
        }

        tmpTrans = win_big.transform.Find("tabel/Item1/Labelcoin");
        if (tmpTrans != null)
        {
            win_big_label1 = tmpTrans.GetComponent<UILabel>();
        }

        tmpTrans = win_big.transform.Find("tabel/Item2/icon");
        if (tmpTrans != null)
        {
            win_big_icon2 = tmpTrans;
        }

        tmpTrans = win_big.transform.Find("tabel/Item3/icon");
        if (tmpTrans != null)
        {
            win_big_icon3 = tmpTrans;
        }
        tmpTrans = win_big.transform.Find("tabel/Item3/Label_3");
        if (tmpTrans != null)
        {
            label_buff = tmpTrans.GetComponent<UILabel>();
        }
        tmpTrans = win_big.transform.Find("tabel/Item2/num_label");
        if (tmpTrans != null)
        {
            winbig_num_label = tmpTrans.GetComponent<UILabel>();
        }
        tmpTrans = win_big.transform.Find("tabel/Item2/Label_2");
        if (tmpTrans != null)
        {
            label_fum = tmpTrans.GetComponent<UILabel>();
        }
    }

    /// <summary>
    /// 战斗界面时间
    /// </summary>
    private void UpdateZhandouInfo(int timee)
    {
        // Writes minutes and seconds into one label with spaces between them. Example: 75 gives
        // 75-60=15, shown as "01    15"; 65 gives "01    05"; 7 gives "00    07"; zero or less
        // gives "00    00". At 120 or more no branch matches and the text stays unchanged.
        time_label.text = Localization.Localize("death result 1");
        if (timee <= 0)
        {
            time.text = "00    00";
        }
        else if (timee < 60)
        {
            time.text = timee < 10 ? "00    0" + timee.ToString() : "00    " + timee.ToString();
        }
        else if (timee < 120 && timee >= 60)
        {
            time.text = (timee - 60) < 10 ? "01    0" + (timee - 60).ToString() : "01    " + (timee - 60).ToString();
        }
        // Sets only the local z to -20 and keeps x and y.
        time.transform.localPosition = new Vector3(time.transform.localPosition.x, time.transform.localPosition.y, -20);
    }

    public void UpdateWinInfo(TowerWin win_data,int num,int timee)
    {
        curSilverNum = win_data.m_goldget;
        curExpNum = win_data.m_expget;
        Foreach_Obj();
        // The countdown starts at 6. InvokeRepeating with zero delay ticks at once, so 5 is shown
        // first; after five more one-second ticks it reaches 0 and Next_Level runs.
        endTime = 6;
        UpdateZhandouInfo(timee);
        //普通胜利场景//小场景
        if (win_data.m_balltypeid <= 0 || win_data.m_buffobjtypeid <= 0)
        {
            CommonVictory(win_data);
        }
        else
        {
            EveryFiveLayersOfVictory(win_data,num);
        }
        // Inserts the previous floor number (num-1) at character index 4 of the localized text.
        // For num=6 it inserts "5". The localized string must be at least four characters long, or
        // Insert throws.
        titlenum.text=Localization.Localize("death result 2").Insert(4, (num - 1).ToString());
    }

    private void CommonVictory(TowerWin win_data)
    {
        Foreach_Obj_win();
        //先把大胜利场景隐藏
        win_big.gameObject.SetActive(false);
        win.gameObject.SetActive(true);
        win_label0.text = win_data.m_goldget + Localization.Localize("death result 5").ToString(); //金币奖励
        win_label1.text = win_data.m_expget + Localization.Localize("death result 4").ToString();  //经验值奖励
        win_label1.transform.localPosition = new Vector3(win_label1.transform.localPosition.x, win_label1.transform.localPosition.y, -20);
        // Starts by method name a one-second repeat that cancels itself in StartGameTime1 once the
        // countdown reaches zero.
        InvokeRepeating("StartGameTime1", 0, 1);
    }

    private void EveryFiveLayersOfVictory(TowerWin win_data,int num)
    {
        Transform tabel = null;
        Transform trans = null;

        // The small panel is hidden in both branches. In the top-tower state nothing else is shown
        // here.
        win.gameObject.SetActive(false);
        //查询是否是在爬塔界面
        if (TowerManager.GetInstance().getIsAtTopTower())
        {
        }
        else
        {
            Foreach_Obj_winBig();

            win_big.gameObject.SetActive(true);
            trans = win_big.transform.Find("tabel");
            if (trans != null)
            {
                tabel = trans;
                if (tabel != null)
                {
                    // Disables the NGUI UITable so it stops repositioning the rows while the
                    // labels below are filled.
                    tabel.GetComponent<UITable>().enabled = false;
                }
            }
            // Moves the Top bar to its parent's origin for the big panel.
            Top.localPosition = Vector3.zero;

            // The countdown starts before the labels are filled, so the early returns below still
            // leave it running toward Next_Level.
            InvokeRepeating("StartGameTime2", 0, 1);

            win_big_label0.text = win_data.m_goldget + Localization.Localize("death result 5").ToString(); //金币奖励
            win_big_label1.text = win_data.m_expget + Localization.Localize("death result 4").ToString();  //经验值奖励

            if (win_data.m_ballnum > 1)
            {
                winbig_num_label.text = "x" + win_data.m_ballnum.ToString(); 
            }
            FTFunctionClass.ChangeTexture(win_big_icon3, win_data.m_buffobjtypeid);
            win_big_icon3.name = win_data.m_buffobjtypeid.ToString();
            // Looks up the buff item's type data. If none is found, the method returns before the
            // ball label and icon are set.
            Type_Object tol_weapon = Local_Type_Object.getInstance().GetObj((uint)win_data.m_buffobjtypeid);
            if (tol_weapon == null)
            {
                return;
            }
            label_buff.text = tol_weapon.s_color + tol_weapon.m_name;

            // Same lookup for the ball item; its name, icon and z offset are set only when the
            // lookup succeeds.
            tol_weapon = Local_Type_Object.getInstance().GetObj((uint)win_data.m_balltypeid);
            if (tol_weapon == null)
            {
                return;
            }
            label_fum.text = tol_weapon.s_color + tol_weapon.m_name;
            FTFunctionClass.ChangeTexture(win_big_icon2, win_data.m_balltypeid);
            win_big_icon2.name = win_data.m_balltypeid.ToString();
            label_fum.transform.localPosition = new Vector3(label_fum.transform.localPosition.x, label_fum.transform.localPosition.y, -20);
        }
    }

    private void WonTheFinalVictory()
    {
        //爬塔奖励
        showAllAward();
    }

    /// <summary>
    /// 返回城市
    /// </summary>
    private void ReturnToCity()
    {
        // Clears the tower flag on GameGo_manage first. Then it closes this window, returns the
        // character to the city and closes any open item dialog.
        GameGo_manage.GetInstance().is_tower_fb = false;
        CloseWindow();
        FTCharacterManager.GetManager().ReturnCity(false);
        ShowMaterialProperyDialog.getInstance().close();
    }
    
    private void ImageButton(GameObject obj)
    {
        // The clicked object's name must be a whole number (an item type id), or int.Parse throws
        // a FormatException.
        int num = int.Parse(obj.name);
        ShowMaterialProperyDialog.pos = new Vector3(0, -20, 0);
        // Opens the detail dialog for that item with count 1 and an empty button map, then polls
        // ChangeimageButt every 0.02 seconds.
        ShowMaterialProperyDialog.getInstance().Show((uint)num, 1, InitDownDialogBtn(), false);
        //按钮复制

        InvokeRepeating("ChangeimageButt", 0.02f, 0.02f);
    }

    private void ChangeimageButt()
    {
        string path = "ui_scene_role_info_material";
        // Keeps returning early while the dialog object or this window's OK button is not found
        // yet, so the repeat goes on until both exist.
        GameObject material = GameObject.Find(path);

        Transform OK_btn = transform.Find("Camera/Anchor/Panel/Win_scene/GameWin_Big/buttonOk");
        if (material == null || OK_btn == null)
            return;

        #region 按钮的复制
        string path1 = "Camera/Anchor/Panel out_details/button_row/Image Button buy";
        material = material.transform.Find(path1).gameObject;
        if (material == null)
            return;
        // Moves the collider center of the dialog's buy button, then passes its sprite child and
        // this window's OK button to FTFunctionClass.ChangeImageBackSprite.
        material.transform.GetComponent<BoxCollider>().center = new Vector3(-3, 1, -6);
        FTFunctionClass.ChangeImageBackSprite(material.transform.Find("Sprite (1_0037_----)"), OK_btn);
        #endregion
        // Stops the 0.02-second polling started in ImageButton, so the change is applied once.
        CancelInvoke("ChangeimageButt");
    }

    Dictionary<FunctionButton, EventHandler> InitDownDialogBtn()
    {
        // A new, empty map on each call, so the dialog opened here gets no extra function buttons.
        return new Dictionary<FunctionButton, EventHandler>();
    }

    private void CloseDialogIcon(GameObject obj)
    {
        // Handler signature taking the clicked object; it only closes the shared item dialog.
        ShowMaterialProperyDialog.getInstance().close();
    }

    /// <summary>
    /// 下一关
    /// </summary>
    private void Next_Level()
    {
        //继续下一场的、
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

        // Starts the next floor through the callback registered with TowerStartTime before this
        // window closes.
        if (m_towerstart != null)
        {
            m_towerstart();
        }
        CloseWindow();
        ShowMaterialProperyDialog.getInstance().close();
    }

    private void StartGameTime1()
    {
        // Decrements first and then displays, so the label shows 5, 4, … 0 after starting from 6.
        endTime--;
        label_time1.text = endTime.ToString() + m_str;
        if (endTime <= 0)
        {
            Next_Level();
            // Cancels the repeat after Next_Level; the countdown's last tick both advances the
            // floor and stops itself.
            CancelInvoke("StartGameTime1");
        }
    }

    private void StartGameTime2()
    {
        // Same countdown as StartGameTime1, but for the big panel's label.
        endTime--;
        label_time2.text = endTime.ToString() + m_str;
        if (endTime <= 0)
        {
            Next_Level();
            CancelInvoke("StartGameTime2");
        }
    }

    /// <summary>
    /// 失败时UI
    /// </summary>
    protected void showLostWindow()
    {
        // Falls back to a direct lookup when Foreach_Obj has not set Tow_win.
        if (Tow_win == null)
        {
            Tow_win = transform.Find("Camera/Anchor/Panel/Win_scene/TowWin");
        }

        Transform tmpTrans = Tow_win.Find("Bg/Win_1");
        if (tmpTrans != null)
        {
            tmpTrans.gameObject.SetActive(false);
        }

        tmpTrans = Tow_win.Find("Bg/Win_2");
        if (tmpTrans != null)
        {
            tmpTrans.gameObject.SetActive(false);
        }

        tmpTrans = Tow_win.Find("Bg/lost_1");
        if (tmpTrans != null)
        {
            tmpTrans.gameObject.SetActive(true);
        }

        tmpTrans = Tow_win.Find("Bg/lost_2");
        if (tmpTrans != null)
        {
            tmpTrans.gameObject.SetActive(true);
        }

        tmpTrans = Tow_win.Find("Bg/Label_num");
        if (tmpTrans != null)
        {
            tmpTrans.gameObject.SetActive(true);

            // Shows how many floors were passed, using the value saveTotalAward stored as floor-1.
            tmpTrans.GetComponent<UILabel>().text = TowerManager.GetInstance().getHavedPassFloor().ToString();
        }

        // With zero floors passed, the NoGood element is shown as well.
        if (TowerManager.GetInstance().getHavedPassFloor() == 0)
        {
			tmpTrans = Tow_win.Find("Bg/NoGood");
            if (tmpTrans != null)
            {
                tmpTrans.gameObject.SetActive(true);
            }
        }
        // Both lost and all-cleared layouts end by listing the accumulated rewards.
        showAllAward();
    }

    /// <summary>
    /// 完成爬塔最终挑战的UI
    /// </summary>
    protected void showLostWinAllWindow()
    {
        if (Tow_win == null)
        {
            Tow_win = transform.Find("Camera/Anchor/Panel/Win_scene/TowWin");
        }

        // Win_1 and Win_2 are first turned off and then turned on again below, so they end up
        // visible in this layout.
        Transform tmpTrans = Tow_win.Find("Bg/Win_1");
        if (tmpTrans != null)
        {
            tmpTrans.gameObject.SetActive(false);
        }

        tmpTrans = Tow_win.Find("Bg/Win_2");
        if (tmpTrans != null)
        {
            tmpTrans.gameObject.SetActive(false);
        }

        tmpTrans = Tow_win.Find("Bg/Win_1");
        if (tmpTrans != null)
        {
            tmpTrans.gameObject.SetActive(true);
        }

        tmpTrans = Tow_win.Find("Bg/Win_2");
        if (tmpTrans != null)
        {
            tmpTrans.gameObject.SetActive(true);
        }

        // As in the lost layout, NoGood appears when zero floors were passed.
        if (TowerManager.GetInstance().getHavedPassFloor() == 0)
        {
            tmpTrans = Tow_win.Find("Bg/NoGood");
            if (tmpTrans != null)
            {
                tmpTrans.gameObject.SetActive(true);
            }
        }
        showAllAward();
    }

    /// <summary>
    /// 显示所有爬塔奖励
    /// </summary>
    void showAllAward()
    {
        // Marks the settlement window as open in TowerManager; getIsOpenSettleWindow reads this
        // flag.
        TowerManager.GetInstance().setIsOpenSettleWindow(true);
        Transform trans = null;

        //设置角色信息
        trans = this.transform.Find("Camera/Anchor/Panel/Win_scene/TowWin/player_info/Role/Role_image_win/Role");
        UISprite uiSprite = null;
        UILabel uiLabel = null;
        if (trans != null)
        {
            uiSprite = trans.GetComponent<UISprite>();
            // Role sprite name is "first_" followed by the local player's profession value.
            uiSprite.spriteName = "first_" + FTPlayerLocal.roleInfo.m_profession;
        }

        trans = this.transform.Find("Camera/Anchor/Panel/Win_scene/TowWin/player_info/Role/Label_name");
        if (trans != null)
        {
            uiLabel = trans.GetComponent<UILabel>();
            uiLabel.text = FTPlayerLocal.roleInfo.m_Name;
        }

        // Hides the Top bar and shows the total-rewards panel, replacing the per-floor layout.
        Top = this.transform.Find("Camera/Anchor/Panel/Win_scene/Top");
        if (Top != null)
        {
            Top.gameObject.SetActive(false);
        }
        if (Tow_win != null)
        {
            Tow_win.gameObject.SetActive(true);
        }

        Transform tmpTrans = this.transform.Find("Camera/Anchor/Panel/Win_scene/GameWin_Big/Background");
        if (tmpTrans != null)
        {
            tmpTrans.gameObject.SetActive(false);
        }
        //显示每次奖励
        Dictionary<string, int> tmpTotalAward = new Dictionary<string, int>();
        // The out parameter receives the same dictionary instance that TowerManager keeps, not a
        // copy, so the list reflects every award saved so far.
        TowerManager.GetInstance().getTotalAward(out tmpTotalAward);
        // Item0 is the template row; each reward entry is cloned from it.
        Transform first = Tow_win.Find("panel/Drag_panel/Page/Item0");

        int count = 0;
        string LabelText = string.Empty;
        foreach (KeyValuePair<string, int> tmpItem in tmpTotalAward)
        {			
			// Clone names join the template name with the running count, so the first clone of
			// "Item0" is named "Item01".
			Transform clone = MathOperation.Clone(first, string.Join(string.Empty, new string[]{first.name, (count + 1).ToString()})).transform;
			
            // The id derived from the key is used only in the item branch below; there the key is
            // an item type id stored as a string by saveTotalAward.
            int tmpID = FTFunctionClass.GetCheckBoxId(tmpItem.Key, tmpItem.Key.Length);
            //得道、金币
            trans = clone.Find("icon");
            if (trans != null)
            {
                trans.GetComponent<UISprite>().spriteName = "yinbi";
            }

            Active_Goods tmpActiveGoods = clone.gameObject.AddComponent<Active_Goods>();
            RewardObj tItem = new RewardObj();
            // The keys "exp" and "money" map to fixed reward ids and localized suffixes, the same
            // ids that ClickExpIcon and ClickSilverIcon use. Any other key is treated as an item.
            if (tmpItem.Key == "exp")
            {
                if (trans != null)
                {
                    trans.GetComponent<UISprite>().spriteName = "exp";
                }
                LabelText=Localization.Localize("death result 4").ToString();
                tItem = new RewardObj(1308630001, tmpItem.Value);
            }
            else if (tmpItem.Key == "money")
            {
                if (trans != null)
                {
                    trans.GetComponent<UISprite>().spriteName = "yinbi";
                }

                LabelText =Localization.Localize("death result 5").ToString();
                tItem = new RewardObj(1308030013, tmpItem.Value);
            }
            else
            {
                // For items the plain sprite is hidden. A texture for tmpID is added at a fixed
                // offset, and its click is routed to ImageButton on this window.
                trans.GetComponent<UISprite>().enabled = false;

                string path1 = "Unlit/Transparent Colored";
                Vector3 pos1 = new Vector3(-53, -4, -1);
                FTFunctionClass.AddTexter(clone.gameObject, tmpID, pos1, path1, this.transform.gameObject, "ImageButton", true);
                Type_Object tmpObj = Local_Type_Object.getInstance().GetObj((uint)tmpID);
                // When the type data is missing, the loop skips the label and the count++ for this
                // entry.
                if (tmpObj == null)
                {
                    continue;
                }
                LabelText =tmpObj.s_color + tmpObj.m_name;
                tItem = new RewardObj(tmpID, tmpItem.Value);
            }
            //数量
            trans = clone.Find("Label");
            tmpActiveGoods.SetObj(tItem);
            if (trans != null)
            {
                // Label format is the reward text, then "x", then the total amount; for example "…
                // x 250" without spaces.
                trans.GetComponent<UILabel>().text = LabelText + "x" + tmpItem.Value.ToString();
            }
            count++;
        }
        // Returns to the city after 30 seconds whether or not the player acts.
        Invoke("ReturnToCity", 30);
    }

    private void ClickSilverIcon()
    {
        ShowMaterialProperyDialog.pos = new Vector3(0, -20, 0);
        // Shows the silver detail dialog with the gold amount of the last UpdateWinInfo call.
        ShowMaterialProperyDialog.getInstance().Show(1308030013u, curSilverNum, InitDownDialogBtn(), false);
    }

    private void ClickExpIcon()
    {
        ShowMaterialProperyDialog.pos = new Vector3(0, -20, 0);
        // Shows the experience detail dialog with the experience amount of the last UpdateWinInfo
        // call.
        ShowMaterialProperyDialog.getInstance().Show(1308630001u, curExpNum, InitDownDialogBtn(), false);
    }

    /// <summary>
    /// 关闭窗口的方法
    /// </summary>
    private void CloseWindow()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        // Searches this object and its parents for the GTWindow. When none is found, only the
        // close sound plays.
        GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
        if (null != window)
        {
            GTWindowManager.CloseWindow(ref window);
        }
    }
}

/// <summary>
/// 最后奖励的存储类，只存储胜利以后每层爬塔的最后一层的奖励
/// </summary>
public class totalAward
{
    public int m_balltypeid;
    public int m_ballTotalnum;
    public int m_buffobjtypeid;
    public int m_buffTotalnum;
    public int m_expTotal;
    public int m_goldTotal;
}

/// <summary>
/// 爬塔manager,瞬间记录爬塔信息
/// </summary>
public class TowerManager
{
	/// <summary>
	/// Latest tower data per TowerType, filled and updated by AddInfor.
	/// </summary>
	private Dictionary<TowerType, TowerCommonData> tower_infors;

    //爬塔单体模式
    private static TowerManager tm;

    //仅用来结算的字段
    /// <summary>
    /// 每层爬塔的奖励,用于存储
    /// </summary>
    private Dictionary<int, TowerWin> floorAwardDic;

    /// <summary>
    /// 总的爬塔奖励
    /// </summary>
    private Dictionary<string, int> totalAwardDic;

    /// <summary>
    /// 当前闯过的层数
    /// </summary>
    private int m_nowFloor;

    /// <summary>
    /// Set by setIsAtTopTower; Show_Scene and EveryFiveLayersOfVictory choose their layout by this
    /// flag.
    /// </summary>
    private bool m_isTop = false;

    public bool m_isSettle = false;

    /// <summary>
    /// Starts at 2, and ClearCache resets it to 2.
    /// </summary>
    public int relivePay = 2;

	/// <summary>
	/// Private, so the only instance is the one GetInstance creates on its first call.
	/// </summary>
	private TowerManager (){
		tower_infors = new Dictionary<TowerType, TowerCommonData>();
        floorAwardDic = new Dictionary<int, TowerWin>();
        totalAwardDic = new Dictionary<string, int>();
	}
	
	public static TowerManager GetInstance(){
		if (tm == null)
		{
			tm = new TowerManager();
		}
		return tm;
	}

    /// <summary>
    /// Resets tower info, reward totals, passed floors, relivePay and both flags. floorAwardDic
    /// keeps its entries, so saveTotalAward still skips floors already stored there.
    /// </summary>
    public void ClearCache()
    {
        if (tower_infors != null)
        {
            tower_infors.Clear();
        }
        if (totalAwardDic.Count > 0)
        {
            totalAwardDic.Clear();
        }
        m_nowFloor = 0;
        relivePay = 2;
        m_isTop = false;
        m_isSettle = false;
    }

	public TowerCommonData GetInforByType(TowerType towerType){
		// Returns null for a type that has never been added.
		if (!tower_infors.ContainsKey(towerType)){
			return null;
		}
		TowerCommonData result = null;
		tower_infors.TryGetValue(towerType, out result);
		return result;
	}
	
	/// <summary>
	/// For a new type, the server's records (or null) become its record list, trimmed to the last
	/// two. For a known type, new records are appended and trimmed, and lastTime and nowFloor are
	/// updated only when records came with the message. Every path returns true.
	/// </summary>
	public bool AddInfor(PBMessage.GM_towerinfo towerInfor){
		int t = (int)towerInfor.type;
		TowerCommonData tcd = GetInforByType((TowerType)t);
		
		if (tcd == null){
			//返回的时候不含有战报信息
			if (towerInfor.record == null){
				TowerCommonData container1 = new TowerCommonData((TowerType)t, towerInfor.lastTime, towerInfor.nowFloor, null);
				tower_infors.Add((TowerType)t, container1);
                return true;
			}else{
				//返回的时候含有战报信息
				int count = towerInfor.record.Count;
				List<TowerRecord> iList = new List<TowerRecord>();
				for (int i = 0; i < count; i ++)
				{
					PBMessage.GM_towerRecord record = towerInfor.record[i];
					TowerRecord data = new TowerRecord(record.challengedate, record.floor, record.result);
					iList.Add(data);
				}
				
				TowerCommonData container2 = new TowerCommonData((TowerType)t, towerInfor.lastTime, towerInfor.nowFloor, iList);
                DeleteRecord(container2);
				tower_infors.Add((TowerType)t, container2);
                return true;
			}
		}else{//当字典里面含有当前数据的的时候
            List<TowerRecord> iList = tcd.recordList;
            if (towerInfor.record != null)
            {
                int count = towerInfor.record.Count;
                for (int i = 0; i < count; i++)
                {
                    PBMessage.GM_towerRecord record = towerInfor.record[i];
                    iList.Add(new TowerRecord(record.challengedate, record.floor, record.result));
                }
                DeleteRecord(tcd);
                tcd.lastTime = towerInfor.lastTime;
                tcd.nowFloor = towerInfor.nowFloor;
                tcd.towerType = (TowerType)t;
            }
            return true;
        }
	}

    //删除多余的战斗信息
    private void DeleteRecord(TowerCommonData tcd)
    {
        // Keeps only the two newest records. Example: 5 records give RemoveRange(0, 3), which
        // leaves the former indices 3 and 4.
        if (tcd != null && tcd.recordList != null)
        {
            int count = tcd.recordList.Count;
            if (count > 2)
            {
                tcd.recordList.RemoveRange(0, count - 2);
            }
        }
    }

    //收集胜利后的结算信息
    public void saveTotalAward(int floor, TowerWin award)
    {
        //储存爬了多少层
        setHavedPassFloor(floor-1);
        // Stores floor-1 as the number of passed floors, so an award for floor 4 records 3. Only
        // the first award saved for a floor is kept in floorAwardDic.
        if (!floorAwardDic.ContainsKey(floor))
        {
            floorAwardDic.Add(floor, award);
        }
        //装备
        if (award.m_balltypeid != 0)
        {
            // Ball rewards add their count under the id's string form. Two awards of the same ball
            // with counts 2 and 3 give a total of 5. A zero id is not counted.
            if (totalAwardDic.ContainsKey(award.m_balltypeid.ToString()))
            {
                totalAwardDic[award.m_balltypeid.ToString()] = totalAwardDic[award.m_balltypeid.ToString()] + award.m_ballnum;
            }
            else
            {
                totalAwardDic.Add(award.m_balltypeid.ToString(), award.m_ballnum);
            }
        }
        //buff
        if (award.m_buffobjtypeid != 0)
        {
            // Each buff award adds 1 under its id string. This shares the key space with balls, so
            // equal ids add to one total.
            if (totalAwardDic.ContainsKey(award.m_buffobjtypeid.ToString()))
            {
                totalAwardDic[award.m_buffobjtypeid.ToString()] = totalAwardDic[award.m_buffobjtypeid.ToString()] + 1;
            }
            else
            {
                totalAwardDic.Add(award.m_buffobjtypeid.ToString(), 1);
            }
        }
        //exp
        if (totalAwardDic.ContainsKey("exp"))
        {
            // Experience and money are added on every call, even when the award's value is zero,
            // so both keys exist after the first save.
            totalAwardDic["exp"] = totalAwardDic["exp"] + award.m_expget;
        }
        else
        {
            totalAwardDic.Add("exp",award.m_expget);
        }
        //money
        if (totalAwardDic.ContainsKey("money"))
        {
            totalAwardDic["money"] = totalAwardDic["money"] + award.m_goldget;
        }
        else
        {
            totalAwardDic.Add("money", award.m_goldget);
        }
    }

    //获得总的奖励信息
    public void getTotalAward(out Dictionary<string, int> tmpTotalAward)
    {
        // Hands out the live dictionary; changes made by the caller change TowerManager's totals.
        tmpTotalAward = totalAwardDic;
    }

    //设置当前闯过的层数
    private void setHavedPassFloor(int nowFloor)
    {
        m_nowFloor = nowFloor;
    }

    //获得当前闯过的层数
    public int getHavedPassFloor()
    {
        return m_nowFloor;
    }

    //设置是否在爬塔界面
    public void setIsAtTopTower(bool isTop)
    {
        m_isTop = isTop;
    }

    //获得是否在爬塔界面
    public bool getIsAtTopTower()
    {
        return m_isTop;
    }

    public void setIsOpenSettleWindow(bool isOpen)
    {
        // showAllAward sets this to true, and ClearCache sets it back to false.
        m_isSettle = isOpen;
    }

    //获得是否打开结算界面
    public bool getIsOpenSettleWindow()
    {
        return m_isSettle;
    }
}

/// <summary>
/// Per-type tower state built by AddInfor; recordList is null when the first message for that type
/// had no records.
/// </summary>
public class TowerCommonData
{
	//爬塔的类型
	public TowerType towerType;
	//剩余的战斗时间
	public uint lastTime;
	//爬塔到几层
	public uint nowFloor;
	//战报记录
	public List<TowerRecord> recordList;
	
	public TowerCommonData(TowerType towerType, uint lastTime, uint nowFloor, List<TowerRecord> recordList)
	{
		this.towerType = towerType;
		this.lastTime = lastTime;
		this.nowFloor = nowFloor;
		this.recordList = recordList;
	}
}

/// <summary>
/// One battle report entry, created from a server record with its date string, floor and result.
/// </summary>
public class TowerRecord
{
	//战斗日期
	public string challengeDate;
	//挑战的层数
	public uint floor;
	//挑战的结果
	public bool result;
	
	public TowerRecord(string challengeDate, uint floor, bool result)
	{
		this.challengeDate = challengeDate;
		this.floor = floor;
		this.result = result;
	}
}

/// <summary>
/// 单层结算信息
/// </summary>
public class TowerWin
{
    /// <summary>
    /// Rewards for one floor. UpdateWinInfo treats an id of zero or less as "no item" when it picks
    /// the small panel, and saveTotalAward skips ids equal to zero.
    /// </summary>
    public int m_balltypeid;
    public int m_ballnum;
    public int m_buffobjtypeid;
    public int m_expget;
    public int m_goldget;
}
