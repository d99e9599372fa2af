/*
 * Runs a class-advancement screen: it reads every row of the type_jobchange table from game.db
 * into memory, picks a group of follow-up classes from the local player's current profession, and
 * fills character art, text, price and up to three choice buttons for that group. Each choice
 * button is rebound through UIButtonMessage to one of the Click methods, which reload one row,
 * repaint the left and right panels, record the chosen class in currentJobType and
 * currentJobChinaese, and slide the choice panels with TweenPosition and TweenAlpha.
 * ClickZhuangZhi opens a confirmation dialog showing the chosen name. ConfirmZhuangZhi either
 * reports code 2 when nothing would change or sends the choice through the model. JobChangeSuccess
 * then receives an integer result and, on 0, writes the chosen class back to the player. Start
 * must run before any click handler, because every handler indexes the table loaded there.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;


/// <summary>
/// Every UI lookup is a path under the child "Camera", and many writes pick components by position
/// in GetComponentsInChildren results behind an exact-count check, so reordering or adding children
/// in the prefab can make updates silently skip or land on the wrong widget.
/// </summary>
public class JobChangeUIEvent : MonoBehaviour
{
    //职业类型
    enum JOB_TYPE
    {
        /// <summary>
        /// The numeric value of each member is used three ways: as the row position in jobpropertys
        /// (see LoadData), as the value compared with and written to
        /// FTPlayerLocal.roleInfo.m_profession, and as the integer sent with SendJobChange, so
        /// values must not be renumbered.
        /// </summary>
        JOB_ZHANSHI                 = 0,
        JOB_FASHI                   = 1,
        JOB_GONGJIANSHOU            = 2,
        JOB_SHENGTU                 = 3,
        JOB_ZHANSHEN                = 4,
        JOB_KUANGZHANSHI            = 5,
        JOB_HANBINFASHI             = 6,
        JOB_HUOYANFASHI             = 7,
        JOB_SHUSHI                  = 8,
        JOB_YOUXIA                  = 9,
        JOB_GUANGMINQISHI           = 10,
        JOB_HEIANQISHI              = 11,
    };

    /// <summary>
    /// Stays null when ModelManager has no Model_JobChange; ConfirmZhuangZhi then sends nothing.
    /// </summary>
    BaseModel model;

    /// <summary>
    /// The class the player would change to; init seeds it with the first choice of the group, each
    /// Click method overwrites it, ConfirmZhuangZhi compares and sends it, and JobChangeSuccess
    /// stores it as the new profession.
    /// </summary>
    JOB_TYPE currentJobType;

    /// <summary>
    /// One six-string list per table row, kept in query order: id, job type, change-type text,
    /// display name, money and detail text.
    /// </summary>
    List<List<string>> jobpropertys;
    /// <summary>
    /// Display name (slot 3) of the last row loaded by LoadData; ClickZhuangZhi shows it in the
    /// dialog with a trailing "?".
    /// </summary>
    string currentJobChinaese;

    /// <summary>
    /// Shared by every tween here: the first key leaves (0,0) with slope 3 and the second reaches
    /// (1,1) flat, so motion starts fast and eases out over each 0.5 s tween.
    /// </summary>
    static readonly AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 3f), new Keyframe(1f, 1f, 0f, 0f));

	// Use this for initialization
    void Start()
    {
        // Registration below happens only when the model is found, so a missing model also leaves
        // this GameObject unregistered under "JobChangeSuccess".
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_JobChange);
        if (null != model)
        {
            Helper.Log("init" + model);
            model.RegisterViewObject("JobChangeSuccess", this.gameObject);
        }
  
        // The list must exist before LoadDataFromDB, which clears it, and both must run before
        // init, whose branches index the loaded rows.
        jobpropertys = new List<List<string> >();

        LoadDataFromDB();
        init();
    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// init
    /// </summary>
    void init()
    {
        // The raw profession is cast without a range check; a value outside 0–11 matches no
        // branch, so the screen stays unfilled and currentJobType keeps the raw cast.
        JOB_TYPE tempType = (JOB_TYPE)(FTPlayerLocal.roleInfo.m_profession);
        currentJobType = tempType;
        Helper.Log("jobtype" + currentJobType);

        // A base class and its follow-ups share one branch, and the default choice is always the
        // group's first button. Example: profession 5 (JOB_KUANGZHANSHI) lands here,
        // currentJobType becomes 4 (JOB_ZHANSHEN) and the warrior screen is built; a confirm
        // without clicking then sends 4, not 5.
        if (tempType == JOB_TYPE.JOB_ZHANSHI || tempType == JOB_TYPE.JOB_ZHANSHEN || tempType == JOB_TYPE.JOB_KUANGZHANSHI)
        {
            currentJobType = JOB_TYPE.JOB_ZHANSHEN;
            JobZhanShiChange();
        }
        else if (tempType == JOB_TYPE.JOB_FASHI || tempType == JOB_TYPE.JOB_HANBINFASHI || tempType == JOB_TYPE.JOB_HUOYANFASHI || tempType == JOB_TYPE.JOB_SHUSHI)
        {
            currentJobType = JOB_TYPE.JOB_HANBINFASHI; 
            JobFaShiChange();
        }
        else if (tempType == JOB_TYPE.JOB_GONGJIANSHOU || tempType == JOB_TYPE.JOB_YOUXIA)
        {
            currentJobType = JOB_TYPE.JOB_YOUXIA;
            JobGongJianShou();
        }
        else if (tempType == JOB_TYPE.JOB_SHENGTU || tempType == JOB_TYPE.JOB_GUANGMINQISHI || tempType == JOB_TYPE.JOB_HEIANQISHI)
        {
            currentJobType = JOB_TYPE.JOB_GUANGMINQISHI;
            JobShengTu();
        }
        
    }


    /// <summary>
    /// 从db中加载数据
    /// </summary>
    void LoadDataFromDB()
    {
        // Clearing first keeps a repeated call from appending a second copy of every row.
        jobpropertys.Clear();

        bool isok = LocalConifg.getInstance().open("game.db");
        // A failed open is only logged; the query below is still tried, and if it yields nothing
        // the list stays empty.
        if (!isok)
        {
            Helper.LogError("open database failed");
        }

        localItem dataitem = null;
        // Rows are stored in the order the query returns them, and LoadData treats that position
        // as the JOB_TYPE value, so the table's row order must follow the enum from 0 to 11.
        bool isSelectok = LocalConifg.getInstance().getLocalItem("select * from type_jobchange ;", out dataitem);
        // The loop runs only after a successful select that produced an item, and ends when read
        // reports no further row.
        while (isSelectok && null != dataitem && dataitem.read() )
        { 
            List<string> temipro = new List<string> ();
            temipro.Clear();
            int baseId = dataitem.getByColumnName<int>("id", -1);
            int job_type = dataitem.getByColumnName<int>("job_tye", -1);
            string job_change_type = dataitem.getByColumnName<string>("job_change_type",string.Empty);
            string job_chianese = dataitem.getByColumnName<string>("job_chianese",string.Empty);
            int money = dataitem.getByColumnName<int>("money", -1);
            string job_desc_detail = dataitem.getByColumnName<string>("job_desc_detail",string.Empty);

            // The slot order here is fixed: LoadData reads slots 2 to 5 by position, so a new
            // column must be appended after slot 5 or every reader shifts.
            temipro.Add(baseId.ToString());
            temipro.Add(job_type.ToString());
            temipro.Add(job_change_type);
            temipro.Add(job_chianese);
            temipro.Add(money.ToString());
            temipro.Add(job_desc_detail);
            jobpropertys.Add(temipro);
        }

        // The item is closed whenever one was produced, whether or not any rows were read.
        if (null != dataitem )
        {
            dataitem.close();
        }
    }

    // Load Data from the loaded table rows.
    void LoadData(JOB_TYPE jobType, out string simpleDesc, out string money, out string roleDesc, out string roleChinaeseDesc)
    {
        // The enum value is the list position, not the row's "id" column. For example,
        // JOB_HUOYANFASHI (7) reads jobpropertys[7]. Slot 2 goes to simpleDesc, 4 to money, 3 to
        // roleChinaeseDesc and 5 to roleDesc. At least twelve rows are required for every enum
        // value to be readable; with fewer, the list indexer throws.
        int id = (int)jobType;
        simpleDesc = jobpropertys[id][2];
        money = jobpropertys[id][4];
        roleChinaeseDesc = jobpropertys[id][3];
        roleDesc = jobpropertys[id][5];
    }

    /// <summary>
    /// 战士转职
    /// </summary>
    void JobZhanShiChange()
    {
        // Index i of these arrays configures Panel-job(i+1); for JOB_ZHANSHI jobChange reads only
        // indexes 0 and 1, so the empty third entry is never used.
        string[] jobNormalPic = new string [] { "zhuanzhi-zhanshen", "zhuanzhi-kuangzhanshi", string.Empty};
        string[] jobPressPic  = new string [] { "zhuanzhi-zhanshen-1", "zhuanzhi-kuangzhanshi-1"};

        string jobDesc          = string.Empty;
        string money            = string.Empty;
        string characterDesc    = string.Empty;
        string roleChinese      = string.Empty;
        
        // Loads the default choice JOB_ZHANSHEN (4), the same class init put in currentJobType, so
        // the screen and the confirm dialog agree before any click.
        LoadData(JOB_TYPE.JOB_ZHANSHEN, out jobDesc, out money, out characterDesc, out roleChinese);
        currentJobChinaese = roleChinese;

        // The base type, not the chosen class, is passed on purpose: jobChange and jobClickEvent
        // decide from it how many choice panels to fill; for JOB_ZHANSHI that is two.
        jobChange(JOB_TYPE.JOB_ZHANSHI, jobDesc, money, "zhuanzhi-zhanshenditu", "zhuanzhi-doushendenuhuo", "zhuanzhi-zhanshenzi", "zhuanzhi-zhanshenjieshao", jobNormalPic, jobPressPic);

        // Each name must match a parameterless method of this class, because UIButtonMessage
        // invokes its target by name; entry i goes to the button in Panel-job(i+1).
        string[] clickFuncNames = new string[] { "ClickZhanShen", "ClickKuangZhanShi" };
        jobClickEvent(JOB_TYPE.JOB_ZHANSHI, clickFuncNames);
    }

    /// <summary>
    /// Mage group: the only one that fills and binds all three choice panels.
    /// </summary>
    void JobFaShiChange()
    {
        string[] jobNormalPic = new string[] { "zhuanzhi-bingshuangfashi", "zhuangzhi-huoyanfashi", "zhuanzhi-silingshushi" };
        string[] jobPressPic = new string[] { "zhuanzhi-bingshuangfashi-1", "zhuangzhi-huoyanfashi-1", "zhuanzhi-silingshushi-1" };

        string jobDesc = string.Empty;
        string money = string.Empty;
        string characterDesc = string.Empty;
        string roleChinese = string.Empty;

        // Default choice is JOB_HANBINFASHI (6), matching init.
        LoadData(JOB_TYPE.JOB_HANBINFASHI, out jobDesc, out money, out characterDesc, out roleChinese);
        currentJobChinaese = roleChinese;


        jobChange(JOB_TYPE.JOB_FASHI, jobDesc, money, "zhuanzhi-bingshuangfashiditu", "zhuanzhi-lengmodebingshuang", "zhuanzhi-bingshuangfashizi", "zhuanzhi-bingshuangfashijieshao", jobNormalPic, jobPressPic);

        string[] clickFuncNames = new string[] { "ClickBingShuangFaShi", "ClickHuoYanFashi", "ClickSiLingShuShi" };
        jobClickEvent(JOB_TYPE.JOB_FASHI,clickFuncNames);
    }

    /// <summary>
    /// Archer group: a single choice, so jobChange hides Panel-job2 and Panel-job3 and
    /// jobClickEvent rebinds only the first button.
    /// </summary>
    void JobGongJianShou()
    {
        string[] jobNormalPic = new string[] { "zhuanzhi-youxia" };
        string[] jobPressPic = new string[] { "zhuanzhi-youxia-1" };

        string jobDesc = string.Empty;
        string money = string.Empty;
        string characterDesc = string.Empty;
        string roleChinese = string.Empty;

        // Default and only choice is JOB_YOUXIA (9).
        LoadData(JOB_TYPE.JOB_YOUXIA, out jobDesc, out money, out characterDesc, out roleChinese);
        currentJobChinaese = roleChinese;

        jobChange(JOB_TYPE.JOB_GONGJIANSHOU, jobDesc, money, "zhuanzhi-youxiaditu", "zhuanzhi-chonglingdeyingzi", "zhuanzhi-youxiazi", "zhuanzhi-youxiajieshao", jobNormalPic, jobPressPic);


        string[] clickFuncNames = new string[] { "ClickYouXia" };
        jobClickEvent(JOB_TYPE.JOB_GONGJIANSHOU, clickFuncNames);
    }

    /// <summary>
    /// Holy group: two choices, bound like the warrior group.
    /// </summary>
    void JobShengTu()
    {
        string[] jobNormalPic = new string[] { "zhuanzhi-shengqishi", "zhuanzhi-heianqishi" };
        string[] jobPressPic = new string[] { "zhuanzhi-shengqishi-1", "zhuanzhi-heianqishi-1" };

        string jobDesc = string.Empty;
        string money = string.Empty;
        string characterDesc = string.Empty;
        string roleChinese = string.Empty;

        // Default choice is JOB_GUANGMINQISHI (10), matching init.
        LoadData(JOB_TYPE.JOB_GUANGMINQISHI, out jobDesc, out money, out characterDesc, out roleChinese);
        currentJobChinaese = roleChinese;

        jobChange(JOB_TYPE.JOB_SHENGTU, jobDesc, money, "zhuanzhi-shengqishiditu", "zhuanzhi-shengguangdeshouhu", "zhuanzhi-shengqishizi", "zhuanzhi-shengqishijieshao", jobNormalPic, jobPressPic);

        string[] clickFuncNames = new string[] { "ClickShengQiShi", "ClickHeiAnQishi" };
        jobClickEvent(JOB_TYPE.JOB_SHENGTU, clickFuncNames);
    }


    /// <summary>
    /// 点击事件
    /// </summary>
    /// <param name="jobType"></param>
    /// <param name="clickFuncNames"></param>
    void jobClickEvent(JOB_TYPE jobType, string[] clickFuncNames)
    {
        //重新绑定点击事件
        Transform panelJobTrans = this.gameObject.transform.Find("Camera/Panel-Main/Panel-Job");
        // Without Panel-Job no button is rebound, and the buttons keep whatever function names the
        // prefab gave them.
        if (null == panelJobTrans)
        {
            return;
        }
        
        UIPanel[] panels = panelJobTrans.gameObject.GetComponentsInChildren<UIPanel>();
        // The first button found under each job panel has its UIButtonMessage.functionName
        // replaced, so a click calls the matching Click method on this screen.
        if (0 != panels.Length )
        {
            UIImageButton[] job1images = panelJobTrans.Find("Panel-job1").gameObject.GetComponentsInChildren<UIImageButton>();
            UIButtonMessage message = job1images[0].GetComponent<UIButtonMessage>();
            if (null != message)
            {
                message.functionName = clickFuncNames[0];
            }

            // The mage group rebinds three buttons, so clickFuncNames must hold at least three
            // names here; the archer group matches neither branch and only its first button is
            // rebound.
            if (jobType == JOB_TYPE.JOB_FASHI)
            {
                UIImageButton[] job2images = panelJobTrans.Find("Panel-job2").gameObject.GetComponentsInChildren<UIImageButton>();
                UIButtonMessage message1 = job2images[0].GetComponent<UIButtonMessage>();
                if (null != message1)
                {
                    message1.functionName = clickFuncNames[1];
                }

                UIImageButton[] job3images = panelJobTrans.Find("Panel-job3").gameObject.GetComponentsInChildren<UIImageButton>();
                UIButtonMessage message2 = job3images[0].GetComponent<UIButtonMessage>();
                if (null != message2)
                {
                    message2.functionName = clickFuncNames[2];
                }
            }
            else if (jobType == JOB_TYPE.JOB_ZHANSHI || jobType == JOB_TYPE.JOB_SHENGTU)
            {
                Helper.Log(panelJobTrans.Find("Panel-job2").gameObject);
                GTUIImageButton[] job2images = panelJobTrans.Find("Panel-job2").gameObject.GetComponentsInChildren<GTUIImageButton>();
                UIButtonMessage message1 = job2images[0].GetComponent<UIButtonMessage>();
                if (null != message1)
                {
                    message1.functionName = clickFuncNames[1];
                }
            }
        }



    }

    /// <summary>
    /// 职业改变
    /// </summary>
    void jobChange(JOB_TYPE jobType,string jobDesc, string money, string characterPic, string characterDesc1, string characterDesc2, string textDesc,string[] jobNoramlPicName,string[] jobPressPicName)
    {
        //切换panel动画

            //获取本来的位置信息
        Vector3 oldPanel1Position = GetCompentLocalPostion("Panel-Main/Panel-Job/Panel-job1");
        // Positions are read before anything moves, because PanelOutInMove snaps each panel's
        // localPosition immediately; a missing or inactive panel reads as the zero vector, which
        // AnimationMove uses to skip Panel-job3.
        Vector3 oldPanel2Position = GetCompentLocalPostion("Panel-Main/Panel-Job/Panel-job2");
        Vector3 oldPanel3Position = GetCompentLocalPostion("Panel-Main/Panel-Job/Panel-job3");
        // Selector 1 places Panel-job1 at x -550 and the others at x -480, the same layout
        // ClickZhanShen, ClickBingShuangFaShi and ClickShengQiShi request.
        AnimationMove(1, oldPanel1Position, oldPanel2Position, oldPanel3Position);

        Transform rightBottomPanelTrans = this.gameObject.transform.Find("Camera/Panel-Main/Panel-bottom-right");
        if (null == rightBottomPanelTrans)
        {
            // Each lookup below returns early, so a missing Panel-bottom-right also skips the
            // character art and the choice buttons.
            return;
        }
        UILabel[] rightBottomLabels = rightBottomPanelTrans.gameObject.GetComponentsInChildren<UILabel>();
        // Label slots follow the hierarchy order returned by GetComponentsInChildren: slot 1 gets
        // the short description and slot 2 the price; any count other than four leaves both
        // unchanged.
        if (4 == rightBottomLabels.Length)
        {
            rightBottomLabels[1].text = jobDesc;
            rightBottomLabels[2].text = money;
        }

        



        Transform leftCharacterPanelTrans = this.gameObject.transform.Find("Camera/Panel-Main/Panel-Character");
        if (null == leftCharacterPanelTrans)
        {
            return;
        }
        UISprite[] leftCharacterSprites = leftCharacterPanelTrans.gameObject.GetComponentsInChildren<UISprite>();
        // Only sprites 0 to 3 are set; sprite 4 keeps its prefab image. MakePixelPerfect resizes
        // each sprite to the new image's native size, so differently sized art still lines up.
        if (5 == leftCharacterSprites.Length)
        {
            leftCharacterSprites[1].spriteName = characterDesc1;
            leftCharacterSprites[0].spriteName = characterDesc2;
            leftCharacterSprites[3].spriteName = characterPic;
            leftCharacterSprites[2].spriteName = textDesc;
            leftCharacterSprites[0].MakePixelPerfect();
            leftCharacterSprites[1].MakePixelPerfect();
            leftCharacterSprites[2].MakePixelPerfect();
            leftCharacterSprites[3].MakePixelPerfect();
            
        }

        //右边浮动窗口
        Transform rightJobPanelTrans = this.gameObject.transform.Find("Camera/Panel-Main/Panel-Job");
        if (null == rightJobPanelTrans)
        {
            return;
        }
        UIPanel[] panels = rightJobPanelTrans.gameObject.GetComponentsInChildren<UIPanel>();

        Helper.Log("panels length" + panels.Length);

        // Counts only active UIPanels (GetComponentsInChildren without true skips inactive ones),
        // including one on Panel-Job itself if present; any count other than four skips all button
        // setup.
        if (panels.Length == 4)
        {
            //设置按钮
            GTUIImageButton[] job1images = rightJobPanelTrans.Find("Panel-job1").gameObject.GetComponentsInChildren<GTUIImageButton>(true);
            // Hover and pressed share the press image, and the child sprite is set directly so the
            // new normal image shows before any hover or press.
            job1images[0].normalSprite = jobNoramlPicName[0];
            job1images[0].hoverSprite = jobPressPicName[0];
            job1images[0].pressedSprite = jobPressPicName[0];
            job1images[0].EnableAnim(false);
            UISprite imageButton1Sprite = job1images[0].GetComponentInChildren<UISprite>();
            if (null != imageButton1Sprite)
            {
                imageButton1Sprite.spriteName = jobNoramlPicName[0];
            }

            // Only the base types from the group builders arrive here: JOB_ZHANSHI and JOB_SHENGTU
            // fill two buttons and hide the third panel, the archer types hide panels 2 and 3, and
            // JOB_FASHI fills all three.
            if (jobType != JOB_TYPE.JOB_FASHI && jobType != JOB_TYPE.JOB_YOUXIA && jobType != JOB_TYPE.JOB_GONGJIANSHOU)
            {
                GTUIImageButton[] job2images = rightJobPanelTrans.Find("Panel-job2").gameObject.GetComponentsInChildren<GTUIImageButton>();
                job2images[0].normalSprite = jobNoramlPicName[1];
                job2images[0].hoverSprite = jobPressPicName[1];
                job2images[0].pressedSprite = jobPressPicName[1];
                job2images[0].EnableAnim(false);
                UISprite imageButton2Sprite = job2images[0].GetComponentInChildren<UISprite>();
                if (null != imageButton2Sprite)
                {
                    imageButton2Sprite.spriteName = jobNoramlPicName[1];
                }

                //设置不显示

                rightJobPanelTrans.Find("Panel-job3").gameObject.SetActive(false);
            }
            else if (jobType == JOB_TYPE.JOB_YOUXIA || jobType == JOB_TYPE.JOB_GONGJIANSHOU)
            {
                // Hidden after AnimationMove has already started their tweens, which is why later
                // position reads for these panels return zero.
                rightJobPanelTrans.Find("Panel-job2").gameObject.SetActive(false);
                rightJobPanelTrans.Find("Panel-job3").gameObject.SetActive(false);
            }
            else if (jobType == JOB_TYPE.JOB_FASHI)
            {
                GTUIImageButton[] job2images = rightJobPanelTrans.Find("Panel-job2").gameObject.GetComponentsInChildren<GTUIImageButton>();
                job2images[0].normalSprite = jobNoramlPicName[1];
                job2images[0].hoverSprite = jobPressPicName[1];
                job2images[0].pressedSprite = jobPressPicName[1];
                job2images[0].EnableAnim(false);
                UISprite imageButton2Sprite = job2images[0].GetComponentInChildren<UISprite>();
                if (null != imageButton2Sprite)
                {
                    imageButton2Sprite.spriteName = jobNoramlPicName[1];
                }

                GTUIImageButton[] job3images = rightJobPanelTrans.Find("Panel-job3").gameObject.GetComponentsInChildren<GTUIImageButton>();
                job3images[0].normalSprite = jobNoramlPicName[2];
                job3images[0].hoverSprite = jobPressPicName[2];
                job3images[0].pressedSprite = jobPressPicName[2];
                job3images[0].EnableAnim(false);
                UISprite imageButton3Sprite = job3images[0].GetComponentInChildren<UISprite>();
                if (null != imageButton3Sprite)
                {
                    imageButton3Sprite.spriteName = jobNoramlPicName[2];
                }

            }



   

           
        }
    }

    /// <summary>
    /// Each Click method follows the same order: reload the row, repaint the left and right panels,
    /// record the choice, then slide the panels. Selector 1 brings Panel-job1 forward, matching
    /// this button's slot.
    /// </summary>
    void ClickBingShuangFaShi()
    {
        string jobDesc = string.Empty;
        string money = string.Empty;
        string characterDesc = string.Empty;
        string roleChinese = string.Empty;
        LoadData(JOB_TYPE.JOB_HANBINFASHI, out jobDesc, out money, out characterDesc, out roleChinese);
        currentJobChinaese = roleChinese;
        //左边右边
        ChangeLeftUI("zhuanzhi-bingshuangfashiditu", "zhuanzhi-lengmodebingshuang", "zhuanzhi-bingshuangfashizi", "zhuanzhi-bingshuangfashijieshao", money);
        ChangeRightDesc(jobDesc);
        // Must be set before the player opens the confirm dialog, since ConfirmZhuangZhi reads
        // only this field and currentJobChinaese.
        currentJobType = JOB_TYPE.JOB_HANBINFASHI;


        //动画切换
        Vector3 oldPanel1Position = GetCompentLocalPostion("Panel-Main/Panel-Job/Panel-job1");
        Vector3 oldPanel2Position = GetCompentLocalPostion("Panel-Main/Panel-Job/Panel-job2");
        Vector3 oldPanel3Position = GetCompentLocalPostion("Panel-Main/Panel-Job/Panel-job3");
        AnimationMove(1, oldPanel1Position, oldPanel2Position, oldPanel3Position);

    }

    /// <summary>
    /// Second mage button; selector 2 moves Panel-job2 to x -550.
    /// </summary>
    void ClickHuoYanFashi()
    {
        string jobDesc = string.Empty;
        string money = string.Empty;
        string characterDesc = string.Empty;
        string roleChinese = string.Empty;
        LoadData(JOB_TYPE.JOB_HUOYANFASHI, out jobDesc, out money, out characterDesc, out roleChinese);
        currentJobChinaese = roleChinese;
        //左边右边
        ChangeLeftUI("zhuanzhi-huoyanfashiditu", "zhuanzhi-huohaizhongniepan", "zhuanzhi-huoyanfashizi", "zhuanzhi-huoyanfashijieshao", money);
        ChangeRightDesc(jobDesc);
        currentJobType = JOB_TYPE.JOB_HUOYANFASHI;

        //动画切换
        Vector3 oldPanel1Position = GetCompentLocalPostion("Panel-Main/Panel-Job/Panel-job1");
        Vector3 oldPanel2Position = GetCompentLocalPostion("Panel-Main/Panel-Job/Panel-job2");
        Vector3 oldPanel3Position = GetCompentLocalPostion("Panel-Main/Panel-Job/Panel-job3");
        AnimationMove(2, oldPanel1Position, oldPanel2Position, oldPanel3Position);
    }

    /// <summary>
    /// Third mage button; selector 3 moves Panel-job3 to x -550, which runs because Panel-job3 is
    /// active for mages.
    /// </summary>
    void ClickSiLingShuShi()
    {
        string jobDesc = string.Empty;
        string money = string.Empty;
        string characterDesc = string.Empty;
        string roleChinese = string.Empty;
        LoadData(JOB_TYPE.JOB_SHUSHI, out jobDesc, out money, out characterDesc, out roleChinese);
        currentJobChinaese = roleChinese;
        //左边右边
        ChangeLeftUI("zhuanzhi-silingshushiditu", "zhuanzhi-linghundejianao", "zhuanzhi-silingshushizi", "zhuanzhi-silingshushijieshao", money);
        ChangeRightDesc(jobDesc);
        currentJobType = JOB_TYPE.JOB_SHUSHI;

        //动画切换
        Vector3 oldPanel1Position = GetCompentLocalPostion("Panel-Main/Panel-Job/Panel-job1");
        Vector3 oldPanel2Position = GetCompentLocalPostion("Panel-Main/Panel-Job/Panel-job2");
        Vector3 oldPanel3Position = GetCompentLocalPostion("Panel-Main/Panel-Job/Panel-job3");
        AnimationMove(3, oldPanel1Position, oldPanel2Position, oldPanel3Position);
    }

    /// <summary>
    /// Second warrior button; selector 2 matches its slot in Panel-job2.
    /// </summary>
    void ClickKuangZhanShi()
    {
        string jobDesc = string.Empty;
        string money = string.Empty;
        string characterDesc = string.Empty;
        string roleChinese = string.Empty;
        LoadData(JOB_TYPE.JOB_KUANGZHANSHI, out jobDesc, out money, out characterDesc, out roleChinese);
        currentJobChinaese = roleChinese;
        //左边右边
        ChangeLeftUI("zhuanzhi-kuangzhanshiditu", "zhuanzhi-zhanshidepaoxiao", "zhuanzhi-kuangzhanshizi", "zhuanzhi-kuangzhanshijieshao", money);
        ChangeRightDesc(jobDesc);
        currentJobType = JOB_TYPE.JOB_KUANGZHANSHI;

        //动画切换
        Vector3 oldPanel1Position = GetCompentLocalPostion("Panel-Main/Panel-Job/Panel-job1");
        Vector3 oldPanel2Position = GetCompentLocalPostion("Panel-Main/Panel-Job/Panel-job2");
        Vector3 oldPanel3Position = GetCompentLocalPostion("Panel-Main/Panel-Job/Panel-job3");
        AnimationMove(2, oldPanel1Position, oldPanel2Position, oldPanel3Position);
    }

    /// <summary>
    /// First warrior button and the screen's default warrior choice.
    /// </summary>
    void ClickZhanShen()
    {
        string jobDesc = string.Empty;
        string money = string.Empty;
        string characterDesc = string.Empty;
        string roleChinese = string.Empty;
        LoadData(JOB_TYPE.JOB_ZHANSHEN, out jobDesc, out money, out characterDesc, out roleChinese);
        currentJobChinaese = roleChinese;
        //左边右边
        ChangeLeftUI("zhuanzhi-zhanshenditu", "zhuanzhi-doushendenuhuo", "zhuanzhi-zhanshenzi", "zhuanzhi-zhanshenjieshao", money);
        ChangeRightDesc(jobDesc);
        currentJobType = JOB_TYPE.JOB_ZHANSHEN;

        //动画切换
        Vector3 oldPanel1Position = GetCompentLocalPostion("Panel-Main/Panel-Job/Panel-job1");
        Vector3 oldPanel2Position = GetCompentLocalPostion("Panel-Main/Panel-Job/Panel-job2");
        Vector3 oldPanel3Position = GetCompentLocalPostion("Panel-Main/Panel-Job/Panel-job3");
        AnimationMove(1, oldPanel1Position, oldPanel2Position, oldPanel3Position);
    }

    /// <summary>
    /// No panel animation here: the archer group has a single visible choice, so there is nothing
    /// to reorder.
    /// </summary>
    void ClickYouXia()
    {

        string jobDesc = string.Empty;
        string money = string.Empty;
        string characterDesc = string.Empty;
        string roleChinese = string.Empty;
        LoadData(JOB_TYPE.JOB_YOUXIA, out jobDesc, out money, out characterDesc, out roleChinese);
        currentJobChinaese = roleChinese;
        //左边右边
        ChangeLeftUI("zhuanzhi-youxiaditu", "zhuanzhi-chonglingdeyingzi", "zhuanzhi-youxiazi", "zhuanzhi-youxiajieshao", money);
        ChangeRightDesc(jobDesc);
        currentJobType = JOB_TYPE.JOB_YOUXIA;

    }

    /// <summary>
    /// First holy button, selector 1.
    /// </summary>
    void ClickShengQiShi()
    {
        string jobDesc = string.Empty;
        string money = string.Empty;
        string characterDesc = string.Empty;
        string roleChinese = string.Empty;
        LoadData(JOB_TYPE.JOB_GUANGMINQISHI, out jobDesc, out money, out characterDesc, out roleChinese);
        currentJobChinaese = roleChinese;
        //左边右边
        ChangeLeftUI("zhuanzhi-shengqishiditu", "zhuanzhi-shengguangdeshouhu", "zhuanzhi-shengqishizi", "zhuanzhi-shengqishijieshao", money);
        ChangeRightDesc(jobDesc);
        currentJobType = JOB_TYPE.JOB_GUANGMINQISHI;

        //动画切换
        Vector3 oldPanel1Position = GetCompentLocalPostion("Panel-Main/Panel-Job/Panel-job1");
        Vector3 oldPanel2Position = GetCompentLocalPostion("Panel-Main/Panel-Job/Panel-job2");
        Vector3 oldPanel3Position = GetCompentLocalPostion("Panel-Main/Panel-Job/Panel-job3");
        AnimationMove(1, oldPanel1Position, oldPanel2Position, oldPanel3Position);
    }

    /// <summary>
    /// Second holy button, selector 2.
    /// </summary>
    void ClickHeiAnQishi()
    {
        string jobDesc = string.Empty;
        string money = string.Empty;
        string characterDesc = string.Empty;
        string roleChinese = string.Empty;
        LoadData(JOB_TYPE.JOB_HEIANQISHI, out jobDesc, out money, out characterDesc, out roleChinese);
        currentJobChinaese = roleChinese;
        //左边右边
        ChangeLeftUI("zhuanzhi-heianqishiditu", "zhuanzhi-moshendezhaohuan", "zhuanzhi-heianqishizi", "zhuanzhi-heianqishijieshao", money);
        ChangeRightDesc(jobDesc);
        currentJobType = JOB_TYPE.JOB_HEIANQISHI;

        //动画切换
        Vector3 oldPanel1Position = GetCompentLocalPostion("Panel-Main/Panel-Job/Panel-job1");
        Vector3 oldPanel2Position = GetCompentLocalPostion("Panel-Main/Panel-Job/Panel-job2");
        Vector3 oldPanel3Position = GetCompentLocalPostion("Panel-Main/Panel-Job/Panel-job3");
        AnimationMove(2, oldPanel1Position, oldPanel2Position, oldPanel3Position);
    }

    /// <summary>
    /// Returns the zero vector when the panel is missing or its own active flag is off; a visible
    /// panel whose x is exactly 0 looks the same to AnimationMove.
    /// </summary>
    Vector3 GetCompentLocalPostion(string path)
    {
        Transform tempTrans = this.gameObject.transform.Find("Camera/" + path);
        if ((null == tempTrans) || (tempTrans.gameObject.activeSelf == false))
        {
            return new Vector3(0, 0, 0);
        }
        else
        {
            return tempTrans.localPosition;
        }
    }


    /// <summary>
    /// The selector picks which panel goes to x -550, and the rest go to x -480, while each panel
    /// keeps its own y (-365, -362, -359). Example: selector 2 gives job1 (-480,-365), job2
    /// (-550,-362) and job3 (-480,-359) when job3.x is non-zero. Selectors other than 1, 2 or 3
    /// move nothing.
    /// </summary>
    void AnimationMove(int currentJob, Vector3 job1, Vector3 job2, Vector3 job3)
    {
        if (currentJob == 1)
        {
            PanelOutInMove("Panel-Main/Panel-Job/Panel-job1", "Panel-Main/Panel-Job/Panel-job1", job1, new Vector3(-550, -365, 0), true);
            PanelOutInMove("Panel-Main/Panel-Job/Panel-job2", "Panel-Main/Panel-Job/Panel-job2", job2, new Vector3(-480, -362, 0), true);
            // Panel-job3 is moved only when its position read was non-zero, so the two-panel and
            // one-panel groups leave it alone.
            if (job3.x != 0)
            {
                PanelOutInMove("Panel-Main/Panel-Job/Panel-job3", "Panel-Main/Panel-Job/Panel-job3", job3, new Vector3(-480, -359, 0), true);
            }
        }

        if (currentJob == 2)
        {
            PanelOutInMove("Panel-Main/Panel-Job/Panel-job1", "Panel-Main/Panel-Job/Panel-job1", job1, new Vector3(-480, -365, 0), true);
            PanelOutInMove("Panel-Main/Panel-Job/Panel-job2", "Panel-Main/Panel-Job/Panel-job2", job2, new Vector3(-550, -362, 0), true);
            if (job3.x != 0)
            {
                PanelOutInMove("Panel-Main/Panel-Job/Panel-job3", "Panel-Main/Panel-Job/Panel-job3", job3, new Vector3(-480, -359, 0), true);
            }
        }

        if (currentJob == 3)
        {
            PanelOutInMove("Panel-Main/Panel-Job/Panel-job1", "Panel-Main/Panel-Job/Panel-job1", job1, new Vector3(-480, -365, 0), true);
            PanelOutInMove("Panel-Main/Panel-Job/Panel-job2", "Panel-Main/Panel-Job/Panel-job2", job2, new Vector3(-480, -362, 0), true);
            if (job3.x != 0)
            {
                PanelOutInMove("Panel-Main/Panel-Job/Panel-job3", "Panel-Main/Panel-Job/Panel-job3", job3, new Vector3(-550, -359, 0), true);
            }
        }
       

    }

    /// <summary>
    /// Hands navigation back to the FTWindowJobChange component on the same GameObject; nothing
    /// happens without one.
    /// </summary>
    void BackToMain()
    {
        FTWindowJobChange jobChange = this.gameObject.GetComponent<FTWindowJobChange>();
        if (null != jobChange)
        {
            jobChange.onBackToMain();
        }
    }

    /// <summary>
    /// The confirm panel is faded in even when its Dialog child is missing; in that case the label
    /// text keeps its previous value.
    /// </summary>
    void ClickZhuangZhi()
    {
        //转职弹出框
        Transform confirmPanelTrans = this.gameObject.transform.Find("Camera/Panel-Confirm");
        if (null == confirmPanelTrans)
        {
            return;
        }
        FTFunctionClass.SetTweener(confirmPanelTrans.gameObject, true, TweenAlphaOnFinished);

        //设置文字
        Transform dialogPanelTrans = this.gameObject.transform.Find("Camera/Panel-Confirm/Dialog");
        if (null == dialogPanelTrans)
        {
            return;
        }
        UILabel[] tempLabels = dialogPanelTrans.gameObject.GetComponentsInChildren<UILabel>();
        // Slot 1 of exactly two labels receives the name from the most recent LoadData, for
        // example the display name of row 7 after ClickHuoYanFashi.
        if (2 == tempLabels.Length)
        {
            tempLabels[1].text = currentJobChinaese + "?";
        }
    }

    /// <summary>
    /// The dialog is tweened closed before either outcome, so the request path also closes it.
    /// </summary>
    void ConfirmZhuangZhi()
    {
        Transform confirmPanelTrans = this.gameObject.transform.Find("Camera/Panel-Confirm");
        if (null == confirmPanelTrans)
        {
            return;
        }
        FTFunctionClass.SetTweener(confirmPanelTrans.gameObject, false, TweenAlphaOnFinished);

        //发送指令获取改变转职
        if ((int)currentJobType == FTPlayerLocal.roleInfo.m_profession)
        {
            //返回
            FTWindowJobChange jobChange = this.gameObject.GetComponent<FTWindowJobChange>();
            // Reached when the choice equals the current profession. Example: a profession-6
            // player who confirms without clicking gets currentJobType 6 from init, so code 2 is
            // reported and no request is sent.
            if (null != jobChange)
            {
                jobChange.JobChangeReturnPromotion(2);
            }
            HideDialog();

             
        }
        else
        {
            if (null != model )
            {
                // The integer value of the chosen enum is what gets sent; with a null model
                // nothing is sent and the closed dialog is the only effect.
                model.notifyfunction("SendJobChange", (int)currentJobType);
            }
        }


    }

    void LaterDo()
    {
        HideDialog();
    }

    /// <summary>
    /// Fades the confirm panel out through the same finish callback used to show it, so its
    /// collider state is updated when the fade ends.
    /// </summary>
    void HideDialog()
    {
        //转职弹出框
        Transform confirmPanelTrans = this.gameObject.transform.Find("Camera/Panel-Confirm");
        if (null == confirmPanelTrans)
        {
            return;
        }
        FTFunctionClass.SetTweener(confirmPanelTrans.gameObject, false, TweenAlphaOnFinished);
    }

    void TweenAlphaOnFinished(UITweener tween)
    {
        // The test holds for tweenFactor between 0 and 0.02, so a tween ending at factor 0
        // disables the panel's collider and one ending at 1 enables it; the panel's GameObject
        // must have a collider.
        if ((Mathf.Abs(tween.tweenFactor - 0.01f) <= 0.01f))
        {
            tween.gameObject.collider.enabled = false;
        }
        else
        {
            tween.gameObject.collider.enabled = true;
        }
    }

    void JobChangeSuccess(System.Object objresult)
    {
        // The argument must be a boxed int; any other type makes the unboxing cast throw.
        int result = (int)objresult;
        FTWindowJobChange jobChange = this.gameObject.GetComponent<FTWindowJobChange>();
        if (null != jobChange)
        {
            // Every result is forwarded, including failures, before the success case below is
            // checked.
            jobChange.JobChangeReturnPromotion(result);
        }

        // Only result 0 stores the chosen class as the local profession, so a later equality check
        // in ConfirmZhuangZhi sees it, and shows the success display.
        if (result == 0 )
        {
            FTPlayerLocal.roleInfo.m_profession = (int)currentJobType;
            FTWindowJobChange j = this.gameObject.GetComponent<FTWindowJobChange>();
            if (null != j)
            {
                jobChange.JobChangeSuccessShow();
            }
            return;
        }
    }
    /// <summary>
    /// Shows the short description of the selected class in the bottom-right panel, using the
    /// same label slot as jobChange.
    /// </summary>
    private void ChangeRightDesc(string jobDesc)
    {
        Transform rightBottomPanelTrans = this.gameObject.transform.Find("Camera/Panel-Main/Panel-bottom-right");
        if (null == rightBottomPanelTrans)
        {
            return;
        }
        UILabel[] rightBottomLabels = rightBottomPanelTrans.gameObject.GetComponentsInChildren<UILabel>();
        // Writes only label slot 1, the same slot jobChange uses; the price label in slot 2 is
        // left as it was.
        if (4 == rightBottomLabels.Length)
        {
            rightBottomLabels[1].text = jobDesc;
        }
    }

    void ChangeLeftUI(string characterPic, string characterDesc1, string characterDesc2, string textDesc, string money)
    {
        //左边主要窗口
        Transform mainPanelTrans = this.gameObject.transform.Find("Camera/Panel-Main");
        if (null == mainPanelTrans)
        {
            return;
        }
        // The search covers every active label beneath Panel-Main, including nested panels, so
        // both the count of four and the meaning of slot 2 depend on that whole subtree's order.
        UILabel[] leftLabels = mainPanelTrans.gameObject.GetComponentsInChildren<UILabel>();
        if (leftLabels.Length == 4)
        {
            leftLabels[2].text = money;
        }


        Transform leftCharacterPanelTrans = this.gameObject.transform.Find("Camera/Panel-Main/Panel-Character");
        if (null == leftCharacterPanelTrans)
        {
            return;
        }
        UISprite[] leftCharacterSprites = leftCharacterPanelTrans.gameObject.GetComponentsInChildren<UISprite>();
        // Same sprite slots and resizing as in jobChange, so art set by either method lands in the
        // same place.
        if (5 == leftCharacterSprites.Length)
        {
            leftCharacterSprites[1].spriteName = characterDesc1;
            leftCharacterSprites[0].spriteName = characterDesc2;
            leftCharacterSprites[3].spriteName = characterPic;
            leftCharacterSprites[2].spriteName = textDesc;
            leftCharacterSprites[0].MakePixelPerfect();
            leftCharacterSprites[1].MakePixelPerfect();
            leftCharacterSprites[2].MakePixelPerfect();
            leftCharacterSprites[3].MakePixelPerfect();

        }

        // The first label under Panel-Character receives the same string that was given to sprite
        // slot 2 as its sprite name.
        UILabel confirmLabel = leftCharacterPanelTrans.gameObject.GetComponentInChildren<UILabel>();
        if (null != confirmLabel)
        {
            confirmLabel.text = textDesc;
        }

    }



    /// <summary>
    /// 是否进入的面板
    /// </summary>
    void PanelOutInMove(string panelName,string obj_name, Vector3 start, Vector3 end, bool isIn)
    {
        // panelName must resolve under "Camera/"; this method has no null check before using the
        // result.
        Transform tempTrans = this.gameObject.transform.Find("Camera/" + panelName);
        GameObject tempGameObj = tempTrans.gameObject;
        // Three cases get a 0.5 s tween: active and leaving slides start to end; active and
        // entering slides start to end; inactive and entering slides end to start. An inactive
        // panel told to leave gets no position tween.
        if (tempGameObj.activeSelf)
        {
            if (!isIn)
            {
                //图片动画
                TweenPosition tween = tempGameObj.GetComponent<TweenPosition>();
                if (tween != null)
                {
                    // Any earlier TweenPosition is removed first so only one drives the panel,
                    // though Object.Destroy takes effect only at the end of the frame.
                    UnityEngine.Object.Destroy(tween);
                }
                tween = tempGameObj.AddComponent<TweenPosition>();

                tween.from = start;
                tween.to = end;

                tween.duration = 0.5f;

                tween.animationCurve = mTweenCurve;
                // A leaving panel snaps to the start point, the first position its tween uses.
                tween.transform.localPosition = tween.from;

            }
            else
            {
                //图片动画
                TweenPosition tween = tempGameObj.GetComponent<TweenPosition>();
                if (tween != null)
                {
                    UnityEngine.Object.Destroy(tween);
                }
                tween = tempGameObj.AddComponent<TweenPosition>();

                tween.from = start;
                tween.to = end;

                tween.duration = 0.5f;

                tween.animationCurve = mTweenCurve;

                // An entering visible panel is placed at its destination immediately.
                tween.transform.localPosition = tween.to;
            }


        }
        else
        {
            if (isIn)
            {
                //图片动画
                TweenPosition tween = tempGameObj.GetComponent<TweenPosition>();
                if (tween != null)
                {
                    UnityEngine.Object.Destroy(tween);
                    Helper.Log(tween);
                }

                tween = tempGameObj.AddComponent<TweenPosition>();

                // Reversed on purpose: a hidden panel enters from the target point back to its
                // recorded position.
                tween.from = end;
                tween.to = start;

                tween.duration = 0.5f;

                tween.animationCurve = mTweenCurve;

                tween.transform.localPosition = tween.from;

            }

        }

        // Position and fade are separate steps; PanelOutIn adds the alpha change, using the active
        // flag as it is after the tween setup above.
        PanelOutIn(panelName, isIn);

    }
    /// <summary>
    /// 是否进入的面板
    /// </summary>
    void PanelOutIn(string panelName, bool isIn)
    {

        // Only two cases act: a visible panel told to leave fades out, and a hidden panel told to
        // enter is shown and fades in; the other two do nothing.
        GameObject oldPanelObject = this.gameObject.transform.Find("Camera/" + panelName).gameObject;
        if (null == oldPanelObject)
        {
            return;
        }

        if (oldPanelObject.activeSelf)
        {
            if (!isIn)
            {
                // Passing true includes inactive child panels, so every UIPanel under the object
                // fades out together.
                UIPanel[] panels = oldPanelObject.GetComponentsInChildren<UIPanel>(true);
                foreach (UIPanel panel in panels)
                {
                    TweenAlpha tween = panel.gameObject.GetComponent<TweenAlpha>();
                    if (tween != null)
                    {
                        UnityEngine.Object.Destroy(tween);
                    }

                    tween = panel.gameObject.AddComponent<TweenAlpha>();

                    tween.from = 1f;
                    tween.to = 0f;

                    tween.duration = 0.5f;

                    tween.animationCurve = mTweenCurve;

                    // When the fade ends, each panel's own GameObject is deactivated, so
                    // GetCompentLocalPostion later reports it as hidden.
                    tween.onFinished = OnPanelOutFinished;
                    panel.alpha = tween.from;
                }
            }
           
        }
        else
        {
            if (isIn)
            {
                UIPanel[] panels = oldPanelObject.GetComponentsInChildren<UIPanel>(true);
                foreach (UIPanel panel in panels)
                {
                    // Activated before the tween is added so the fade-in actually runs on a
                    // visible panel.
                    panel.gameObject.SetActive(true);
                    TweenAlpha tween = panel.gameObject.GetComponent<TweenAlpha>();
                    if (tween != null)
                    {
                        UnityEngine.Object.Destroy(tween);
                    }

                    tween = panel.gameObject.AddComponent<TweenAlpha>();

                    tween.from = 0f;
                    tween.to = 1f;

                    tween.duration = 0.5f;

                    tween.animationCurve = mTweenCurve;

                    // Alpha starts at 0 so the panel appears to fade in instead of flashing at
                    // full opacity.
                    panel.alpha = tween.from;
                }
            } 
        }

       
    }

    /// <summary>
    /// Static because it touches only the finished tween's own GameObject, which is the panel that
    /// faded out.
    /// </summary>
    static void OnPanelOutFinished(UITweener t)
    {
        t.gameObject.SetActive(false);
    }

}
