/*
 * Shows an equipment item and its gem holes in a crafting window. Start finds the widgets and
 * hides the hole-button template. It registers this object with the equipment-extras and gemstone
 * models under the names of its own handlers, builds the hole buttons, then draws the current
 * item. SetEquipInfo swaps the item. If the extras model already holds the item's data, the holes
 * are drawn at once; otherwise a request is sent, and GetEquipExtras redraws when the matching
 * reply arrives. EquipHoldeInfoChange redraws when a hole change for the same item is reported.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PBMessage;

//装备信息（打造窗口使用）
public class EquipInfoUI : MonoBehaviour {
    // Use this for initialization
    public int curType;//1：升级装备  2：继承装备  3：装备物品

    private Transform imgEquipTip;// 提示
    private Transform equipPutImg;
    private UITexture equipImg;

    private BagObject equip;
    private EquipExtras_Model epModel;
    private BaseModel model;

    private GemstoneHoleBtn gemBtnTemplate;
    private List<GemstoneHoleBtn> gemStList;//宝石孔

    /// <summary>
    /// The number of hole buttons built, no matter how many holes the item actually reports.
    /// </summary>
    private int maxCount = 5;
    private bool bInitGemstonesBtns;

    void Start() {
        gemStList = new List<GemstoneHoleBtn>();
        imgEquipTip = this.transform.Find("equip/equipTipImg");
        equipPutImg = this.transform.Find("equip/equipPutImg");
        equipImg = this.transform.Find("equip/equipImg").GetComponent<UITexture>();

        gemBtnTemplate = this.transform.Find("gemstone").GetComponent<GemstoneHoleBtn>();
        if (gemBtnTemplate != null)
        {
            gemBtnTemplate.gameObject.SetActive(false);
        }

        epModel = (EquipExtras_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);
        if (epModel != null) {
            epModel.RegisterViewObject("GetEquipExtras", this.gameObject);
        }

        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Gemstone);
        model.RegisterViewObject("EquipHoldeInfoChange", this.gameObject);

        UIGemstonesInit();
        showEquipInfo();
    }

    // Update is called once per frame
    void Update() {
    }

    // 孔赋值
    private void UIGemstonesInit() {
        // Runs once, and only when curType is positive. gemStList starts empty, so every pass
        // creates a new button. Each button sits 92 units right of the template per index, so
        // index 3 is at +276 on x, and it starts with hole value 0 and no hole list.
        if (!bInitGemstonesBtns && curType > 0) {
            bInitGemstonesBtns = true;

            for (int i = 0; i < maxCount; ++i) {
                GemstoneHoleBtn btn = null;
                if (gemStList.Count <= i) {
                    GameObject item = UnityEngine.Object.Instantiate(gemBtnTemplate.gameObject) as GameObject;
                    item.name = "gemstone" + i;
                    btn = item.transform.GetComponent<GemstoneHoleBtn>();
                    gemStList.Add(btn);
                }

                if (btn != null) {
                    btn.transform.parent = this.transform;
                    btn.transform.localPosition =
                        gemBtnTemplate.transform.localPosition + new Vector3((float)(i * 92), 0f, 0);
                    btn.transform.localRotation = gemBtnTemplate.transform.localRotation;
                    btn.transform.localScale = gemBtnTemplate.transform.localScale;

                    // Points the button's click message at the button's own object.
                    btn.transform.GetComponent<UIButtonMessage>().target = btn.gameObject;

                    btn.gameObject.SetActive(true);
                    btn.SetGemStInfo(this.equip, 0, i, maxCount, null);// initData
                }
            }
        }
    }

    public void SetEquipInfo(BagObject _equip) {
        this.equip = _equip;
        showEquipInfo();
    }

    // 刷新孔
    private void showEquipInfo() {
        // Until Start has found the widgets this does nothing, which lets SetEquipInfo be called
        // before Start; Start then draws the stored item.
        if (imgEquipTip != null && equipImg != null) {
            // 判断显示
            if (equip != null) {
                uint typeid = equip.ObjetType;

                imgEquipTip.gameObject.SetActive(false);
                equipPutImg.gameObject.SetActive(true);

                SetTexture(typeid, equipImg);//赋值图片

                // 设置宝石孔信息
                bool bExist = epModel.FindEquipByGmid(equip.GMID);
                if (bExist) {
                    showEquipGemstoneOInfo();//根据GMID查找装备上对应的宝石孔
                } else {
                    // The request carries the local role id, the item's GMID and its type id; the
                    // reply comes back through GetEquipExtras.
                    object[] objList = new object[3];
                    objList[0] = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;//用户ID
                    objList[1] = equip.GMID;
                    objList[2] = (int)equip.ObjetType;
                    epModel.notifyfunction("RequestEquipExtras", objList);
                }

            } else {
                imgEquipTip.gameObject.SetActive(true);
                equipPutImg.gameObject.SetActive(false);
            }
        }
    }

    //researchnote 2015年11月17日 宝石系统 获取装备上的宝石 
    // 显示孔的状态
    private void showEquipGemstoneOInfo() {
        if (gemBtnTemplate != null && equip != null) {

            GM_ExGemInfo egmInfo = epModel.FindEquipGemHoleInfoByGMid(equip.GMID);

            if (egmInfo != null && egmInfo.holeinfo != null) {
                // Walks holes 0 to maxhole-1, using the same index for holeinfo and gemStList, and
                // passes each button its own hole value plus the whole list.
                for (int index = 0; index < egmInfo.maxhole; index++) {
                    int holey = egmInfo.holeinfo[index];

                    GemstoneHoleBtn gsBtn = gemStList[index];
                    if (gsBtn != null) {
                        gsBtn.SetGemStInfo(this.equip, holey, index, egmInfo.maxhole, egmInfo.holeinfo);
                    }
                }
            }
        }
    }

    private void OnClickEquip() {
        if (equip != null && imgEquipTip != null) {
            int curCount = (int)equip.Count;
            // For this one type id the dialog is opened with a count of 1 instead of the stack
            // count.
            if (equip.ObjetType == 1308530002)
            {
                curCount = 1;
            }

            UtilityDialogFactory.ShowGoodsDialog(equip.ObjetType, curCount, null, false);//打开物品窗口
        }
    }
    #region other notify

    // researchnote 2015年11月6日    宝石系统 得到装备上的宝石记录的数据
    private void GetEquipExtras(GM_ExDressableData pdata) {
        // Replies for another role or another item are ignored, so a reply for an earlier item
        // does not redraw the current one.
        if (pdata != null && pdata.ownerid == FallenTitan.FTPlayerLocal.roleInfo.m_RoleID &&
            equip != null && equip.GMID == pdata.gmid) {

            showEquipGemstoneOInfo();
        }
    }

    //researchnote 2015年11月5日 hole数发生变化 需要刷新UI
    private void EquipHoldeInfoChange(BagObject _equip) {
        // Only changes to the item currently shown trigger a redraw.
        if (equip != null && _equip.GMID == equip.GMID) {
            showEquipGemstoneOInfo();
        }
    }
    #endregion

    #region ui

    private void SetTexture(uint typeId, UITexture texture) {
        if (texture == null) {
            return;
        }
        Type_Object to = Local_Type_Object.getInstance().GetObj(typeId);
        SetTexture(to, texture);
    }

    private void SetTexture(Type_Object to, UITexture texture) {
        if (texture == null) {
            return;
        }
        // Unknown type ids log a message and fall back to the icon/titu.png texture; otherwise the
        // path is "icon/" plus the type's icon name.
        if (to == null) {
            Helper.Log("not find typeid");
            texture.mainTexture = PakFileManager.getInstance().getTextureFromPak("icon/titu.png");
            return;
        }
        texture.mainTexture = PakFileManager.getInstance().getTextureFromPak(String.Join("/", new string[] { "icon", to.m_objecticon }));
    }

    #endregion
}
