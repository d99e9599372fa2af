/*
 * Attaches an ItemInfo record to a game object so UI code can store and read it back.
 */
using UnityEngine;

public class ItemGoodsInfo : MonoBehaviour {
	private ItemInfo m_goodsinfo;

	public void SetGoodsInfo(ItemInfo info){
		m_goodsinfo = info;
	}

	public ItemInfo GetGoodsInfo(){
		return m_goodsinfo;
	}

}

public class ItemInfo{
	public long  gimd;
	public int typeid;
	public int packid;
}
