/*
 * Drives one gem-slot button in one of two modes, chosen by showTypeHole. In mode 1 it stands for
 * a hole on an equipment item. The first SetGemStInfo overload stores the item, hole value,
 * position and hole list, and ShowInfoToUI picks the background and one of lock, plus or gem icon.
 * A click then sends the gemstone model a request to open the gem list, unlock holes, or show gem
 * details. In other modes the second overload stores a gemstone and a selection count, and
 * ShowInfoToUIForGemstone shows its icon or a plus. Either overload may run before Start, which
 * then redraws with the stored data.
 */
using System.Collections.Generic;
using UnityEngine;
using PBMessage;

//宝石孔
public class GemstoneHoleBtn : MonoBehaviour {
    private BaseModel model;

    private BagObject equip;
    private TypeObj_Gemstone gemstone = null;
    /// <summary>
    /// A value of -1 shows an open slot, and so does 0 on the first hole; 0 elsewhere shows a lock,
    /// and a positive value is a gem type id.
    /// </summary>
    private int holdID;

    public int showTypeHole = 1;// gemstone hole show type：1 图标 2：2个格子宝石系统要求
    public int BtnIndex = 0;//当前宝石槽按钮的obj索引（从0开始）
    /// <summary>
    /// Stays -1 until the equipment overload sets it; ShowInfoToUI skips the background while it is
    /// -1.
    /// </summary>
    int index = -1;//当前孔位索引（从1开始）
    private int MaxCount;//总孔数

    private List<int> allHoles = null;
    private int chooseNum = 0;// 当前选择的个数

    private UISprite backImg;
    private UITexture gemstoneImg;

    private Transform ImgLock;
    private Transform PlusBtn;

    private FTTweenAlpha plusBtnTween;
    private UISprite PlusBtnImg;

    private bool bEffective = false;

    private bool bInitData = false;

    // Use this for initialization
    void Start() {
        model =
            ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Gemstone);

        gemstoneImg =
                this.transform.Find("gemstoneImg").GetComponent<UITexture>();
        if (gemstoneImg != null) {
            gemstoneImg.gameObject.SetActive(false);
        }

        this.backImg = this.transform.Find("background").GetComponent<UISprite>();

        ImgLock = this.transform.Find("IconLock");
        PlusBtn = this.transform.Find("IconPlus");

        if (PlusBtn != null) {
            PlusBtnImg = PlusBtn.GetComponent<UISprite>();
            plusBtnTween = PlusBtn.GetComponent<FTTweenAlpha>();
        }

        if (showTypeHole == 1) {
            ShowInfoToUI();
        } else {
            ShowInfoToUIForGemstone();
        }
    }

    // Update is called once per frame
    void Update() {
    }

    #region public

    public void SetGemStInfo(BagObject _equip,
        int _holdID, int _index, int _MaxCount, List<int> _allHoles) {

        bInitData = true;

        this.equip = _equip;
        this.holdID = _holdID;
        // Stored 1-based, so hole 0 from the caller becomes index 1 and is treated as the first
        // hole below.
        this.index = _index + 1;
        this.MaxCount = _MaxCount;
        this.allHoles = _allHoles;
        ShowInfoToUI();//根据开孔信息调图标
    }

    /// <summary>
    /// The default of -1 means no limit: the gem icon is shown whatever BtnIndex is.
    /// </summary>
    public void SetGemStInfo(TypeObj_Gemstone curStuffGemObj, int _chooseNum = -1) {
        bInitData = true;

        chooseNum = _chooseNum;
        this.gemstone = curStuffGemObj;
        ShowInfoToUIForGemstone();
    }
    #endregion

    #region ui

    private void ShowInfoToUIForGemstone() {
        if (gemstoneImg != null && bInitData) {
            if (gemstone != null) {
                // BtnIndex <= 宝石的索引（数据） ChooseNum是选中的个数
                if (chooseNum >= BtnIndex || chooseNum == -1) {
                    gemstoneImg.gameObject.SetActive(true);//显示孔携带宝石的图标
                    ImgLock.gameObject.SetActive(false);//锁住的孔
                    PlusBtn.gameObject.SetActive(false);//添加（+号）的孔
                    SetTexture(gemstone.typeObj, gemstoneImg);//赋值图片
                    TweenAlphaList.PlusBtnInstence().RemoveOneObj(plusBtnTween);
                }else{
                    gemstoneImg.gameObject.SetActive(false);
                    ImgLock.gameObject.SetActive(false);
                    PlusBtn.gameObject.SetActive(true);
                    TweenAlphaList.PlusBtnInstence().RemoveOneObj(plusBtnTween);
                    FallenTitan.FTFunctionClass.ChangeSpriteColor(PlusBtnImg.transform, true);
                }
            }else{
                gemstoneImg.gameObject.SetActive(false);
                ImgLock.gameObject.SetActive(false);
                PlusBtn.gameObject.SetActive(true);
                // With no gemstone the plus joins the shared pulsing tween list; the other
                // branches remove it, so only empty slots pulse.
                TweenAlphaList.PlusBtnInstence().PlayOneObjAndAddIt(plusBtnTween);
                FallenTitan.FTFunctionClass.ChangeSpriteColor(PlusBtnImg.transform, false);
            }
        }
    }

    //2015年10月14日 调孔的图标
    private void ShowInfoToUI() {
        if (backImg != null  && index != -1) {
            // With MaxCount 5, index 5 is the last hole and gets the other frame sprite.
            if (index == MaxCount) {// 最后一个孔
                backImg.spriteName = "baoshi-dikuan1";//此处加载另一个图标
            }else{
                backImg.spriteName = "baoshi-dikuang";//此处加载另一个图标
            }

            // Hidden here, and shown again below only for open slots.
            PlusBtn.gameObject.SetActive(false);
        }


        // equip is set only by the first overload, so gemstone data alone never reaches this
        // block.
        if (gemstoneImg != null && ImgLock != null &&
                    PlusBtn != null && equip != null) {



            // The first hole counts as open even at 0, so it shows the pulsing plus rather than a
            // lock.
            if (holdID == -1 || (index == 1 && holdID == 0)) {// -1未激活 或者 第一个可激活
                // 1.激活

                gemstoneImg.gameObject.SetActive(false);
                ImgLock.gameObject.SetActive(false);
                PlusBtn.gameObject.SetActive(true);//显示加好

                TweenAlphaList.PlusBtnInstence().PlayOneObjAndAddIt(plusBtnTween);
            } else if (holdID == 0) {
                // 2.未激活--需要消耗角色钻石
                // 显示锁

                gemstoneImg.gameObject.SetActive(false);
                ImgLock.gameObject.SetActive(true);//显示锁
                PlusBtn.gameObject.SetActive(false);

                TweenAlphaList.PlusBtnInstence().RemoveOneObj(plusBtnTween);

            } else if (holdID > 0) {
                // 3. >0 已激活
                // 开宝石
                gemstoneImg.gameObject.SetActive(true);
                ImgLock.gameObject.SetActive(false);
                PlusBtn.gameObject.SetActive(false);
                // The hole value is used as the gem's type id; unknown ids fall back to the
                // placeholder icon in SetTexture.
                Type_Object to = Local_Type_Object.getInstance().GetObj((uint)holdID);
                SetTexture(to, gemstoneImg);

                TweenAlphaList.PlusBtnInstence().RemoveOneObj(plusBtnTween);
            } else {
                // 什么都不是

                gemstoneImg.gameObject.SetActive(false);
                ImgLock.gameObject.SetActive(true);//显示锁
                PlusBtn.gameObject.SetActive(false);

                TweenAlphaList.PlusBtnInstence().RemoveOneObj(plusBtnTween);
            }

        }
    }
    #endregion

    #region ui event
    private void GemHoleClick(GameObject objTar) {
        // The hole list is null until the item's hole info arrives, because EquipInfoUI builds the
        // row with null, so clicks before then only show a prompt in mode 1. After that, an open
        // slot opens the gem list. A locked hole asks to unlock holes up to this one, passed as
        // 0-based index-1. A filled hole opens the gem details.
        if (allHoles == null) {
            if (showTypeHole == 1) {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("Gemstone NullHole open"), true);
            }
            return;
        }

        // 每个孔的点击行为 index要传过去啊
        // 1.如果 holdID == -1 显示界面
        if (holdID == -1 || (holdID == 0  && index == 1)) {
            SendOpen_GemstoneList();// 打宝石选择界面
        } else if (holdID == 0 && (index != 1)) {
            //开孔
            SendMsg_NeedOpenHole(index - 1);//每个孔需要开启

        } else if (holdID > 0) {
            //跳孔详细信息页面
            SendOpen_GemstoneDetails();//打开宝石详细界面
        }
    }

    #endregion

    #region SendModelMsg


    protected void SendOpen_GemstoneDetails() {// 直接打宝石详细界面
        GemListObj glObj = new GemListObj();
        glObj.equip = equip;
        // The hole position goes back to 0-based, and holdGemTypeID carries the gem type id stored
        // in the hole.
        glObj.holeIndex = index - 1;
        glObj.holdGemTypeID = holdID;// 宝石的ID
        model.notifyfunction("OpenGemdetailsAndUnload", glObj);
    }

    protected void SendOpen_GemstoneList() {// 获得打开可选宝石界面的参数  
        GemListObj glObj = new GemListObj();
        glObj.allHoles = allHoles;
        glObj.holeIndex = index - 1;
        glObj.bChooseNum = false;
        glObj.ListType = 0;
        glObj.equip = equip;
        model.notifyfunction("requestOpenPanel_GemstoneList", glObj);
    }

    protected void SendMsg_NeedOpenHole(int lastIndex) {// 获得开孔要用的参数
        // 从第一个未开的孔开始，结束点在此时应该
        if (allHoles != null) {
            OpenHoldObj openHoldObj = new OpenHoldObj();
            openHoldObj.GMID = equip.GMID;


            // The range starts at the first hole whose value is 0 and ends at lastIndex, both
            // 0-based. Example: holes {-1, -1, 0, 0, 0} and a click on the fifth button give start
            // 2 and end 4. If no hole is 0, start stays 0.
            int first = 0;
            // 查到第一个未开的孔
            for (int i = 0; i < allHoles.Count; i++) {
                if (allHoles[i] == 0) {
                    first = i;
                    break;
                }
            }

            openHoldObj.maxHoleNum = MaxCount;// 最大孔数
            openHoldObj.holdStartIndex = first;
            openHoldObj.holdEndIndex = lastIndex;
            openHoldObj.bSureOpen = 0;

            model.notifyfunction("requestOpenEquipHole", openHoldObj);
        }
    }
    #endregion
    private void SetTexture(Type_Object to, UITexture texture) {
        if (texture == null) {
            return;
        }
        if (to == null) {
            Helper.Log("not find typeid");
            texture.mainTexture = PakFileManager.getInstance().getTextureFromPak("icon/titu.png");
            return;
        }
        // Depth 10 and a local z of -10 are applied only when a real icon is found; the
        // placeholder path returns before them.
        texture.mainTexture = PakFileManager.getInstance().getTextureFromPak(string.Join("/", new string[] { "icon", to.m_objecticon }));

        texture.depth = 10;

        texture.transform.localPosition = new Vector3(texture.transform.localPosition.x, texture.transform.localPosition.y, -10);
    }
}
