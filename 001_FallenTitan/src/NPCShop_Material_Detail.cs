using UnityEngine;
using FallenTitan;

/// <summary>
/// The material detail window (ui/scene_NPC_Shop/material_detail): name, icon, description and
/// use level of one object type, with the buy button shown only when it is bought from the shop.
/// </summary>
public class NPCShop_Material_Detail : MonoBehaviour
{
    private const string PANEL = "Camera/Anchor/panel";

    public void ShowObjectInfo(uint typeId, bool showBuy)
    {
        Transform panel = transform.Find(PANEL);
        if (panel == null)
        {
            return;
        }
        FTFunctionClass.SetVisible(panel, "button_buy", showBuy);

        Type_Object type = Local_Type_Object.getInstance().GetObj(typeId);
        if (type == null)
        {
            return;
        }
        FTFunctionClass.ChangeLabeText(panel, "label_name", type.m_name);
        FTFunctionClass.ChangeLabeText(panel, "label_describe", type.m_describe);
        FTFunctionClass.ChangeLabeText(panel, "label_level", type.m_usedlevel.ToString());

        Transform icon = panel.Find("icon");
        if (icon != null)
        {
            UITexture texture = icon.GetComponent<UITexture>();
            if (texture != null)
            {
                texture.mainTexture = PakFileManager.getInstance().getTextureFromPak("icon/" + type.m_objecticon);
            }
        }
    }
}
