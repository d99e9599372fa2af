using UnityEngine;

/// <summary>
/// A bless in the bless bag, as the bless panel shows it: its bag object and bless data. Dropped
/// on a free bless equip slot it is put on; dropped on a worn bless it is eaten by it.
/// </summary>
public class ShengDragItem : MonoBehaviour
{
    public BagObject m_bag_obj;
    private CBlessData m_bless_data;

    public CBlessData BlessData
    {
        get { return m_bless_data; }
        set { m_bless_data = value; }
    }
}
