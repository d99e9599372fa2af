using UnityEngine;

/// <summary>
/// Component attached to a UI element to carry its CompoundClothInfo. It holds no value until
/// SetGoodsInfo is called.
/// </summary>
public class cloth_compoundinfo : MonoBehaviour {

    /// <summary>
    /// // 保存使用物品的相关信息
    /// </summary>
    private CompoundClothInfo m_info;
	
	public void SetGoodsInfo(CompoundClothInfo info)
    {
        m_info = info;
    }
    public CompoundClothInfo GetGoodsInfo()
    {
        return m_info;
    }
}
public class fashionproperty_table
{
    public int m_id;                //id
    public int m_place;             //位置 0 武器  1 盔甲 2 饰品
    public int m_grade;             //公会等级
    public int m_propertytype;      //属性类型 0 测试   1 物理攻击   2 物理防御   3 HP   4 SP
    public int m_propertyid;        //属性id
    public int m_propertyvalue;     //属性提升值
    /// <summary>
    /// This is the value type that tells how m_propertyvalue is read.
    /// </summary>
    public int m_valuetype;         //属性值类型 0 整形   1 浮点   2百分比
};
/// <summary>
/// Singleton holding the item for the compound window. OpenDressComposeUI and OpenAdressComposeUI
/// overwrite it on each opening.
/// </summary>
public class compoundinfomanager
{
    // 保存使用物品的相关信息
    public GoodsInfo m_ObjInfo = new GoodsInfo();
    private static compoundinfomanager m_instance = null;
    public static compoundinfomanager GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new compoundinfomanager();
        }
        return m_instance;
    }
}
public class CompoundClothInfo
{
    public long gmid;           //GM_ID
    public uint typeid;         //typeid
    public int profession;      //职业
    public int place;           //布装备位置
    public int grade;           //布装备等级

}
