/*
 * Lazily creates one shared instance on the first GetInstance call; its GoodsInfo field holds
 * goods data for the pocket court screen.
 */
using UnityEngine;

/*
 * Class pocketpotmanager
 * Desc
 *      口袋宫廷界面中物品数据管理
 */

public class pocketpotmanager {
	//物品信息
	public GoodsInfo m_ObjInfo = new GoodsInfo();

	static pocketpotmanager m_instance = null;	
	public static pocketpotmanager GetInstance()
	{
		if (m_instance == null)
			m_instance = new pocketpotmanager();
		return m_instance;
		
	}

}
