using UnityEngine;

/// <summary>
/// A bless equip slot ("Item_N" of the worn bless row): a bag bless dropped on it is put on at
/// place N.
/// </summary>
public class ShengDragDrop : MonoBehaviour
{
    void OnDrop(GameObject go)
    {
        if (go == null)
        {
            return;
        }
        ShengDragItem item = go.GetComponent<ShengDragItem>();
        if (item == null || item.BlessData == null)
        {
            return;
        }
        int pos = SlotIndex();
        if (pos < 0)
        {
            return;
        }
        ShengHenModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ShengHen) as ShengHenModel;
        if (model != null)
        {
            model.SendBlessEquipMsg(item.BlessData.gmid, pos);
        }
    }

    /// <summary>
    /// N of the "Item_N" slot this sprite sits in, or -1.
    /// </summary>
    private int SlotIndex()
    {
        Transform slot = transform.parent;
        if (slot == null)
        {
            return -1;
        }
        string name = slot.name;
        int sep = name.LastIndexOf('_');
        int pos;
        if (sep < 0 || !int.TryParse(name.Substring(sep + 1), out pos))
        {
            return -1;
        }
        return pos;
    }
}
