/*
 * Drives a Unity window that opens a consumable item one or more times. A select panel picks the
 * count and mode, a progress bar runs, and each completed bar sends a use request through the
 * goods-use model. Replies arrive as text records through methods whose names are registered with
 * that model: ProcessRoleBuff parses buff records and unlocks the two mode checkboxes, while
 * ProcessPocketPotinfo parses reward records, shows them, and through Openfinishresult restarts
 * the bar until the chosen count has been sent. opennum, opencount, efficient, opentime and the
 * static isdouble are shared across these steps, and the item being opened is read from
 * pocketpotmanager's shared GoodsInfo. sealmanager is a separate lazily created singleton holding
 * its own GoodsInfo.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using ZalveFen;

//==============封印===================

public class sealmanager
{
    /// <summary>
    /// Static, so every caller of GetInstance sees the same instance once it has been created.
    /// </summary>
    private static sealmanager m_instance = null;

    /// <summary>
    /// Shared goods record; callers read and write its fields directly through the instance.
    /// </summary>
    public GoodsInfo m_ObjInfo = new GoodsInfo();

    /// <summary>
    /// Returns the single instance, creating it on the first call.
    /// </summary>
    public static sealmanager GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new sealmanager();
        }

        return m_instance;
    }
}


/// <summary>
/// Window script whose handlers are invoked by UI events and by the goods-use model.
/// </summary>
public class ui_event_pocketpot : MonoBehaviour
{
    /// <summary>
    /// One-shot gate that stays true until the bar has been filled, so the completion branch runs
    /// only once per bar run.
    /// </summary>
    private bool load;
    /// <summary>
    /// Keeps ReadSliderLine's loop alive; it is cleared right after the send step, which ends the
    /// coroutine.
    /// </summary>
    private bool conect;
    /// <summary>
    /// Set when the bar completes; the same loop iteration then sends the use request.
    /// </summary>
    private bool couldsend;
    /// <summary>
    /// Lets one OnSliderChange call be skipped after the arrow buttons move the slider themselves.
    /// </summary>
    private bool flag;
    /// <summary>
    /// True while Checkbox2 is ticked: shorter bar, a visible count selector, and rewards cloned
    /// into pot_finish2 instead of written to the single pot_finish slot.
    /// </summary>
    private bool efficient;
    public List<buffinfo> Buff = new List<buffinfo>();
    /// <summary>
    /// Incremented once per request sent; comparing it with opencount decides whether another open
    /// follows.
    /// </summary>
    private int opennum;//单次开启数量
    /// <summary>
    /// Kept between 1 and maxopencount by OnSliderChange and the arrow buttons.
    /// </summary>
    private int opencount;//批量开启的个数
    /// <summary>
    /// Upper bound for opencount and the scale used to map the 0–1 slider value to a count.
    /// </summary>
    private int maxopencount;
    /// <summary>
    /// 0 shows the double picture in Openfinishresult and 1 hides it. Checbox1Onclicked sets it,
    /// and initializeData resets it to 1.
    /// </summary>
    public static int isdouble;//双倍开启的Buff
    //进度条
    private float opentime;
    /// <summary>
    /// Bar progress, advanced by 0.1 per coroutine step; the bar shows starttime / opentime, and
    /// opentime is 10 in normal mode or 5 in efficient mode.
    /// </summary>
    private float starttime;
    /// <summary>
    /// Resolved from child paths in selectnumsliderinit; slider and OpenCounts drive count
    /// selection.
    /// </summary>
    private GameObject slider;
    private GameObject programbar;
    private GameObject OpenCounts;
    private GameObject title1;
    /// <summary>
    /// typeid copied from pocketpotmanager's GoodsInfo and used only to look up the window title.
    /// </summary>
    private uint objtypeid;

    void Start()
    {
        // Defaults are set before anything else reads opentime, opencount or isdouble.
        initializeData();
        // Registers this GameObject with the goods-use model under four names that match methods
        // of this class, then sends "noticopenselectnum" with no payload.
        BaseModel curModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoodsUse);
        if (curModel != null)
        {
            curModel.RegisterViewObject("ProcessRoleBuff", gameObject);
            curModel.RegisterViewObject("OpenPotpanelUI", gameObject);
            curModel.RegisterViewObject("ProcessPocketPotinfo", gameObject);
            curModel.RegisterViewObject("closePocketpoetUI", gameObject);

            curModel.notifyfunction("noticopenselectnum", null);
        }
        
        // FindGameObject also resets opencount to 1 through selectnumsliderinit, after
        // initializeData has already set it.
        FindGameObject();
    }

    void Update()
    {

    }

    //读取秒数的进度条
    IEnumerator ReadSliderLine()
    {
        // Each step waits 0.01 s and adds 0.1 to starttime. With opentime 10, starttime needs
        // about 101 steps to pass 10; with opentime 5 it needs about 51. The load gate then fills
        // the bar and sets couldsend, and that same step sends at most one use request and stops
        // the loop.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/10094.mp3"));
        while (conect)
        {
            yield return new WaitForSeconds(0.01f);
            if (starttime <= opentime)
            {
                // The fraction climbs from 0 toward 1; for example, starttime 2.5 with opentime 5
                // gives 0.5.
                programbar.GetComponent<UISlider>().sliderValue = starttime / opentime;
                starttime += 0.1f;
            }
            else
            {
                if (load)
                {
                    programbar.GetComponent<UISlider>().sliderValue = 1;
                    load = false;
                    couldsend = true;
                }
            }
            if (couldsend)
            {
                // Sends only while fewer requests than the selected count have gone out. For
                // opencount 3, sends move opennum 0→1, 1→2 and 2→3, and a fourth run ends without
                // sending.
                if (opennum < opencount)
                {
                    opennum += 1;
                    sendmessageuseobject(pocketpotmanager.GetInstance().m_ObjInfo);
                }
                // Both flags are cleared even when nothing was sent, so the coroutine always ends
                // once the bar has completed.
                couldsend = false;
                conect = false;
            }
        }
    }

    /// <summary>
    /// Defaults for a fresh window: a 10-unit bar, one open, up to 30 selectable opens, and double
    /// mode off.
    /// </summary>
    void initializeData()
    {
        conect = false;
        opentime = 10;
        starttime = 0;
        opennum = 0;
        maxopencount = 30;
        opencount = 1;
        load = true;
        isdouble = 1;
    }

    //进度条开始
    void processbarstartmoving()
    {
        // Resets progress and re-arms load so the next bar can send again; OpenPotpanelUI calls
        // this for every open.
        conect = true;
        starttime = 0;
        load = true;
        StartCoroutine(ReadSliderLine());
    }

    //取消按钮
    void Btn_PocketPotExit()
    {
        // Plays the close sound and asks the window manager to close this object.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        GTWindowManager.closeWindow(gameObject);
    }

    //开启完成结果
    IEnumerator Openfinishresult()
    {
        // Runs after each reward reply. It stops the spinning box, hides cancel and plays the
        // finish effect. After 1.3 s it shows pot_finish in normal mode, then either starts the
        // next open or shows the final button.
        GameObject btncancel = transform.Find("Camera/Anchor/Panel/pot_extract/Btn_cancel").gameObject;
        GameObject m_picture = transform.Find("Camera/Anchor/Panel/pot_extract/giftboxpicture").gameObject;
        GameObject doublepicture = transform.Find("Camera/Anchor/Panel/pot_finish/double_picture").gameObject;

        //双倍图片
        if (isdouble == 0)//双倍红包
        {
            doublepicture.SetActive(true);
        }
        else if (isdouble == 1)//非双倍
        {
            doublepicture.SetActive(false);
        }

        // The box is frozen so the result is shown still; OpenPotpanelUI turns the rotation and
        // the cancel button back on for the next open.
        btncancel.SetActive(false);
        m_picture.GetComponent<TweenRotation>().enabled = false;
        m_picture.transform.localEulerAngles = Vector3.zero;
        StartPlay_animation();

        yield return new WaitForSeconds(1.3f);

        // In efficient mode pot_finish is skipped, because rewards collect in pot_finish2, which
        // OpenPotpanelUI shows.
        if (!efficient)
            OpenFinishUI();

        // More opens remain, so after another second it checks that the consumable bag still holds
        // an item of the same typeid before starting another bar.
        if (opennum < opencount)
        {
            yield return new WaitForSeconds(1);
            Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);
            
            // When the bag lookup returns null, the coroutine ends with neither another open nor
            // the final button.
            if (bag != null)
            {
                GoodsInfo objinfo = pocketpotmanager.GetInstance().m_ObjInfo;
                // Ends the coroutine without showing the final button.
                if (objinfo == null)
                    yield break ;
                BagObject bagobj = bag.getObjectByTypeID((UInt32)objinfo.typeid);
                if (bagobj != null)
                {
                    // If the stored grid no longer holds anything, the shared GoodsInfo is
                    // retargeted to the grid and GMID of the object found by typeid, so the next
                    // request names an existing item.
                    if (bag.getGridByIndex(objinfo.grid) == null)
                    {
                        pocketpotmanager.GetInstance().m_ObjInfo.grid = bag.getGridByGMID(bagobj.GMID);
                        pocketpotmanager.GetInstance().m_ObjInfo.Gmid = bagobj.GMID;
                    }
                    // Restarts the bar. Its end sends the next request, whose reply re-enters this
                    // coroutine.
                    OpenPotpanelUI();
                }
                else
                {
                    // No item of that type is left, so the player gets a localized OK dialog and
                    // the sequence ends early.
                    GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
                    GTWindowManager.DialogBox(scene, Localization.Localize("pocketpotisnotenough"), GTDialog.DialogStyle.OK, null);
                    open_pocketpot_finish();
                }
            }
        }
        else
        {
            open_pocketpot_finish();
        }
    }

    /// <summary>
    /// Final state: shows pot_finish2's Btn_sure and hides the extract page.
    /// </summary>
    void open_pocketpot_finish()
    {
        GameObject next = transform.Find("Camera/Anchor/Panel/pot_finish2/Btn_sure").gameObject;
        GameObject frontpage = transform.Find("Camera/Anchor/Panel/pot_extract").gameObject;
        next.SetActive(true);
        frontpage.SetActive(false);
    }

    //开启结束图片框的开启动画
    void StartPlay_animation()
    {
        // Clones the effect template into the same parent at a fixed offset on every call, so each
        // completed open adds a new effect instance.
        GameObject effectfinsh = transform.Find("effectCamera/effectAnchor/26_01").gameObject;
        if (effectfinsh != null)
        {
            GameObject efftctobj = Instantiate(effectfinsh) as GameObject;
            efftctobj.transform.parent = effectfinsh.transform.parent;
            efftctobj.transform.localScale = Vector3.one;
            efftctobj.transform.localPosition = new Vector3(-240, 70, 0);
            efftctobj.gameObject.SetActive(true);
        }
    }
    //物品开启完成后的UI转换
    void OpenFinishUI()
    {
        // Swaps the extract page for the result page using the shared dialog tween.
        GameObject pot_extract = transform.Find("Camera/Anchor/Panel/pot_extract").gameObject;
        GameObject pot_finish = transform.Find("Camera/Anchor/Panel/pot_finish").gameObject;
        UI_tween_style.GetInstance().Dialog_TweenStyle(pot_finish);
        pot_extract.SetActive(false);
        pot_finish.SetActive(true);
    }

    /// <summary>
    /// Forwards the goods record to the model as "SendUsePocketpotMsg"; does nothing when the model
    /// is not found.
    /// </summary>
    void sendmessageuseobject(GoodsInfo ObjInfo)
    {
        BaseModel curModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoodsUse);
        if (curModel != null)
        {
            curModel.notifyfunction("SendUsePocketpotMsg", ObjInfo);
        }
    }

    /// <summary>
    /// Parses buff records of the form "id,times,left;" and appends one buffinfo to Buff per ';'.
    /// For example, "1,3600,0;9,120,3;" adds {1,3600,0} and {9,120,3}. Text after the last ';' is
    /// dropped, and characters after a third comma are ignored. An empty or non-numeric field logs
    /// the error and stops all parsing, keeping the records already added.
    /// </summary>
    void secondresultbuffResolving(string result)
    {
        int Fenjusymbol = 0;//分隔符的计数
        int Splitsymbol = 0;
        string Buffid = string.Empty;
        string Bufftimes = string.Empty;
        string Leavecount = string.Empty;
        foreach (char re in result)
        {
            if (re == ',')
            {
                Fenjusymbol++;
            }
            else if (re == ';')
            {
                buffinfo curinfo = new buffinfo();
                try
                {
                    // Convert.ToInt32 throws on an empty or non-numeric string, which sends
                    // control to the catch below.
                    curinfo.buffid = Convert.ToInt32(Buffid);
                    curinfo.bufftimes = Convert.ToInt32(Bufftimes);
                    curinfo.buffleavecount = Convert.ToInt32(Leavecount);
                }
                catch (Exception e)
                {
                    Helper.Log("error:" + e.ToString());
                    break;
                }

                Buff.Add(curinfo);
                Splitsymbol++;
                Buffid = string.Empty;
                Bufftimes = string.Empty;
                Leavecount = string.Empty;
                // Resets the comma count so the next record starts again with its id field.
                Fenjusymbol = 0;
            }
            else
            {
                // The field is chosen by how many commas this record has seen so far: 0 is the id,
                // 1 the time, 2 the remaining count.
                if (Fenjusymbol == 0)
                {
                    Buffid += re;
                }
                if (Fenjusymbol == 1)
                {
                    Bufftimes += re;
                }
                if (Fenjusymbol == 2)
                {
                    Leavecount += re;
                }
            }
        }
    }

    /// <summary>
    /// Reward reply handler: shows every "typeid,count;" record, then runs the finish sequence.
    /// efficient is checked further down, in startloadingicon and Openfinishresult.
    /// </summary>
    void ProcessPocketPotinfo(string result)
    {
        if (efficient)
        {
            resolvingsecond_result(result);
            StartCoroutine("Openfinishresult");
        }
        else
        {
            resolvingsecond_result(result);
            StartCoroutine("Openfinishresult");

        }
    }

    /// <summary>
    /// Buff reply handler. It locks both checkboxes, unlocks the one each known buff allows, starts
    /// countdowns, then switches to the select panel.
    /// </summary>
    void ProcessRoleBuff(string result)
    {
        secondresultbuffResolving(result);
        
        GameObject HahaSelectNum = transform.Find("Camera/Anchor/Panel Select/Checkbox1").gameObject;
        GameObject DoubleScore = transform.Find("Camera/Anchor/Panel Select/Checkbox2").gameObject;

        // Both checkboxes start disabled and unchecked, so one stays locked unless its buff id
        // appears in Buff.
        if (HahaSelectNum != null && DoubleScore != null)
        {
            HahaSelectNum.GetComponent<BoxCollider>().enabled = false;
            HahaSelectNum.GetComponent<UICheckbox>().isChecked = false;
            DoubleScore.GetComponent<BoxCollider>().enabled = false;
            DoubleScore.GetComponent<UICheckbox>().isChecked = false;
        }

        for (int i = 0; i < Buff.Count; i++)
        {
            // Buff id 1 unlocks and ticks Checkbox2. With positive remaining time it also starts a
            // type 2 countdown that later unticks and locks that checkbox.
            if (Buff[i].buffid == 1)//双倍开启
            {
                GameObject remaintimes_2word_label = transform.Find("Camera/Anchor/Panel Select/background/able_2/times_2").gameObject;

                UILabel Label2 = remaintimes_2word_label.GetComponent<UILabel>();

                int remaintimes = Buff[i].bufftimes;//剩余的时间
                if (remaintimes > 0)
                {
                    StartCoroutine(StartTimer(remaintimes, Label2, 2));

                    GameObject remaintimes_able2 = transform.Find("Camera/Anchor/Panel Select/background/able_2").gameObject;
                    GameObject remaintimes_enable2 = transform.Find("Camera/Anchor/Panel Select/background/enable_2").gameObject;
                    if (remaintimes_able2 != null && remaintimes_enable2 != null)
                    {
                        remaintimes_able2.SetActive(true);
                        remaintimes_enable2.SetActive(false);
                    }
                }

                // Applied whether or not any time remains.
                DoubleScore.GetComponent<BoxCollider>().enabled = true;
                DoubleScore.GetComponent<UICheckbox>().isChecked = true;
            }

            // Buff id 9 unlocks and ticks Checkbox1.
            if (Buff[i].buffid == 9)//哈哈牌可以选择数量
            {
                GameObject hahagametimes = transform.Find("Camera/Anchor/Panel Select/Count_times").gameObject;//次数
                GameObject remaintimes_1word_label = transform.Find("Camera/Anchor/Panel Select/background/able_1/times_1").gameObject;
                HahaSelectNum.GetComponent<BoxCollider>().enabled = true;
                HahaSelectNum.GetComponent<UICheckbox>().isChecked = true;
                if (remaintimes_1word_label != null && hahagametimes != null)
                {
                    UILabel Label1 = remaintimes_1word_label.GetComponent<UILabel>();
                    

                    // Shows 8 minus the remaining count; for example, buffleavecount 3 shows 5.
                    hahagametimes.GetComponent<UILabel>().text = (8 - Buff[i].buffleavecount).ToString();

                    int remaintimes = Buff[i].bufftimes;//剩余的时间
                    if (remaintimes > 0)
                    {
                        // Type 1 countdown; at zero it calls Checbox1Onclicked(false) and locks
                        // Checkbox1.
                        StartCoroutine(StartTimer(remaintimes, Label1, 1));

                        GameObject remaintimes_able1 = transform.Find("Camera/Anchor/Panel Select/background/able_1").gameObject;
                        GameObject remaintimes_enable1 = transform.Find("Camera/Anchor/Panel Select/background/enable_1").gameObject;

                        if (remaintimes_able1 != null && remaintimes_enable1 != null)
                        {
                            remaintimes_able1.SetActive(true);
                            remaintimes_enable1.SetActive(false);
                        }
                    }
                }
            }
        }
        OpenSelectNumUI();
    }

    /// <summary>
    /// Hides the main panel, then shows the select panel with the dialog tween.
    /// </summary>
    void OpenSelectNumUI()
    {
        GameObject pocketpotmain = transform.Find("Camera/Anchor/Panel").gameObject;
        GameObject pocketpotselect = transform.Find("Camera/Anchor/Panel Select").gameObject;
        if (pocketpotmain == null)
            return;
        pocketpotmain.SetActive(false);
        if (pocketpotselect == null)
            return;
        pocketpotselect.SetActive(true);

        UI_tween_style.GetInstance().Dialog_TweenStyle(pocketpotselect);
    }

    /// <summary>
    /// Starts one open. It resets the extract page (spinning box, cancel button), hides the select
    /// panel and pot_finish, and in efficient mode shows pot_finish2 so cloned rewards stay visible
    /// across opens. It then runs the bar. It is reached from the model's "OpenPotpanelUI"
    /// notification and from Openfinishresult for each further open.
    /// </summary>
    void OpenPotpanelUI()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

        GameObject pocketpotmain = transform.Find("Camera/Anchor/Panel").gameObject;
        GameObject pocketpotselect = transform.Find("Camera/Anchor/Panel Select").gameObject;
        GameObject frontpage = transform.Find("Camera/Anchor/Panel/pot_extract").gameObject;
        GameObject next = transform.Find("Camera/Anchor/Panel/pot_finish").gameObject;
        GameObject next2 = transform.Find("Camera/Anchor/Panel/pot_finish2").gameObject;

        GameObject btncancel = transform.Find("Camera/Anchor/Panel/pot_extract/Btn_cancel").gameObject;
        GameObject m_picture = transform.Find("Camera/Anchor/Panel/pot_extract/giftboxpicture").gameObject;
        m_picture.GetComponent<TweenRotation>().enabled = true;
        btncancel.SetActive(true);

        
        if (pocketpotmain == null )
            return;
        pocketpotmain.SetActive(true);
        if (pocketpotselect == null)
            return;
        pocketpotselect.SetActive(false);
        frontpage.SetActive(true);
        next.SetActive(false);

        if (efficient)
        {
            next2.SetActive(true);
        }
        else
        {
            UI_tween_style.GetInstance().Dialog_TweenStyle(frontpage);
        }

        processbarstartmoving();
    }

    void FindGameObject()
    {
        // Caches the bar and title, sets the title to the current item's name shortened by
        // ShowTitleWords, then resets the count selector.
        programbar = transform.Find("Camera/Anchor/Panel/pot_extract/Progress Bar").gameObject;
        title1 = transform.Find("Camera/Anchor/Panel/pot_extract/Label").gameObject;

        objtypeid = (uint)pocketpotmanager.GetInstance().m_ObjInfo.typeid;
        // A typeid of 0 skips the lookup, so the title keeps its existing text.
        if (objtypeid != 0 && objtypeid > 0)
        {
            Type_Object obj = Local_Type_Object.getInstance().GetObj(objtypeid);
            if (obj != null)
            {
                title1.GetComponent<UILabel>().text = ShowTitleWords(obj.m_name);
            }
        }
        selectnumsliderinit();
    }

    /// <summary>
    /// Puts the selector back to count 1, with the slider at 0 and the label "1".
    /// </summary>
    void selectnumsliderinit()
    {
        slider = transform.Find("Camera/Anchor/Panel Select/Numselect/Slider").gameObject;
        OpenCounts = transform.Find("Camera/Anchor/Panel Select/Numselect/OpenCounts").gameObject;
        slider.GetComponent<UISlider>().sliderValue = 0;
        OpenCounts.GetComponent<UILabel>().text = "1";
        opencount = 1;
    }
    /// <summary>
    /// Names longer than 8 characters become their first 8 characters plus "..."; a 10-character
    /// name gives 8 characters and "...". Names of 8 or fewer characters are returned unchanged.
    /// </summary>
    string ShowTitleWords(string titlename)
    {
        int Strcount = 0;
        if (titlename.Length > 8)
        {
            Strcount = 8;
        }
        else
            return titlename;
        string returntitlename = string.Empty;
        for (int i = 0; i < Strcount; i++)
        {
            char temp = titlename[i];
            returntitlename += temp;
        }
        return returntitlename + "...";
    }

    /// <summary>
    /// Maps the slider to a count by multiplying by maxopencount and truncating: 0.5 gives 15, 0.99
    /// gives 29, 1 gives 30, and anything below 1/30 gives 0, which is raised to 1. When flag is
    /// false it only sets flag, skipping one recomputation after an arrow button wrote the slider
    /// itself.
    /// </summary>
    void OnSliderChange()
    {
        if (flag)
        {
            float num = slider.GetComponent<UISlider>().sliderValue;
            opencount = (int)(num * maxopencount);
            if (opencount == 0)
                opencount = 1;
            OpenCounts.GetComponent<UILabel>().text = opencount.ToString();
        }
        else
            flag = true;
    }

    /// <summary>
    /// Steps the count down by one, never below 1, and moves the slider to match: 16 becomes 15,
    /// which sets 15/30 = 0.5.
    /// </summary>
    void SelectNumLeft()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        flag = false;
        if (opencount > 1)
        {
            opencount -= 1;
            OpenCounts.GetComponent<UILabel>().text = opencount.ToString();
            slider.GetComponent<UISlider>().sliderValue = (float)opencount / (float)maxopencount;
        }
    }

    /// <summary>
    /// Steps the count up, never above maxopencount; 29 becomes 30 and puts the slider at 1.
    /// </summary>
    void SelectNumRight()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        flag = false;
        if (opencount < maxopencount)
        {
            opencount += 1;
            OpenCounts.GetComponent<UILabel>().text = opencount.ToString();
            slider.GetComponent<UISlider>().sliderValue = (float)opencount / (float)maxopencount;
        }
    }

    /// <summary>
    /// The parameter flag hides the field of the same name, so the slider's flag field is untouched
    /// here. Ticked: isdouble becomes 0, the "Image Button common" button is disabled and recolored
    /// with true, and the other button is enabled and recolored with false. Unticked: isdouble
    /// becomes 1, and the buttons swap back only when Checkbox2 is also unticked, because Checkbox2
    /// applies the same layout.
    /// </summary>
    void Checbox1Onclicked(bool flag)
    {
        GameObject Every = transform.Find("Camera/Anchor/Panel Select/Button group/Image Button common").gameObject;//必给
        GameObject Random = transform.Find("Camera/Anchor/Panel Select/Button group/Image Button implement").gameObject;
        GameObject Checkbox2 = transform.Find("Camera/Anchor/Panel Select/Checkbox2").gameObject;//双倍开启框
        GameObject Checkbox1 = transform.Find("Camera/Anchor/Panel Select/Checkbox1").gameObject;//一键开启框

        Checkbox1.GetComponent<UICheckbox>().isChecked = flag;
        if (flag)
        {
            isdouble = 0;
            Every.GetComponent<BoxCollider>().enabled = false;
            GameObject Every_picture = Every.transform.FindChild("picture").gameObject;
            GameObject Every_background = Every.transform.FindChild("Background").gameObject;
            if(Every_picture !=null && Every_background != null)
            {
                FallenTitan.FTFunctionClass.ChangeSpriteColor(Every_picture.transform, true);
                FallenTitan.FTFunctionClass.ChangeSpriteColor(Every_background.transform, true);
            }
            Random.GetComponent<BoxCollider>().enabled = true;
            GameObject Random_picture = Random.transform.FindChild("picture").gameObject;
            GameObject Random_background = Random.transform.FindChild("Background").gameObject;
            if (Random_picture != null && Random_background != null)
            {
                FallenTitan.FTFunctionClass.ChangeSpriteColor(Random_picture.transform, false);
                FallenTitan.FTFunctionClass.ChangeSpriteColor(Random_background.transform, false);
            }
        }
        else
        {
            isdouble = 1;
            if (Checkbox2.GetComponent<UICheckbox>().isChecked == false)
            {
                Every.GetComponent<BoxCollider>().enabled = true;
                GameObject Every_picture = Every.transform.FindChild("picture").gameObject;
                GameObject Every_background = Every.transform.FindChild("Background").gameObject;
                if (Every_picture != null && Every_background != null)
                {
                    FallenTitan.FTFunctionClass.ChangeSpriteColor(Every_picture.transform, false);
                    FallenTitan.FTFunctionClass.ChangeSpriteColor(Every_background.transform, false);
                }
                Random.GetComponent<BoxCollider>().enabled = false;
                GameObject Random_picture = Random.transform.FindChild("picture").gameObject;
                GameObject Random_background = Random.transform.FindChild("Background").gameObject;
                if (Random_picture != null && Random_background != null)
                {
                    FallenTitan.FTFunctionClass.ChangeSpriteColor(Random_picture.transform, true);
                    FallenTitan.FTFunctionClass.ChangeSpriteColor(Random_background.transform, true);
                }
            }
        }
    }

    /// <summary>
    /// First resets the count to 1. Ticked: shows the count selector, hides the tip picture, sets
    /// opentime to 5, turns on efficient mode and applies the same button layout as Checkbox1.
    /// Unticked: sets opentime to 10, turns off efficient mode, and restores the buttons only when
    /// Checkbox1 is also unticked.
    /// </summary>
    void Checbox2Onclicked(bool flag)
    {
        selectnumsliderinit();
        GameObject selectnum = transform.Find("Camera/Anchor/Panel Select/Numselect").gameObject;
        GameObject pictrue_tips = transform.Find("Camera/Anchor/Panel Select/pictrue_tips").gameObject;
        GameObject Every = transform.Find("Camera/Anchor/Panel Select/Button group/Image Button common").gameObject;//必给
        GameObject Random = transform.Find("Camera/Anchor/Panel Select/Button group/Image Button implement").gameObject;
        GameObject Checkbox1 = transform.Find("Camera/Anchor/Panel Select/Checkbox1").gameObject;//一键开启框
        GameObject Checkbox2 = transform.Find("Camera/Anchor/Panel Select/Checkbox2").gameObject;//双倍开启框

        Checkbox2.GetComponent<UICheckbox>().isChecked = flag;

        // The checkbox state is already written by this point, so a missing child leaves opentime
        // and efficient unchanged.
        if (selectnum == null || Every == null || Random == null)
            return;

        if (flag)
        {
            selectnum.SetActive(true);
            pictrue_tips.SetActive(false);
            opentime = 5;
            efficient = true;//高效开包

            Every.GetComponent<BoxCollider>().enabled = false;
            GameObject Every_picture = Every.transform.FindChild("picture").gameObject;
            GameObject Every_background = Every.transform.FindChild("Background").gameObject;
            if (Every_picture != null && Every_background != null)
            {
                FallenTitan.FTFunctionClass.ChangeSpriteColor(Every_picture.transform, true);
                FallenTitan.FTFunctionClass.ChangeSpriteColor(Every_background.transform, true);
            }
            Random.GetComponent<BoxCollider>().enabled = true;
            GameObject Random_picture = Random.transform.FindChild("picture").gameObject;
            GameObject Random_background = Random.transform.FindChild("Background").gameObject;
            if (Random_picture != null && Random_background != null)
            {
                FallenTitan.FTFunctionClass.ChangeSpriteColor(Random_picture.transform, false);
                FallenTitan.FTFunctionClass.ChangeSpriteColor(Random_background.transform, false);
            }
        }
        else
        {
            selectnum.SetActive(false);
            pictrue_tips.SetActive(true);

            opentime = 10;
            efficient = false;
            if (Checkbox1.GetComponent<UICheckbox>().isChecked == false)
            {
                Every.GetComponent<BoxCollider>().enabled = true;
                GameObject Every_picture = Every.transform.FindChild("picture").gameObject;
                GameObject Every_background = Every.transform.FindChild("Background").gameObject;
                if (Every_picture != null && Every_background != null)
                {
                    FallenTitan.FTFunctionClass.ChangeSpriteColor(Every_picture.transform, false);
                    FallenTitan.FTFunctionClass.ChangeSpriteColor(Every_background.transform, false);
                }
                Random.GetComponent<BoxCollider>().enabled = false;
                GameObject Random_picture = Random.transform.FindChild("picture").gameObject;
                GameObject Random_background = Random.transform.FindChild("Background").gameObject;
                if (Random_picture != null && Random_background != null)
                {
                    FallenTitan.FTFunctionClass.ChangeSpriteColor(Random_picture.transform, true);
                    FallenTitan.FTFunctionClass.ChangeSpriteColor(Random_background.transform, true);
                }
            }
        }
    }

    /// <summary>
    /// Confirm handler that uses the same close path as Btn_PocketPotExit.
    /// </summary>
    void Button_SureOnClicked(GameObject btn)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        GTWindowManager.closeWindow(gameObject);
    }

    /// <summary>
    /// Parses reward records of the form "typeid,count;", passing the collected id and count to
    /// startloadingicon at each ';'. For example, "1001,5;2002,1;" makes two calls, ("1001","5")
    /// and ("2002","1"). Text after the last ';' is dropped, and a record with no comma gets an
    /// empty count.
    /// </summary>
    void resolvingsecond_result(string result)
    {
        string typeid = string.Empty;
        string counts = string.Empty;
        bool typeidbool = true;
        int collectitem = 0;
        foreach (char re in result)
        {
            if (re == ',')
            {
                typeidbool = false;
            }
            else if (re == ';')
            {
                typeidbool = true;
                collectitem++;
                startloadingicon(typeid, counts);
                counts = string.Empty;
                typeid = string.Empty;
            }
            else if (typeidbool)
            {
                typeid += re;
            }
            else
            {
                counts += re;
            }
        }
    }

    /// <summary>
    /// Efficient mode adds a new cloned entry per record. Normal mode rewrites one fixed slot, so
    /// with several records only the last stays shown.
    /// </summary>
    void startloadingicon(string typeid, string counts)
    {
        if (efficient)
            LoadingGoodsIconByEfficient(typeid, counts);
        else
            LoadingGoodsIcon(typeid, counts);

        
    }
    /// <summary>
    /// Clones the pot_finish2 item template in place at scale 0.1 and fills its icon, name and
    /// frame from the local type table. UInt32.Parse throws on an empty or non-numeric id.
    /// </summary>
    void LoadingGoodsIconByEfficient(string typeid, string counts)
    {
        UInt32 convtypeid = UInt32.Parse(typeid);
        GameObject tempitem = transform.Find("Camera/Anchor/Panel/pot_finish2/Item").gameObject;
        if (tempitem != null)
        {
            GameObject itembox = Instantiate(tempitem) as GameObject;
            itembox.transform.parent = tempitem.transform.parent;
            itembox.transform.localPosition = tempitem.transform.localPosition;
            itembox.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
            itembox.name = "Item";

            Transform Icon = itembox.transform.Find("Icon");
            Transform GoodsName = itembox.transform.Find("GoodsName");
            Transform color = itembox.transform.Find("color");

            Type_Object obj = Local_Type_Object.getInstance().GetObj(convtypeid);
            // The texture is looked up in the pak by "icon/" plus the type's icon name.
            string colorsetname = "icon/" + obj.m_objecticon;
            int m_color = obj.m_color;//颜色
            if (Icon != null)
            {
                UITexture tex = Icon.GetComponent<UITexture>();
                if (tex != null)
                {
                    tex.mainTexture = (Texture)PakFileManager.getInstance().getTextureFromPak(colorsetname);
                }
            }

            if (GoodsName != null)
            {
                UILabel gname = GoodsName.GetComponent<UILabel>();
                if (gname != null)
                {
                    // NGUI color markup: the type's color prefix tints the name, then "[FFFFFF]"
                    // switches to white for " * count", giving for example " * 5".
                    gname.text = obj.s_color + obj.m_name + "[FFFFFF] * " + counts;
                }
            }

            if (color != null)
            {
                UISprite colorpic = color.GetComponent<UISprite>();
                if (colorpic != null)
                {
                    // The frame sprite is picked by the type's color number; color 3 gives
                    // "kuang-3".
                    colorpic.spriteName = "kuang-" + m_color.ToString();
                }
            }

            itembox.SetActive(true);
        }
    }
    /// <summary>
    /// Writes one record into the single fixed slot under pot_finish.
    /// </summary>
    void LoadingGoodsIcon(string typeid,string counts)
    {
        UInt32 convtypeid = UInt32.Parse(typeid);
        Transform Icon = transform.Find("Camera/Anchor/Panel/pot_finish/RecieveGoods/Item/Icon");
        Transform GoodsName = transform.Find("Camera/Anchor/Panel/pot_finish/RecieveGoods/Item/GoodsName");
        Transform color = transform.Find("Camera/Anchor/Panel/pot_finish/RecieveGoods/Item/color");

        Type_Object obj = Local_Type_Object.getInstance().GetObj(convtypeid);
        string colorsetname = "icon/" + obj.m_objecticon;
        int m_color = obj.m_color;//颜色
        if (Icon != null)
        {
            UITexture tex = Icon.GetComponent<UITexture>();
            if (tex != null)
            {
                tex.mainTexture = (Texture)PakFileManager.getInstance().getTextureFromPak(colorsetname);
            }
        }

        if (GoodsName != null)
        {
            UILabel gname = GoodsName.GetComponent<UILabel>();
            if (gname != null)
            {
                gname.text = obj.s_color + obj.m_name + "[FFFFFF] * " + counts;
            }
        }

        if (color != null)
        {
            UISprite colorpic = color.GetComponent<UISprite>();
            if (colorpic != null)
            {
                colorpic.spriteName = "kuang-" + m_color.ToString();
            }
        }

    }
    void closePocketpoetUI()
    {
        // Closes through the enclosing GTWindow found up the hierarchy; this method is registered
        // with the model as "closePocketpoetUI".
        GTWindow gtwindow = NGUITools.FindInParents<GTWindow>(gameObject);
        
        if (gtwindow != null)
        {
            GTWindowManager.CloseWindow(ref gtwindow);
        }
    }

    void CheckBoxOnClicked()
    {
        // Only plays the click sound.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }

    /// <summary>
    /// Shows a countdown on uilabel, updated once per second, using the two largest units of the
    /// TimeSpan from MathOperation.SecondToTime: days and hours, else hours and minutes, else
    /// minutes and seconds. At zero, type 1 unticks and locks Checkbox1 and type 2 does the same
    /// for Checkbox2; any other type only counts down.
    /// </summary>
    IEnumerator StartTimer(int seconds, UILabel uilabel, int type)
    {
        while (seconds > 0)
        {
            TimeSpan ts = MathOperation.SecondToTime(seconds);
            if (ts.Days != 0)
            {
                uilabel.text = ts.Days + Localization.Localize("aday") + ts.Hours + Localization.Localize("anhour");
            }
            else if (ts.Hours != 0)
            {
                uilabel.text = ts.Hours + Localization.Localize("anhour") + ts.Minutes + Localization.Localize("aminute");
            }
            else
            {
                uilabel.text = ts.Minutes + Localization.Localize("aminute") + ts.Seconds + Localization.Localize("aseconds");
            }

            yield return new WaitForSeconds(1);
            seconds--;
            if (seconds == 0)
            {
                if (type == 1)
                {

                    Checbox1Onclicked(false);
                    Transform checbox1 = transform.Find("Camera/Anchor/Panel Select/Checkbox1");
                    if (checbox1 != null)
                    {
                        checbox1.GetComponent<BoxCollider>().enabled = false;
                    }
                }
                else if (type == 2)
                {
                    Checbox2Onclicked(false);
                    Transform checbox2 = transform.Find("Camera/Anchor/Panel Select/Checkbox2");
                    if(checbox2 != null)
                    {
                        checbox2.GetComponent<BoxCollider>().enabled = false;
                    }
                }
            }
        }
    }

    /// <summary>
    /// One buff record produced by secondresultbuffResolving.
    /// </summary>
    public class buffinfo
    {
        public int buffid;//buffid
        public int bufftimes;//buff剩余时间
        public int buffleavecount;//buff剩余次数


    }
}
