/*
 * Gathers a filtered list of bag items for an item-choosing window and sends the player's pick to
 * one registered handler. A caller first registers a handler with RegisterChooseEvent, which also
 * sets the goods type that picks the filter. The caller then calls OpenChooseGoodsUI, which loads
 * items by bag type, filters them in ChooseObjectInList and opens the window. UpdateGoodsInfo
 * refreshes the window and CloseCurrentWindow closes it, but only once GetSetWindowObject has been
 * given the window object. NotifyChooseEvent passes a pick to the handler for the current type,
 * and all state lives in one shared instance.
 */
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;

public class GoodsChooseManager {
	/// <summary>
	/// Items shown in the window; each load replaces this list and then filters it in place.
	/// </summary>
	private List<BagObject> objlist;
	compoundinfo compdinfo;
	/// <summary>
	/// Handlers keyed by goods type; RegisterChooseEvent keeps at most one entry here.
	/// </summary>
	Dictionary<GoodsType,ItemChooseEvent> EventList;
	/// <summary>
	/// Set by RegisterChooseEvent; it selects both the filter in ChooseObjectInList and the handler
	/// that NotifyChooseEvent calls.
	/// </summary>
	GoodsType currenttype;
	private BagType m_bagtype;
	private int m_subkind;
	GameObject m_window;
	/// <summary>
	/// Window passed to OpenChooseGoodsUI; CloseWindow closes it along with the choose window.
	/// </summary>
	GameObject m_winother;
	CloseScenceCallback m_closecallback;
	private GoodsChooseManager()
	{
		EventList = new Dictionary<GoodsType, ItemChooseEvent>();
	}
	private static GoodsChooseManager m_instance=null;
	/// <summary>
	/// Creates the shared instance on the first call and returns that same instance afterwards.
	/// </summary>
	public static GoodsChooseManager GetInstance()
	{
		if (m_instance == null)
		{
			m_instance = new GoodsChooseManager();
		}

		return m_instance;
	}

	public compoundinfo m_compoundinfo
	{
		set
		{
			compdinfo = value;
		}

		get
		{
			return compdinfo;
		}
	} 

	/// <summary>
	/// Stores the bag type and subkind so that UpdateGoodsInfo can reload from the same source.
	/// Clothes and equipment take every item of that kind, while other bag types take the bag's
	/// items with this subkind id. A missing bag leaves the list empty, and filtering runs before
	/// the window opens.
	/// </summary>
	public void OpenChooseGoodsUI(BagType bagtype,int subid,GameObject m_win)
	{
		objlist = new List<BagObject>();
		m_bagtype = bagtype;
		m_subkind = subid;
		if(bagtype == BagType.BT_Clothes)
		{
			objlist = PlayerBagManager.getInstance().GetAllCloth();
		}
		else if(bagtype == BagType.BT_Equip)
		{
			objlist = PlayerBagManager.getInstance().GetAllEquip();
		}
		else{
			Bag m_bag = PlayerBagManager.getInstance().getBagByType(bagtype);
			if (m_bag != null) {
				objlist = m_bag.getObjectArrayBySubkindID (subid);
			}else{
				Helper.Log("m_bag is null");
			}
		}
		m_winother = m_win;
		ChooseObjectInList();
		LoadUI();
	}

	/// <summary>
	/// Filters objlist in place by currenttype, and other types leave it unchanged. Seal keeps
	/// equipment items whose bind is 1 and whose type entry has m_picktype 1. Cloth compose keeps
	/// the items whose fashion profession matches the local player's profession.
	/// </summary>
	private void ChooseObjectInList()
	{
		if (currenttype == GoodsType.seal)
		{
			if(objlist != null)
			{
				List<BagObject> tmplist = new List<BagObject>();
				for(int i=0;i<objlist.Count;i++)
				{
					if(objlist[i].CurBagType == BagType.BT_Equip)
					{
						tmplist.Add(objlist[i]);
					}
				}

				// The kept items were first copied to tmplist, because objlist is cleared here
				// before it is refilled.
				objlist.Clear();
				foreach(BagObject temp in tmplist)
				{
					if(temp.bind == 1)
					{
						Type_Object type = Local_Type_Object.getInstance().GetObj(temp.ObjetType);
						if(type != null && type.m_picktype == 1)
						{
							objlist.Add(temp);
						}
						
					}
				}
			}
		}
		else if(currenttype == GoodsType.clothcompcose)
		{
			if(objlist != null)
			{
				List<BagObject> tmplist = new List<BagObject>();
				for(int i=0;i<objlist.Count;i++)
				{
					tmplist.Add(objlist[i]);
				}
				
				objlist.Clear();
				int type = FallenTitan.FTPlayerLocal.roleInfo.m_profession;
				foreach(BagObject temp in tmplist)
				{
					int rs = GetFashionProfession(temp.ObjetType);
					// Items with no fashion row, or any lookup made while game.db cannot be
					// opened, come back as -1 and are dropped.
					if(rs == -1)
						continue;
					if(rs == type)
					{
						objlist.Add(temp);
					}
				}
			}
		}
	}

	/// <summary>
	/// Reads the profession column of the type_fashion row with this id. It returns -1 when game.db
	/// cannot be opened or no row is read.
	/// </summary>
	private int GetFashionProfession(uint id)
	{
		LocalConifg config = LocalConifg.getInstance ();
		
		if (config.open ("game.db") == false) 
		{
			Helper.LogError("open local game.db failed");
			return -1;
		}

		int profession = -1;
		localItem item_fashion = null;
		string query = "select * from type_fashion where id = "+id.ToString();
		if (config.getLocalItem (query, out item_fashion) && item_fashion.read()) 
		{

			profession = item_fashion.getByColumnName<int>("profession", -1);

		}

		return profession;
	}

	/// <summary>
	/// Reloads the list and runs ChooseObjectInList, so the seal or profession filter is applied
	/// again.
	/// </summary>
	public void UpdateGoodsInfo()
	{
		if(m_bagtype == BagType.BT_Clothes)
		{
			objlist = PlayerBagManager.getInstance().GetAllCloth();
		}
		else if(m_bagtype == BagType.BT_Equip)
		{
			objlist = PlayerBagManager.getInstance().GetAllEquip();
		}
		else{
			Bag m_bag = PlayerBagManager.getInstance().getBagByType(m_bagtype);
			if (m_bag != null) {
				objlist = m_bag.getObjectArrayBySubkindID (m_subkind);
			}else{
				Helper.Log("m_bag is null");
			}
		}

		ChooseObjectInList();

		// The list is reloaded in every case, but the window only refreshes after
		// GetSetWindowObject has been set.
		if (m_window != null)
		{
			ui_event_goodschoose m_event =m_window.GetComponent<ui_event_goodschoose>();

			if(m_event !=null)
			{
				m_event.UpdateChooseGoods();
			}
		}
	}

	/// <summary>
	/// Because the dictionary is cleared first, only the latest handler stays, so a new
	/// registration replaces any earlier one of any type.
	/// </summary>
	public void RegisterChooseEvent(GoodsType m_type,ItemChooseEvent m_event)
	{
		currenttype = m_type;

		EventList.Clear();
		if (!EventList.ContainsKey(m_type))
		{
			EventList.Add(m_type, m_event);
		}
	}

	public GoodsType GetCurrentType()
	{
		return currenttype;
	}

	/// <summary>
	/// Does nothing when no handler is registered for currenttype.
	/// </summary>
	public void NotifyChooseEvent(ItemInfo info, int grid)
	{
		ItemChooseEvent temp;
		bool m_state = EventList.TryGetValue(currenttype,out temp);
		if(m_state)
		{
			temp(info,grid);
		}
	}


	public List<BagObject> GetObjectList()
	{
		return objlist; 
	}

	public BagType GetCurrentBagType()
	{
		return m_bagtype;
	}

	public void LoadUI()
	{
		GTScene m_scene = GTSceneManager.GetManager().GetCurrentScene();

		GTWindowManager.OpenWindow(m_scene,"ui/scene_goods_use/goodschoose/ui_choose",GTWindow.WindowLayer.GrandsonWindow,typeof(FTwindowGoodsChoose));
	}

	public GameObject GetSetWindowObject
	{
		get
		{
			return m_window;
		}

		set
		{
			m_window = value;
		}
	}

	/// <summary>
	/// Closes the choose window first and then the window from OpenChooseGoodsUI. It clears that
	/// reference so a later call does not close it again.
	/// </summary>
	public void CloseWindow()
	{
		CloseCurrentWindow();

		if(m_winother!=null)
		{
			GTWindowManager.closeWindow(m_winother);
			m_winother = null;
		}
	}

	public void CloseCurrentWindow()
	{
		if (m_window != null) {
			// Closes the GTWindow found on m_window or on one of its parents.
			GTWindow a = NGUITools.FindInParents<GTWindow>(m_window);
			GTWindowManager.CloseWindow(ref a);
		}
	}

}


public class compoundinfo
{
	public int grade;
	public int place;
}
