/*
 * View script for the inheritance window. Start registers this object with the inherit model under
 * updateMaterialShow and hideWindow, asks for data, and then opens game.db. updateMaterialShow
 * sets the target icon and name. For each material, it either fills the single equipment slot or
 * clones a hidden template row, stacked downward, showing owned and needed counts from the
 * player's bags. hideWindow closes the FTWindowInherit on the same object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
 
public class uiEvent_Inherit : MonoBehaviour
{
    BaseModel model = null;
    /// <summary>
    /// Prefix for every widget lookup; the trailing slash lets child names be appended directly.
    /// </summary>
    string path = "Camera/Anchor/center Panel/";

    void Start()
    {        
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Inherit);
        if (model != null)
        {
            model.RegisterViewObject("updateMaterialShow", this.gameObject);
            model.RegisterViewObject("hideWindow", this.gameObject);
            model.notifyfunction("windowAskData",null);
        }

        //加载数据库
        bool ret = LocalConifg.getInstance().open("game.db");
        if (!ret)
        {
            Helper.LogError("open database failed");
            return ;
        }
    }
    void Update()
    {
    }
    void updateMaterialShow(PBMessage.GM_EquipLvupMaterial rhsBluePrintInfo)
    {   
        Helper.Log("inherit 更新面板显示");
        GameObject temppanle = transform.Find(path+"targetEquipShow").gameObject;
        UITexture tempiconTexture = temppanle.GetComponent<UITexture>();        
        if (tempiconTexture != null)
        {
            //改变icon表情
            iconSetShowTexture(rhsBluePrintInfo.targetId.ToString(), ref tempiconTexture);
        }
        UILabel temppanle5 = transform.Find(path + "targetEquipText").gameObject.GetComponent<UILabel>();
        localItem _item;
        // Item names are read from the type_object table by type id, and the item is closed once
        // its name is read.
        LocalConifg.getInstance().getLocalItem("type_object", (uint)rhsBluePrintInfo.targetId, out _item);
        string showtargetname = "";
        // When the item row is missing, the name stays empty.
        if (_item!=null && _item.read()) 
        {
            showtargetname = _item.getByColumnName("name", "0");
        }
        // A name that begins with the three-character prefix 传承： has that prefix removed; IndexOf
        // returning 0 means the prefix is at the start.
        if (showtargetname.IndexOf("传承：") == 0)
        {
            //剔除
            showtargetname = showtargetname.Remove(0, 3);
        }
        temppanle5.text = showtargetname;
        if (_item != null)
        {
            _item.close();
        }


        // Vertical step between cloned rows, measured in world units: 130 divided by the screen
        // height. At 720 pixels high that is about 0.18.
        float temppanleheight = 130f / Screen.height;
        Transform parantTransform = gameObject.transform.FindChild(path + "clip Panel");
        Transform NeedDestryTransform = null;
        // Removes rows left by an earlier call, named useMaterialShow0 upward. It stops at the
        // first missing index and removes at most five.
        NeedDestryTransform = parantTransform.Find("useMaterialShow0");
        int tempstart = 0;
        while (tempstart < 5 && NeedDestryTransform != null)
        {
            // Immediate destruction removes the old rows before new rows with the same names are
            // created later in this call.
            DestroyImmediate(NeedDestryTransform.gameObject);
            tempstart++;
            NeedDestryTransform = parantTransform.Find("useMaterialShow" + tempstart);
        }

        GameObject sourcePanel = parantTransform.FindChild("useMaterialShow").gameObject;
        if (sourcePanel == null)
        {
            Helper.Log("useMaterialShow not found");
            return;
        }
        // The template stays inactive, and each clone is activated on its own.
        sourcePanel.SetActive(false);
        Vector3 sourceScale = sourcePanel.transform.localScale;
        tempstart = 0;
        // Type ids below 1100000000 go to the single equipment slot, so a later equipment
        // overwrites an earlier one. All other ids get a cloned row.
        foreach (PBMessage.GM_EquipMaterial item in rhsBluePrintInfo.material)
        {
            //如果是装备
            if (item.typeId < 1100000000)
            {
                temppanle = transform.Find(path + "useEquipShow").gameObject;
                tempiconTexture = temppanle.GetComponent<UITexture>();
                if (tempiconTexture != null)
                {
                    //改变icon表情
                    iconSetShowTexture(item.typeId.ToString(), ref tempiconTexture);
                }

                Bag pbag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Equip);
                BagObject temobj = pbag.getObjectByTypeID((uint)item.typeId);
                UILabel temppanle2 = transform.Find(path + "useEquipText").gameObject.GetComponent<UILabel>();
                localItem _item2;
                LocalConifg.getInstance().getLocalItem("type_object", (uint)item.typeId, out _item2);
                string shoprinname = "";
                if (_item2 != null && _item2.read())
                {
                    shoprinname = _item2.getByColumnName("name", "0");
                }
                if (shoprinname.IndexOf("传承：") == 0)
                {
                    //剔除
                    shoprinname = shoprinname.Remove(0, 3);
                }

                // Names of 7 to 9 characters get a trailing line break.
                if (shoprinname.Length < 10 && shoprinname.Length > 6)
                {
                    shoprinname = shoprinname + "\n";
                }

                // Equipment shows 1/1 when the equipment bag holds that type and a red 0/1
                // otherwise, using an NGUI colour tag.
                if (temobj == null)
                {
                    temppanle2.text = shoprinname + "[ff0000]（0/1）[-]";
                }
                else
                {
                    temppanle2.text = shoprinname + "（1/1）";
                }
                if (_item2 != null)
                {
                    _item2.close();
                }
            }
            else
            {
                // Row n sits n steps below the template. For example, the third material row is 2
                // × 0.18 units lower at 720 pixels.
                Vector3 NewPanelPosition = new Vector3(sourcePanel.transform.position.x, sourcePanel.transform.position.y - tempstart * temppanleheight, sourcePanel.transform.position.z);
                GameObject parentobj = UnityEngine.Object.Instantiate(sourcePanel) as GameObject;
                parentobj.transform.position = NewPanelPosition;
                // The world position is set before reparenting so the row keeps it, and the
                // template's scale is then applied.
                parentobj.transform.parent = parantTransform;
                parentobj.transform.localScale = sourceScale;
                parentobj.name = "useMaterialShow" + tempstart;
                parentobj.SetActive(true);
                UILabel temppanle4 = parentobj.transform.Find("materialName").gameObject.GetComponent<UILabel>();
                    localItem _item1;
                LocalConifg.getInstance().getLocalItem("type_object", (uint)item.typeId, out _item1);
                if(_item1!=null && _item1.read()) 
                {
                    temppanle4.text = _item1.getByColumnName("name", "0");
                }
                if (_item1 != null)
                {
                    _item1.close();
                }

                temppanle = parentobj.transform.Find("materialShow").gameObject;
                tempiconTexture = temppanle.GetComponent<UITexture>();
                if (tempiconTexture != null)
                {
                    //改变icon表情
                    iconSetShowTexture(item.typeId.ToString(), ref tempiconTexture);
                }
            
            
            
                 UILabel temppanle3 = parentobj.transform.Find("materialCount").gameObject.GetComponent<UILabel>();
                // A row without a materialCount label skips the increment, so the next material
                // reuses its index, name and position.
                if (temppanle3 == null)
                {
                    continue;
                }
            
                Bag pbag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Material);
                BagObject temobj = pbag.getObjectByTypeID((uint)item.typeId);
                // Counts read as owned over needed; when the material bag has none, the count is
                // shown in red as zero.
                if (temobj == null)
                {   
                    temppanle3.text = "[ff0000]（0/" + item.num + "）";
                }
                else
                {
                    temppanle3.text ="（"+ temobj.Count + "/"+item.num+"）";
                }
                ++tempstart;
            }
        }
    }

    /// <summary>
    /// Loads icon/bag/&lt;id&gt;.png from the pak archive; when no PakFileManager instance exists,
    /// the texture is left unchanged.
    /// </summary>
    void iconSetShowTexture(string iconname, ref UITexture iconTexture)
    {
        string fileName = "icon/bag/" + iconname + ".png";
        if (PakFileManager.getInstance() == null)
        {
            return;
        }       
        iconTexture.mainTexture = PakFileManager.getInstance().getTextureFromPak(fileName);
    }

    /// <summary>
    /// Forwarded by name to the model, which sends the level-up request.
    /// </summary>
    void playerAskCreateEquip() 
    {
        model.notifyfunction("playerAskCreateEquip", null);
    }

    /// <summary>
    /// Registered with the model as a view function and reached after a level-up result has been
    /// shown.
    /// </summary>
    void hideWindow() 
    {
        var window = transform.gameObject.GetComponent<FTWindowInherit>();
        if (window != null) 
        {
            window.CloseWindow();
        }
    }
}
