using UnityEngine;

/// <summary>
/// A worn bless on the bless panel: its bag object and bless data. A bag bless dropped on it is
/// eaten by it (gives it experience).
/// </summary>
public class ShengEquipDragItem : MonoBehaviour
{
    public BagObject m_bag_obj;
    public CBlessData m_bless_data;

    void OnDrop(GameObject go)
    {
        if (go == null || m_bless_data == null)
        {
            return;
        }
        ShengDragItem food = go.GetComponent<ShengDragItem>();
        if (food == null || food.BlessData == null)
        {
            return;
        }
        ShengHenModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ShengHen) as ShengHenModel;
        if (model != null)
        {
            model.SendBlessEatMsg(m_bless_data.gmid, food.BlessData.gmid);
        }
    }
}
