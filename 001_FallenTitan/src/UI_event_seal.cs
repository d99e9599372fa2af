/*
 * Drives the equipment-seal window. The player picks an equipment item in the bag chooser, and the
 * window shows its icon and asks the goods-use model how many seals that item needs. The confirm
 * button then sends the seal request, pairing the item with the seal goods taken from sealmanager.
 * Replies arrive through names registered on the model: updateSealInfoTips swaps the prompt for
 * the count panel, and updataSon plays an effect before the result window is filled. m_iteminfo
 * and sealinfo are shared by the chooser callback, the confirm button and the delayed result
 * display.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;
using PBMessage;

public class UI_event_seal : MonoBehaviour
{
    Transform m_windowM;
    Transform m_windowS;
    Transform m_tipgroup;
    Transform m_equipsealinfo;
    Transform m_label1;
    Transform m_label2;

    BaseModel m_baseModel = null;
    int timespace;
    sealEquipinfo sealinfo;
    GoodsInfo m_goodsinfo;
    ItemInfo m_iteminfo;

    void Start()
    {
        m_windowM = transform.Find("Camera/Anchor/Panel/windowsM");
        m_windowS = transform.Find("Camera/Anchor/Panel/windowsS");
        m_tipgroup = transform.Find("Camera/Anchor/Panel/windowsM/tipgroup");
        m_equipsealinfo = transform.Find("Camera/Anchor/Panel/windowsM/equipsealinfo");
        m_label1 = transform.Find("Camera/Anchor/Panel/windowsM/tipgroup/Label1");
        m_label2 = transform.Find("Camera/Anchor/Panel/windowsM/tipgroup/Label2");

        UILabel label = m_label1.GetComponent<UILabel>();
        label.text = Localization.Localize("please_putin_equip");
        label = m_label2.GetComponent<UILabel>();
        label.text = Localization.Localize("seal_equip_tips_init");

        timespace = 2;
        sealinfo = new sealEquipinfo();
        m_goodsinfo = sealmanager.GetInstance().m_ObjInfo;
        m_baseModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoodsUse);
        if (m_baseModel != null)
        {
            // These strings are spelled the same as this class's methods updataSon,
            // updateSealInfoTips and closewin, so renaming one side separates it from the other.
            m_baseModel.RegisterViewObject("updataSon", this.gameObject);
            m_baseModel.RegisterViewObject("updateSealInfoTips", this.gameObject);
            m_baseModel.RegisterViewObject("closewin", this.gameObject);
        }

        // The choose callback is registered before the chooser is opened on the equipment bag.
        GoodsChooseManager.GetInstance().RegisterChooseEvent(GoodsType.seal, RecieveChooseGoodsInfo);
        GoodsChooseManager.GetInstance().OpenChooseGoodsUI(BagType.BT_Equip, 0, this.gameObject);
    }

    /// <summary>
    /// A null item means the choice was cleared. The icon texture and material are emptied, and the
    /// prompt group replaces the seal info panel, but only when the icon node and its UITexture
    /// both exist.
    /// </summary>
    void RecieveChooseGoodsInfo(ItemInfo info, int grid)
    {
        if (info != null)
        {
            m_iteminfo = info;
            UpdateIconShow(info);
            UpdateRecieveObjectInfo(info);
        }
        else
        {
            m_iteminfo = null;

            Transform tf_icon = this.transform.Find("Camera/Anchor/Panel/windowsM/icon");
            if (tf_icon == null)
                return;

            UITexture iconSprite = tf_icon.GetComponent<UITexture>();
            if (iconSprite != null)
            {
                iconSprite.mainTexture = null;
                iconSprite.material = null;

                m_tipgroup.gameObject.SetActive(true);
                m_equipsealinfo.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Loads "icon/" plus the type's icon name from the pak file. If the node, the texture or the
    /// type entry is missing, it returns early and the previous texture stays.
    /// </summary>
    void UpdateIconShow(ItemInfo info)
    {
        Transform tf_icon = this.transform.Find("Camera/Anchor/Panel/windowsM/icon");

        if (tf_icon == null)
            return;

        UITexture iconSprite = tf_icon.GetComponent<UITexture>();
        if (iconSprite != null)
        {
            Type_Object typeobject = Local_Type_Object.getInstance().GetObj((uint)info.typeid);

            if (typeobject == null)
            {
                return;
            }
            string iconName = "icon/" + typeobject.m_objecticon;
            iconSprite.mainTexture = PakFileManager.getInstance().getTextureFromPak(iconName);
        }
    }
    /// <summary>
    /// Fills sealinfo from the chosen item and the seal goods, then asks the model to send the use
    /// message. With no item chosen it only shows an auto-closing prompt.
    /// </summary>
    void buttonYes()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        if (m_iteminfo != null)
        {
            sealinfo.gmid = m_iteminfo.gimd;
            sealinfo.sealtypeid = m_goodsinfo.typeid;
            if (m_baseModel != null)
            {
                m_baseModel.notifyfunction("SendSealEquipUseMsg", sealinfo);
            }
        }
        else
        {
            GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
            GTWindowManager.DialogBoxAutoClose(scene, Localization.Localize("please_putin_equip"));
        }
    }

    /// <summary>
    /// Sends the effect event anchored at (-224, 45, -10) under the effect camera, then schedules
    /// Timer by name to run 1.2 seconds later.
    /// </summary>
    void updataSon()
    {
        Transform a = transform.Find("effectCamera/effectAnchor");
        if (a != null)
        {
            EntranceEffectEvent msgData = new EntranceEffectEvent(a, new Vector3(-224, 45, -10));
            ClientEvent.singleton().sendEvent(EventId.GoodUserEffect, msgData);
        }
        Invoke("Timer", 1.2f);
    }
    /// <summary>
    /// Hides the main window, shows the result window and fills it from m_iteminfo, which must
    /// still hold the chosen item. The frame sprite is "kuang-" plus the type's color, so color 3
    /// gives kuang-3. The name label is the color prefix followed by the name.
    /// </summary>
    void Timer()
    {
        NGUITools.SetActive(m_windowM.gameObject, false);
        NGUITools.SetActive(m_windowS.gameObject, true);
        Transform name = m_windowS.transform.Find("Item/Name");
        Transform icon = m_windowS.transform.Find("Item/icon");
        Transform color = m_windowS.transform.Find("Item/color");
        if (name == null || name == null) return;
        Type_Object typeobject = Local_Type_Object.getInstance().GetObj((uint)m_iteminfo.typeid);
        if (typeobject == null) return;
        string iconPath = "icon/" + typeobject.m_objecticon;
        UISprite colorsprite = color.GetComponent<UISprite>();
        colorsprite.spriteName = "kuang-" + typeobject.m_color;
        UITexture iconTexture = icon.GetComponent<UITexture>();
        iconTexture.mainTexture = PakFileManager.getInstance().getTextureFromPak(iconPath);
        UILabel nameLabel = name.GetComponent<UILabel>();
        nameLabel.text = typeobject.s_color + typeobject.m_name;

    }
    /// <summary>
    /// Inserts the result at character index 28 of the localized tips text, so that text must be at
    /// least 28 characters long or Insert throws. The count shows as userData over 7, for example
    /// "3 / 7". Afterwards the prompt group is hidden and the info panel is shown.
    /// </summary>
    void updateSealInfoTips(GM_Result acr)
    {
        GameObject windowsS_tips = m_windowM.Find("equipsealinfo/SealTips").gameObject;
        GameObject windowsS_count = m_windowM.Find("equipsealinfo/SealCount").gameObject;
        if (windowsS_tips != null)
        {
            string temp = Localization.Localize("seal_equip_tips");
            temp = temp.Insert(28, acr.m_Result.ToString());
            windowsS_tips.GetComponent<UILabel>().text = temp;
        }

        if (windowsS_count != null)
        {
            windowsS_count.GetComponent<UILabel>().text = acr.userData + " / 7";
        }

        m_tipgroup.gameObject.SetActive(false);
        m_equipsealinfo.gameObject.SetActive(true);
        
    }

    /// <summary>
    /// Waits one second per step until timespace steps have passed, which is 2 seconds with the
    /// value set in Start, then closes the window.
    /// </summary>
    IEnumerator WaitForSecondsCloseWindow()
    {
        int starttime = 0;
        while (starttime < timespace)
        {
            yield return new WaitForSeconds(1f);
            starttime++;
        }
        if (starttime == timespace)
        {
            closewin();
        }
    }
    void Btn_CloseSealUI(GameObject obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        closewin();
    }
    /// <summary>
    /// Closes this window first, then the goods chooser that Start opened.
    /// </summary>
    void closewin()
    {
        GTWindow comp = this.GetComponent<GTWindow>();
        GTWindowManager.CloseWindow(ref comp);
        GoodsChooseManager.GetInstance().CloseWindow();
    }

    /// <summary>
    /// Fills the same sealinfo that buttonYes fills and asks the model for the needed seal count.
    /// Does nothing if no seal goods was read in Start.
    /// </summary>
    void UpdateRecieveObjectInfo(ItemInfo info)
    {
        if (m_goodsinfo == null)
            return;

        sealinfo.gmid = info.gimd;
        sealinfo.sealtypeid = m_goodsinfo.typeid;

        m_baseModel.notifyfunction("SendSealEquipNeedCountMsg", sealinfo);
    }
}
