/*
 * Drives the tower-battle HUD: the floor number, a per-floor countdown clock with a time-added
 * animation, a 3-2-1 start overlay and the win window. Start registers this object with the tower
 * and Kessen models under the names of its handler methods, and passes StartTime and ExitfbBut to
 * other classes as callbacks. The first TowerServerTime builds the overlay and starts the
 * one-second WaitSeconds countdown, while StartTime arms RunStartTime so the next server time
 * resets the clock and shows the floor or boss banner. FixedUpdate drains m_timee while time_on is
 * set, and additemresult triggers the AddStart and AddTimeScale animation that refills the clock.
 * stateNumber is the step counter shared by WaitSeconds, TimeStart and AddTimeScale, so each
 * sequence is seeded before it starts.
 */
using UnityEngine;
using System.Collections;
using PBMessage;
using FallenTitan;
using ZalveFen;

public class TowerTimeGo : MonoBehaviour
{
    /// <summary>
    /// Allows the time-added animation to start; TimeStart sets it after its second tick and
    /// winOpenwindow clears it so no time is added after a win.
    /// </summary>
    private bool Add_Start = true;

    private UILabel time_label;
    private GameObject time_add;
    private Transform panel;
    private UISprite mainNumber1;
    private UISprite mainNumber2;
    private UISprite mainNumber3;
    private Transform Num_obj;
    private Transform FloorNumObj;
    private int floornumber = 1;

    private UISprite dialogNumber1;
    private UISprite dialogNumber2;
    private UISprite dialogNumber3;
    private Transform dialogLayer;
    private Transform countdown;
    private UISprite title;
    private Transform Number;
    private Transform Boss;

    private GameObject m_First_Obj;

    private bool time_on = false;
    private float timee;
    /// <summary>
    /// Seconds left as a float, reduced by fixed steps and shown truncated to whole seconds.
    /// </summary>
    private float m_timee;
    /// <summary>
    /// True while the time-added animation runs; UpdateTime stops counting down until AddTimeScale
    /// clears it.
    /// </summary>
    private bool Add_time = false;
    private int stateNumber = 0;
    private GameObject First_obj;
    /// <summary>
    /// Set by additemresult; UpdateTime consumes a true value once, and every TimeStart tick clears
    /// it.
    /// </summary>
    private bool addtime_go;
    private bool game_over = false;
    /// <summary>
    /// Floors above this are not drawn, and after a win they lead to the settle-all window instead
    /// of the per-floor one.
    /// </summary>
    public int MaxLevel = 100;
    private TowerWin tower_data;
    private GameObject m_exit_fb;

    /// <summary>
    /// Seconds left from the latest GM_NotifyBattleEndTime; the clock is reset to it at round start
    /// and after each time-added animation.
    /// </summary>
    private int last_time;
    private bool startTime;
    /// <summary>
    /// Counts TowerServerTime calls so the overlay is built only on the first.
    /// </summary>
    private int RunNumber;

    private string leftTimeStr;

    void Start()
    {
        BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Tower);
        BaseModel firstModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Kessen);

        if (model != null)
        {
            model.RegisterViewObject("winOpenwindow", gameObject);
            model.RegisterViewObject("TowerServerTime", gameObject);
            model.RegisterViewObject("getRelivePay", gameObject);
            model.RegisterViewObject("getReliveResult", gameObject);
        }

        if (firstModel != null)
        {
            firstModel.RegisterViewObject("BagFullCapion", gameObject);
        }

        GameGo_manage.GetInstance().is_tower_fb = true;

        WinOrClose.TowerStartTime(StartTime);

        MainDeathTowerFight.OnExitfb(ExitfbBut);
    }
    /// <summary>
    /// m_exit_fb is found in AddObj, so this needs the first server time message to have arrived.
    /// </summary>
    private void ExitfbBut()
    {
        m_exit_fb.gameObject.SetActive(false);
    }

    /// <summary>
    /// Every call refreshes last_time and lets RunStartTime restart the round if StartTime armed
    /// it; only the first call builds the overlay and starts the countdown, ticking once a second
    /// after 0.2 s.
    /// </summary>
    private void TowerServerTime(GM_NotifyBattleEndTime pack)
    {
        last_time = pack.timelast;
        RunStartTime();

        RunNumber++;
        if (RunNumber <= 1)
        {
            panel = transform.Find("Camera/Panel");
            AddObj();
            FirstTimeFloorNum();
            InvokeRepeating("WaitSeconds", 0.2f, 1);
        }
    }

    /// <summary>
    /// Requests the floor from the server one second later and resets the display; the clock itself
    /// restarts on the next TowerServerTime through startTime.
    /// </summary>
    private void StartTime()
    {
        startTime = true;
        Invoke("NextFloorNum", 1);
        FirstStartTime();
    }

    /// <summary>
    /// Needs AddObj and FloorNum to have found m_exit_fb and time_label first.
    /// </summary>
    private void FirstStartTime()
    {
        ChangeimageNum(floornumber);
        Add_time = false;
        game_over = false;

        ShowLeftTime("01:00");
        
        m_exit_fb.gameObject.SetActive(true);
        time_label.gameObject.SetActive(true);
    }

    /// <summary>
    /// Runs once per StartTime: with stateNumber at 0, TimeStart (at 1 s, then every 2 s) turns the
    /// timer on at its first tick and allows time adding at its second.
    /// </summary>
    private void RunStartTime()
    {
        if (startTime)
        {
            m_timee = last_time;
            stateNumber = 0;
            Invoke("GameWinFloorNum", 0.2f);
            InvokeRepeating("TimeStart", 1, 2);
            startTime = false;
        }
    }

    /// <summary>
    /// The panel must contain TimeOrFlooNum, since FloorNumObj is used without a null check;
    /// stateNumber 3 seeds the WaitSeconds countdown.
    /// </summary>
    private void AddObj()
    {
        Transform ptemp = transform.Find("Camera/Panel");
        if (ptemp != null)
            panel = ptemp;

        GameObject tmpObj = Resources.Load("ui/scene_tower/death/siwang/First") as GameObject;
        if (tmpObj != null)
            m_First_Obj = tmpObj;

        ptemp = panel.transform.Find("TimeOrFlooNum");
        if (ptemp != null)
            FloorNumObj = ptemp;
        ptemp = panel.transform.Find("fight/topRight/offset/exit_fb");
        if (ptemp != null)
            m_exit_fb = ptemp.gameObject;

        FloorNumObj.gameObject.SetActive(true);
        stateNumber = 3;

    }

    /// <summary>
    /// FirstFloorNum
    /// </summary>
    private void FirstTimeFloorNum()
    {
        // Creates a fresh First overlay on every call, then looks up its parts by path;
        // dialogLayer and Number are used unchecked, so the overlay must exist.
        if (m_First_Obj != null)
        {
            First_obj = Instantiate(m_First_Obj) as GameObject;
            First_obj.transform.parent = FloorNumObj;
            First_obj.transform.localPosition = new Vector3(-28, 0, 0);
            First_obj.transform.localScale = Vector3.one;
            First_obj.name = "First";
        }

        Transform ptemp = FloorNumObj.Find("First/daojishi");
        if (ptemp != null)
            countdown = ptemp;

        ptemp = FloorNumObj.Find("First/ceng");
        if (ptemp != null)
            dialogLayer = ptemp;

        ptemp = FloorNumObj.Find("First/BOSS");
        if (ptemp != null)
            Boss = ptemp;

        ptemp = dialogLayer.transform.Find("Num");
        if (ptemp != null)
            Number = ptemp;

        ptemp = Number.transform.Find("num0");
        if (ptemp != null)
            dialogNumber1 = ptemp.GetComponent<UISprite>();

        ptemp = Number.transform.Find("num1");
        if (ptemp != null)
            dialogNumber2 = ptemp.GetComponent<UISprite>();

        ptemp = Number.transform.Find("num2");
        if (ptemp != null)
            dialogNumber3 = ptemp.GetComponent<UISprite>();

        ptemp = FloorNumObj.Find("First/daojishi/title");
        if (ptemp != null)
            title = ptemp.GetComponent<UISprite>();
    }

    /// <summary>
    /// Called on every WaitSeconds tick; puts the label back at y -48 and the time_add marker at y
    /// 46, where AddStart begins.
    /// </summary>
    private void FloorNum()
    {
        Transform ptemp = FloorNumObj.Find("Time_label/Label");
        if (ptemp != null)
        {
            time_label = ptemp.GetComponent<UILabel>();
            ShowLeftTime("01:00");
            time_label.transform.localPosition = new Vector3(0, -48, 0);

            ptemp = FloorNumObj.Find("Time_label/time_add");
            time_add = ptemp.gameObject;
            time_add.transform.localPosition = new Vector3(0, 46, 0);
        }

        ptemp = FloorNumObj.Find("FloorNum/Num");
        if (ptemp != null)
        {
            Num_obj = ptemp;
            Num_obj.transform.localPosition = new Vector3(-113, -26, 0);
        }

        ptemp = FloorNumObj.Find("FloorNum/Num/number1");
        if (ptemp != null)
            mainNumber1 = ptemp.GetComponent<UISprite>();

        ptemp = FloorNumObj.Find("FloorNum/Num/number2");
        if (ptemp != null)
            mainNumber2 = ptemp.GetComponent<UISprite>();

        ptemp = FloorNumObj.Find("FloorNum/Num/number3");
        if (ptemp != null)
            mainNumber3 = ptemp.GetComponent<UISprite>();
    }

    /// <summary>
    /// Uses one, two or three digit sprites named c plus the digit and shifts Num_obj left as
    /// digits are added: 47 moves the row to x -128 and shows c4 and c7. Numbers above MaxLevel
    /// change nothing.
    /// </summary>
    public void ChangeimageNum(int num)
    {
        string numstring = num.ToString();
        if (num > MaxLevel) return;

        if (num < 10)
        {
            Num_obj.transform.localPosition = new Vector3(-113, -26, 0);
            mainNumber1.spriteName = "c" + num;
        }
        else if (num >= 10 && num < 100)
        {
            Num_obj.transform.localPosition = new Vector3(-128, -26, 0);
            mainNumber2.gameObject.SetActive(true);
            InstantiateObj(mainNumber1, int.Parse(numstring.Substring(0, 1)));
            InstantiateObj(mainNumber2, int.Parse(numstring.Substring(1, 1)));
        }
        else if (num >= 100 && num <= 200)
        {
            Num_obj.transform.localPosition = new Vector3(-141, -26, 0);
            mainNumber2.gameObject.SetActive(true);
            mainNumber3.gameObject.SetActive(true);
            InstantiateObj(mainNumber1, int.Parse(numstring.Substring(0, 1)));
            InstantiateObj(mainNumber2, int.Parse(numstring.Substring(1, 1)));
            InstantiateObj(mainNumber3, int.Parse(numstring.Substring(2, 1)));
        }
    }

    private void InstantiateObj(UISprite sprite, int number)
    {
        if (sprite != null)
        {
            sprite.spriteName = "c" + number;
            sprite.MakePixelPerfect();
        }
    }

    /// <summary>
    /// With stateNumber seeded at 3 the title shows 3, 2, 1; on the tick it reaches 0 the start
    /// sprite appears, the clock starts 3 below last_time, the overlay goes after 0.5 s and the
    /// repeat stops.
    /// </summary>
    private void WaitSeconds()
    {
        FloorNum();
        if (stateNumber == 0 && title != null)
        {
            title.spriteName = "chuangguankais";
            m_timee = last_time - 3;
            FirstStartTime();
            time_on = true;

            if (First_obj != null)
                Destroy(First_obj.gameObject, 0.5f);

            CancelInvoke("WaitSeconds");
        }
        else
            title.spriteName = stateNumber.ToString();
        title.MakePixelPerfect();
        // Also runs on the final tick, leaving stateNumber at -1 until RunStartTime or AddStart
        // reseeds it.
        stateNumber--;
    }

    /// <summary>
    /// Shows the boss banner on every fifth floor and the floor digits otherwise, then resets
    /// floornumber to 1 so ShowNextLevel waits for floorNumber to supply a new floor.
    /// </summary>
    private void GameWinFloorNum()
    {
        int numbertemp = floornumber;
        FirstTimeFloorNum();
        if (numbertemp % 5 == 0)
        {
            countdown.gameObject.SetActive(false);
            Boss.gameObject.SetActive(true);
        }
        else
        {
            dialogLayer.gameObject.SetActive(true);
            countdown.gameObject.SetActive(false);
            string numstring = numbertemp.ToString();
            int[] listtemp = new int[numstring.Length];
            // Each pass redraws from listtemp filled up to the current index, so the last pass
            // leaves the full number: 23 becomes 2 and 3 at x 0, while 123 shifts the row to x
            // -14.
            for (int i = 0; i < numstring.Length; i++)
            {
                listtemp[i] = int.Parse(numstring[i].ToString());

                // A floor above MaxLevel returns here, skipping the reset of floornumber and the
                // overlay's destruction.
                if (numbertemp > MaxLevel) return;

                if (numbertemp < 10)
                {
                    dialogNumber1.spriteName = numbertemp.ToString();
                    dialogNumber1.MakePixelPerfect();
                }
                else if (numbertemp >= 10 && numbertemp < 100)
                {
                    Number.transform.localPosition = new Vector3(0, 180, 0);
                    FTFunctionClass.ChangeSprite(dialogNumber1.gameObject, listtemp[0].ToString());
                    FTFunctionClass.ChangeSprite(dialogNumber2.gameObject, listtemp[1].ToString());
                    dialogNumber2.gameObject.SetActive(true);
                }
                else if (numbertemp >= 100 && numbertemp <= 200)
                {
                    Number.transform.localPosition = new Vector3(-14, 180, 0);
                    FTFunctionClass.ChangeSprite(dialogNumber1.gameObject, listtemp[0].ToString());
                    FTFunctionClass.ChangeSprite(dialogNumber2.gameObject, listtemp[1].ToString());
                    FTFunctionClass.ChangeSprite(dialogNumber3.gameObject, listtemp[2].ToString());
                    dialogNumber2.gameObject.SetActive(true);
                    dialogNumber3.gameObject.SetActive(true);
                }
            }
        }

        floornumber = 1;
        if (First_obj != null)
            Destroy(First_obj.gameObject, 2.0f);
    }

    /// <summary>
    /// Inside FixedUpdate Time.deltaTime gives the fixed timestep, so the clock drains in game-time
    /// seconds.
    /// </summary>
    void FixedUpdate()
    {
        if (time_on)
        {
            UpdateTime();
        }
    }

    private void NextFloorNum()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        client.SendMessageEmpty((int)GameMessage.SM_REQUEST_TOWER_FLOOR);
    }

    void TimeStart()
    {
        // Drops any additemresult that arrived before this tick.
        addtime_go = false;
        stateNumber++;
        if (stateNumber == 1)
        {
            time_on = true;
        }
        else
        {
            Add_Start = true;
            CancelInvoke("TimeStart");
        }
    }

    /// <summary>
    /// A pending addtime_go, with Add_Start allowed, starts the animation and pauses the countdown
    /// through Add_time; otherwise m_timee falls while positive. The cast truncates, so 59.7 shows
    /// 59.
    /// </summary>
    void UpdateTime()
    {
        if (!game_over)
        {
            if (!Add_time)
            {
                if (addtime_go && Add_Start)
                {
                    InvokeRepeating("AddStart", 0.1f, 0.05f);
                    // Called once directly so the first step is not delayed by the 0.1 s repeat
                    // start.
                    AddStart();
                    Add_time = true;
                    addtime_go = false;
                }
                else
                {
                    if (m_timee > 0)
                    {
                        m_timee -= Time.deltaTime;
                    }
                }
            }
            ShowLeftTime((int)m_timee);
        }
        else
        {
            // Once game_over is set the clock stops, the label is hidden and shows zero.
            time_on = false;
            addtime_go = false;
            time_label.gameObject.SetActive(false);
            ShowLeftTime(0);
        }
    }


    /// <summary>
    /// Moves the marker up 10 units per step from 46: through y 216 (17 steps) it resends the
    /// effect, above 220 it sends a destroy event and enlarges the marker, and at y 286 (step 24)
    /// it hides the marker, refills the clock and starts the shake.
    /// </summary>
    private void AddStart()
    {
        time_add.transform.gameObject.SetActive(true);
        time_add.transform.localPosition += new Vector3(0, 10, 0);
        if (time_add.transform.localPosition.y <= 220)
        {
            EntranceEffectEvent eEvent = new EntranceEffectEvent(null, time_add.transform, new Vector3(0, 0, 0), "ui_effect48", "ui/UiEffect/ui_effect48");
            ClientEvent.singleton().sendEvent(EventId.TowerTimeEffect, eEvent);
        }
        else
        {
            EntranceEffectEvent eEvent = new EntranceEffectEvent(null, time_add.transform, new Vector3(0, 0, 0), "ui_effect48", string.Empty);
            ClientEvent.singleton().sendEvent(EventId.DestroyEffect, eEvent);
            time_add.transform.localScale = new Vector3(32, 32, 32);
        }

        if (time_add.transform.localPosition.y >= 280)
        {
            stateNumber = 0;
            InvokeRepeating("AddTimeScale", 0.02f, 0.2f);
            time_add.transform.localPosition = new Vector3(0, 46, 0);
            time_add.gameObject.SetActive(false);
            m_timee = last_time;
            CancelInvoke("AddStart");
        }
    }

    /// <summary>
    /// From stateNumber 0 every 0.2 s: 1 moves the label 20 right, 2 moves it back, 3 resumes the
    /// countdown and stops the repeat, so the label ends where it began.
    /// </summary>
    private void AddTimeScale()
    {
        switch (stateNumber)
        {
            case 0:
                time_label.transform.localScale = new Vector3(24, 24, 1);
                break;
            case 1:
                time_label.transform.localPosition += new Vector3(20, 0, 0);
                break;
            case 2:
                time_label.transform.localPosition -= new Vector3(20, 0, 0);
                break;
            case 3:
                time_label.transform.localScale = new Vector3(24, 24, 1);
                Add_time = false;
                CancelInvoke("AddTimeScale");
                break;
        }
        stateNumber++;
    }

    /// <summary>
    /// 75 seconds gives 1 and 15; the NGUI colour tag is red at 10 seconds or below and green from
    /// 11.
    /// </summary>
    public void ShowLeftTime(int time)
    {
        int minute = time / 60;
        int second = time % 60;

        string stime = string.Join(":", new string[]{MathOperation.CalculateTime(minute), 
                                                     MathOperation.CalculateTime(second),});

        if (minute <= 0 && second <= 10)
            stime = "[FF0000]" + stime;
        else
            stime = "[00FF00]" + stime;


        ShowLeftTime(stime);
    }

    /// <summary>
    /// The prefix is the localized text plus two spaces, built once; with no label found yet the
    /// text is dropped.
    /// </summary>
    private void ShowLeftTime(string time)
    {
        if (string.IsNullOrEmpty(leftTimeStr))
        {
            leftTimeStr = "  ".Insert(0, Localization.Localize("left time"));
        }

        if (time_label != null)
            time_label.text = time.Insert(0, leftTimeStr);
    }

    /// <summary>
    /// Stops the clock on the next fixed step, blocks further time adding, records the award for
    /// the current floornumber, then polls ShowNextLevel every 0.02 s.
    /// </summary>
    private void winOpenwindow(TowerWin win_data)
    {
        game_over = true;
        Add_Start = false;
        tower_data = win_data;

        TowerManager.GetInstance().saveTotalAward(floornumber, win_data);
        InvokeRepeating("ShowNextLevel", 0.02f, 0.02f);
    }

    /// <summary>
    /// A floor within MaxLevel opens the result window; one above it opens nothing here, and either
    /// way polling stops.
    /// </summary>
    private void ShowNextLevel()
    {
        if (floornumber != 1)
        {
            if (floornumber > MaxLevel)
            {
            }
            else
            {
                StartCoroutine(OpenWindWait(tower_data, 0));
            }
            CancelInvoke("ShowNextLevel");
        }
    }

    IEnumerator OpenWindWait(TowerWin win_data, float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        GTScene scene = FallenTitan.FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_tower/death/siwang/ui",
        GTWindow.WindowLayer.SubWindow, typeof(FTwindowforopen), OpenWindow);
    }

    /// <summary>
    /// If floornumber has passed MaxLevel by now the settle-all window shows; otherwise the
    /// per-floor win info with the stored TowerWin.
    /// </summary>
    private void OpenWindow(GTWindow win)
    {
        if (win == null)
        {
            return;
        }
        WinOrClose opentower = win.GetComponent<WinOrClose>();
        opentower.Show_Scene(true, false);

        if (floornumber > MaxLevel)
        {
            opentower.showSettleWinAllWindow();
        }
        else
        {
            opentower.UpdateWinInfo(tower_data, floornumber, last_time);
        }
    }

    private void BagFullCapion(PBMessage.GM_BagFullNotify pdata)
    {

    }

    /// <summary>
    /// A true value makes the next UpdateTime start the time-added animation if Add_Start allows
    /// it.
    /// </summary>
    public void additemresult(bool result)
    {
        addtime_go = result;
    }

    public void GameOver(bool result)
    {
        game_over = result;
    }

    /// <summary>
    /// A value other than 1 also releases a waiting ShowNextLevel.
    /// </summary>
    public void floorNumber(int number)
    {
        floornumber = number;
    }

    public void openWinorLost()
    {
        // If the current state is not a MainDeathTowerFight, the as cast yields null and the next
        // call throws.
        MainDeathTowerFight StateState = MainManage.GetInstance().m_state as MainDeathTowerFight;
        StateState.ShowTowerBattleEndResult(false, 1.0f);
    }

    public void getRelivePay(PBMessage.GM_NotifyReliveFee pdata)
    {
        TowerManager.GetInstance().relivePay = pdata.cost;
    }
}
