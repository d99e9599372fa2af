//宝石选择窗口物品信息
using UnityEngine;

public class gem_iteminfo : MonoBehaviour {

    /// <summary>
    /// Holds the reference as given; GetGoodsInfo returns that same object, or null before
    /// SetGoodsInfo.
    /// </summary>
    private GemChooseInfo m_info;
    public void SetGoodsInfo(GemChooseInfo info)
    {
        m_info = info;
    }

    public GemChooseInfo GetGoodsInfo()
    {
        return m_info;
    }
}
