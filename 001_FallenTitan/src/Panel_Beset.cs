/*
 * Shows the player's nine worn equipment slots for gem inlaying and runs the inlay result flow.
 * Start builds one row per slot from a hidden template, names the rows "equip0" to "equip8" and
 * fills them from the dress bag; DataFixInit refills them when the tab is shown again. When the
 * gemstone model reports an inlay result, the panel is locked and a flash effect is placed over
 * the filled gem hole. When the effect ends, the model is asked to open the result window and the
 * lock is lifted half a second later. While the inlay guide is active, extra model callbacks move
 * and relabel a guide marker through its steps.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using ZalveFen;

public class Panel_Beset : MonoBehaviour 
{
    /// <summary>
    /// Static, so every Panel_Beset shares it. Start sets it and clears it again once the rows are
    /// built.
    /// </summary>
    public static bool is_update = false;
    /// <summary>
    /// m_sortPos and m_imgName are parallel lists: index i gives row "equip" + i, its bag grid slot
    /// and its slot sprite. Both lists must keep the same length and order.
    /// </summary>
    private List<EquipPosition> m_sortPos;
    private List<string> m_imgName;
    
    protected BaseModel model;
    protected Transform template_obj;
    
    private BoxCollider panelBox;
    
    protected UITable tableContent;
    private Transform BesetPanel;
    private Transform backPanel;
    private Transform guideUI;
    private UILabel guideLabel;

    private Transform effUI;          //特效预制，宝石镶嵌闪光
    private destroyEffect effChange;      //特效实例

    private UILabel labelTip;

    /// <summary>
    /// Read once in Start; the guide callbacks are registered only when it is true.
    /// </summary>
    private bool is_showGuide;
    private bool is_done;
    private TypeObj_Gemstone changeStoneObj;
	// Use this for initialization
	void Start () 
    {
        is_showGuide = Guide_Model.guide_num[31];
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Gemstone);
        model.RegisterViewObject("GetBesetResultAndShowEff", this.gameObject);

        if (is_showGuide)
        {
            //镶嵌界面指引
            model.RegisterViewObject("OpenedListWindow", this.gameObject);
            model.RegisterViewObject("CloseWindowBesetResult", this.gameObject);
            model.RegisterViewObject("CloseWindowGemstoneList", this.gameObject);
        }
        
        // Example: index 0 is the weapon, so row equip0 shows the dress bag grid at
        // (int)EquipPosition.enWeapon.
        if (m_sortPos == null)
        {
            m_sortPos = new List<EquipPosition>();
            m_sortPos.Add(EquipPosition.enWeapon);
            m_sortPos.Add(EquipPosition.enBodyUp);
            m_sortPos.Add(EquipPosition.enShoulder);
            m_sortPos.Add(EquipPosition.enWaist);
            m_sortPos.Add(EquipPosition.enBodyDown);
            m_sortPos.Add(EquipPosition.enLeg);
            m_sortPos.Add(EquipPosition.enRing);
            m_sortPos.Add(EquipPosition.enBracelet);
            m_sortPos.Add(EquipPosition.enNecklace);
        }

        if (m_imgName == null)
        {
            m_imgName = new List<string>();
            m_imgName.Add("1_0012_----");
            m_imgName.Add("1_0004_----");
            m_imgName.Add("1_0005_----");
            m_imgName.Add("1_0006_----");
            m_imgName.Add("1_0008_----");
            m_imgName.Add("1_0007_----");
            m_imgName.Add("1_0009_----");
            m_imgName.Add("1_0010_----");
            m_imgName.Add("1_0011_----");
        }

        is_update = true;
        
        labelTip = transform.Find("Beset/LabelTip_R").GetComponent<UILabel>();
        if (labelTip != null)
        {
            labelTip.text = Localization.Localize("Gemstone Tip Beset");
        }

        BesetPanel = transform.Find("BesetPanel");
        if (tableContent == null && BesetPanel != null)
        {
            tableContent = BesetPanel.Find("table").GetComponent<UITable>();
        }

        // This collider is switched by UpdataPanelLockState; Start leaves it disabled.
        panelBox = transform.Find("LockContent").GetComponent<BoxCollider>();
        if (guideUI == null && BesetPanel != null)
        {
            guideUI = BesetPanel.Find("TaskGuide1");
        }

        if (guideLabel == null)
        {
            guideLabel = guideUI.Find("Label").GetComponent<UILabel>();
        }

        if (tableContent != null && template_obj == null)
        {
            template_obj = tableContent.transform.Find("template");
        }

        if (template_obj != null)
        {
            template_obj.gameObject.SetActive(false);
        }

        // Three levels up from this panel, which GemstoneWindow attaches at Camera/Anchor/BesetUI,
        // is the window root that holds the effect camera.
        effUI = transform.parent.parent.parent.Find("effectCamera/effectAnchor/EffUI");
        if (effUI != null)
        {
            // This instance is the template that GetBesetResultAndShowEff clones for each flash.
            effChange = effUI.Find("Gem mosaic").GetComponent<destroyEffect>();
            
        }

        if (effChange != null)
        {
            effChange.destroyEnd = new DestroyEffectEnd(EndShowEffAndSendToModel);
        }

        if (guideUI != null && is_showGuide && BesetPanel != null)
        {
            //转到当前UI坐标
            guideUI.parent = BesetPanel;
            // For the first guide step the marker is placed under BesetPanel.
            // CloseWindowBesetResult later moves it under this panel at another position.
            guideUI.localPosition = new Vector3(-530f, 124.4f, -30f);
            guideUI.gameObject.SetActive(true);
            //设置数据
            if (guideLabel != null)
            {
                guideLabel.text = Localization.Localize("Guide Tip Gemstone ClickPlus Beset");
            }
        }

        if (is_update == true)
        {
            is_update = false;
            // The rows must exist before ShowPlayerEquipData runs, because it finds them by name.
            initTable();
        }

        UpdataPanelLockState(false);
        ShowPlayerEquipData();
	}
	
    /// <summary>
    /// 初始化装备列表
    /// </summary>
    protected void initTable()
    {
        // Without the template no rows are created, and later lookups by row name find nothing.
        if (template_obj == null)
        {
            return;
        }

        for (int i = 0; i < m_imgName.Count; i++)
        {
            if (m_imgName[i] != null)
            {
                String tempimgName = m_imgName[i];
                //生成一个装备实例
                GameObject obj_EquipShow = Instantiate(template_obj.gameObject) as GameObject;
                // ShowPlayerEquipData and GetBesetResultAndShowEff find the row by the name
                // "equip" + i. curType is one-based, so row 0 gets 1.
                obj_EquipShow.name = "equip" + i.ToString();
                obj_EquipShow.transform.GetComponent<EquipInfoUI>().curType = i+1;
                obj_EquipShow.SetActive(true);
                // The clone sits next to the template under the table and takes the template's
                // world position and local scale. The table then lays out the rows.
                obj_EquipShow.transform.parent = template_obj.parent;
                obj_EquipShow.transform.position = template_obj.position;
                obj_EquipShow.transform.localScale = template_obj.localScale;

                UISprite equipTipSpr = obj_EquipShow.transform.Find("equip/equipTipImg").GetComponent<UISprite>();
                equipTipSpr.spriteName = tempimgName;
            }
        }
        // Asks the UITable to reposition the newly added rows.
        tableContent.repositionNow = true;
    }

    /// <summary>
    /// 显示玩家装备数据
    /// </summary>
    void ShowPlayerEquipData()
    {
        // If the dress bag is missing, the rows keep their previous content.
        Bag tempbag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Dress);
        if (tempbag != null)
        {
            for (int i = 0; i < m_sortPos.Count; i++)
            {
                if (m_imgName[i] != null)
                {
                    int pos = (int)m_sortPos[i];
                    // The grid index comes from the slot's enum value, not from the row index i.
                    BagObject tempObj = tempbag.getGridByIndex(pos);
                    EquipInfoUI tempEquipInfoUI = tableContent.transform.Find("equip" + i.ToString()).GetComponent<EquipInfoUI>();
                    if (tempEquipInfoUI != null)
                    {
                        tempEquipInfoUI.SetEquipInfo(tempObj);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 再次打开镶嵌界面时调用
    /// 因为这个界面是打一次就拉过后不再删除的
    /// </summary>
    public void DataFixInit()
    {
        // labelTip is set only in Start, so before Start has run this does nothing and Start does
        // the first fill. After that, each call refreshes the rows and unlocks the panel.
        if (labelTip != null)
        {
            ShowPlayerEquipData();
            UpdataPanelLockState(false);
        }
    }

    /// <summary>
    /// 镶嵌操作返回了。
    /// </summary>
    /// <param name="StoneObj"></param>
    private void GetBesetResultAndShowEff(GemListObj StoneObj)
    {
        //关闭输入框，显示动画
        UpdataPanelLockState(true);
        // The stone is kept so EndShowEffAndSendToModel can pass it to the model after the effect
        // ends.
        changeStoneObj = StoneObj.curGemstone;

        //镶嵌操作完成，通知指引完成
        if (is_showGuide)
        {
            NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_InsertGem);
        }

        //播放镶嵌成功特效
        if (effChange != null && effUI != null)
        {
            //1.实例化一个预制
            GameObject obj_eff = Instantiate(effChange.gameObject) as GameObject;

            //2.list有索引的。
            obj_eff.transform.parent = effUI;
            // Each clone gets its own end callback, so finishing the clone's effect runs
            // EndShowEffAndSendToModel.
            destroyEffect tempeffChange = obj_eff.GetComponent<destroyEffect>();
            if (tempeffChange != null)
            {
                tempeffChange.destroyEnd = new DestroyEffectEnd(EndShowEffAndSendToModel);
            }

            //3.加载UI坐标
            float tableEquipPosX = 0f;
            float tableEquipPosY = 0f;
            if (tableContent != null && BesetPanel != null)
            {
                //获取装备的坐标！
                tableEquipPosX = transform.localPosition.x + BesetPanel.transform.localPosition.x + tableContent.transform.localPosition.x;
                tableEquipPosY = transform.localPosition.y + BesetPanel.transform.localPosition.y + tableContent.transform.localPosition.y;

                //4.装备类型
                int curEquipNo = StoneObj.equip.GetGrid();
                //得到装备编号
                int temp_No = 0;
                // Finds the row whose slot matches the equipment's grid. Example: a grid equal to
                // (int)EquipPosition.enBodyUp stops at 1, giving row equip1. With no match,
                // temp_No ends at 9, Find("equip9") returns null and only the panel offsets are
                // used.
                for (temp_No = 0; temp_No < m_sortPos.Count; temp_No++)
                {
                    if ((int)m_sortPos[temp_No] == curEquipNo)
                    {
                        break;
                    }
                }

                //5.找到指定装备位的坐标，和位置
                var tempEquipType = tableContent.transform.Find("equip" + temp_No.ToString());
                if (tempEquipType != null)
                {
                    //获得装备的坐标
                    tableEquipPosX = tableEquipPosX + tempEquipType.localPosition.x;
                    tableEquipPosY = tableEquipPosY + tempEquipType.localPosition.y;

                    // holeIndex is zero-based while hole children are numbered from 1, so
                    // holeIndex 0 targets gemstone1.
                    Transform tempGemHolePos = tempEquipType.Find("gemstone" + (StoneObj.holeIndex + 1));
                    if (tempGemHolePos != null)
                    {
                        tableEquipPosX = tableEquipPosX + tempGemHolePos.localPosition.x - 88f;
                        tableEquipPosY = tableEquipPosY + tempGemHolePos.localPosition.y;
                    }
                }
            }
            // The z value comes from the template, so the clone keeps the template's depth.
            obj_eff.transform.localPosition = new Vector3(tableEquipPosX, tableEquipPosY, effChange.transform.localPosition.z);
            obj_eff.transform.localScale = effChange.transform.localScale;
            obj_eff.gameObject.SetActive(true);

            StartCoroutine(AudioManager.singleton().playEff("uieffect/10073.mp3"));
        }
        else
        {
            // Without the effect, the result is passed on at once, so the flow still reaches the
            // model and the unlock.
            EndShowEffAndSendToModel();
        }
    }

    /// <summary>
    ///  镶嵌成功动画结束。返回宝石列表界面
    /// </summary>
    void EndShowEffAndSendToModel() 
    {
        // Hands the stone saved in GetBesetResultAndShowEff to the model under this notification
        // name.
        model.notifyfunction("OpenWindowUIBesetResult", changeStoneObj);

        // Invoke looks SendTimeOK up by name, so renaming that method stops the unlock. The 0.5
        // second delay keeps the panel locked briefly after the result window is requested.
        Invoke("SendTimeOK", 0.5f);
        ClearUIAfterDone();
        
    }

    private void ClearUIAfterDone()
    {
    }

    /// <summary>
    /// 解除界面锁定。
    /// </summary>
    private void SendTimeOK() 
    {
        UpdataPanelLockState(false);
    }

    /// <summary>
    /// Registered only while the guide is active; it hides the marker once the gemstone list window
    /// has opened.
    /// </summary>
    private void OpenedListWindow(GemListObj waiteListObj) 
    {
        //关闭指引
        if (guideUI != null && is_showGuide)
        {
            guideUI.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// 镶嵌界面关闭完成
    /// </summary>
    /// <param name="gemstone"></param>
    private void CloseWindowBesetResult(TypeObj_Gemstone gemstone) 
    {
        //关闭宝石列表时，如果有按钮，则显示下一步按钮
        if (guideUI != null && is_showGuide)
        {
            // Moves the marker back under this panel for the next step. It then reports the inlay
            // guide step finished, sends the HiddenHalleGuide event and switches the text to the
            // close prompt.
            guideUI.parent = transform;
            guideUI.localPosition = new Vector3(113f, 274f, -30f);
            guideUI.gameObject.SetActive(true);
           
            NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_InsertGem);

            ClientEvent.singleton().sendEvent(EventId.HiddenHalleGuide, new UnlockSystemType(55));
            if (guideLabel != null)
            {
                guideLabel.text = Localization.Localize("Guide Tip ClickBtnClose");
            }
        }
    }

    /// <summary>
    /// 取消镶嵌时显示按钮
    /// </summary>
    private void CloseWindowGemstoneList(GemListObj curGemObj) 
    {
        //如果选择的是切换装备，则显示提示信息
        if (guideUI != null && is_showGuide && curGemObj != null && curGemObj.bCancle)
        {
            // Only a cancelled list selection (bCancle) brings the marker back, with the first
            // step's text; its position is left unchanged.
            guideUI.gameObject.SetActive(true);
            if (guideLabel != null)
            {
                guideLabel.text = Localization.Localize("Guide Tip Gemstone ClickPlus Beset");
            }
        }
    }

    public void CloseWindow() 
    {
        
    }

    /// <summary>
    /// 锁定界面
    /// </summary>
    /// <param name="bLockOP"></param>
    private void UpdataPanelLockState(bool bLockOP) 
    {
        //锁定界面不能操作。
        if (panelBox != null) 
        {
            // True enables the LockContent collider and false disables it.
            // GetBesetResultAndShowEff locks the panel; Start, DataFixInit and SendTimeOK unlock
            // it.
            panelBox.enabled = bLockOP;
        }
    }

}
