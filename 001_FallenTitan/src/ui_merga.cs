/*
 * Drives a gem merge window where the player puts two gems into a left and a right slot and asks
 * for them to be combined. FindGemFromBag collects gems from the consumable bag and looks up each
 * gem's level and colour in the type_gem table of game.db. It groups them by level in m_gemlist,
 * and ShowGemChooseList builds one cloned list row per gem for the chosen level. Clicking a row
 * runs Item_OnClicked, which fills or clears the slots through RecieveChooseGoodsInfo. ClickButton
 * sends the compose request once both slots are set. Showfuseinfo shows the result, empties both
 * slots and rebuilds the list from the bag.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ZalveFen;

public class ui_merga : MonoBehaviour {
	/// <summary>
	/// The two merge slots, 1 on the left and 2 on the right. Start sets both to null, null means
	/// an empty slot, and compose needs both to be filled.
	/// </summary>
	private GemChooseInfo  m_iteminfo1 = new GemChooseInfo();
	private GemChooseInfo m_iteminfo2 = new GemChooseInfo();
	/// <summary>
	/// Gems keyed by the gemtype column (their level). Each bag object returned for subkind 73 adds
	/// one entry, and its count is the bag total for that typeid.
	/// </summary>
	private Dictionary<int, List<GemChooseInfo>> m_gemlist = new Dictionary<int,List<GemChooseInfo>>();
	/// <summary>
	/// Row clones currently on screen, destroyed and cleared by ClearOldItems before each rebuild.
	/// </summary>
	private List<GameObject> m_Itemlist = new List<GameObject>();
	/// <summary>
	/// The level whose gems are listed, starting at 1 and changed by Btn_choosegemlevel.
	/// </summary>
	private int m_currentlevel = 1;
	
	void Start () {
		m_iteminfo1 = null;
		m_iteminfo2 = null;

		BaseModel mode=ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoodsUse);
		if(mode!=null)
		{
			// Registers this object with the goods-use model under the name of its Showfuseinfo
			// method.
			mode.RegisterViewObject("Showfuseinfo",gameObject);
		}

		FindGemFromBag();
	}
	

	/// <summary>
	/// Sends a request only when both slots are filled. Otherwise the prompt depends on whether no
	/// slot or just one slot is filled.
	/// </summary>
	private void ClickButton(GameObject go)           //合成宝石
	{
		if(m_iteminfo1 != null &&
		   m_iteminfo2 != null )
		{
			GemComposeInfo compose = new GemComposeInfo();
			compose.left_id = (int)m_iteminfo1.typeid;
			compose.right_id = (int)m_iteminfo2.typeid;
			// The tool id is the typeid of the goods record held by gemcomposemanager, not a value
			// chosen in this window.
			compose.toolsid = gemcomposemanager.GetInstance().GetGoodsInfo().typeid;

				BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoodsUse);
				if(model!=null)
				{
					model.notifyfunction("SendGemComposeMsg",compose);
				}
		}
		else
		{
			if(m_iteminfo1 == null && m_iteminfo2 == null)
			{
				string msg_ = Localization.Localize("gem_please_putin_baoshi");
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, msg_);
			}
			else
			{
				string msg_ = Localization.Localize("gem_please_putin_continue");
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, msg_);
			}
		}

	}

	private void CloseBtnOnclicked()
	{
		GTWindowManager.closeWindow(gameObject);
	}

	private void CloseDialog()
	{
		Transform tran = transform.Find("Camera/Panel/merge_result");
		if(tran!=null)
		{
			tran.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Grid 1 updates the left slot and grid 2 the right slot; any other grid does nothing. A null
	/// info clears that slot's icon and field. If either icon node is missing, the method returns
	/// before touching the slot field, even though the caller may already have ticked a checkbox.
	/// </summary>
	private void RecieveChooseGoodsInfo(GemChooseInfo info,int grid)        //设置宝石信息
	{
		Transform left_ = transform.Find("Camera/Panel/windows/icon/left-icon/m_icon");
		Transform right_ = transform.Find("Camera/Panel/windows/icon/right-icon/m_icon");
		if(left_ == null || right_ == null)
		{
			return;
		}
		if(grid == 1)
		{
			UITexture text_ = left_.GetComponent<UITexture>();
			if(text_!=null)
			{
				if(info == null)
				{
					text_.mainTexture = null;
					text_.material = null;

					m_iteminfo1 = null;
					return;
				}
				m_iteminfo1 = info;
				// Icons are loaded from the pak as "icon/" plus the type object's icon name.
				string icon_ = "icon/" + Local_Type_Object.getInstance().GetObj(info.typeid).m_objecticon;
				text_.mainTexture = PakFileManager.getInstance().getTextureFromPak(icon_);
			}
		}
		else if(grid == 2)
		{
			UITexture text_ = right_.GetComponent<UITexture>();
			if(text_!=null)
			{
				if(info == null)
				{
					text_.mainTexture = null;
					text_.material = null;

					m_iteminfo2 = null;
					return;
				}
				m_iteminfo2 = info;
				string icon_ = "icon/" + Local_Type_Object.getInstance().GetObj(info.typeid).m_objecticon;
				text_.mainTexture = PakFileManager.getInstance().getTextureFromPak(icon_);
			}
		}
	}

	/// <summary>
	/// 放入宝石后更新 宝石信息
	/// </summary>
	/// <param name="info"></param>
	/// <param name="grid"></param>
	private void UpdatePutInGemInfo(ItemInfo info,int grid)
	{
		// Unlike RecieveChooseGoodsInfo, this sets the texture on the left-icon or right-icon node
		// itself, uses the bare icon name without the "icon/" prefix, and leaves m_iteminfo1 and
		// m_iteminfo2 unchanged.
		Transform left_ = transform.Find("Camera/Panel/windows/icon/left-icon");
		Transform right_ = transform.Find("Camera/Panel/windows/icon/right-icon");
		if(left_ == null || right_ == null)
		{
			return;
		}

		if(grid == 1)
		{
			UITexture text_ = left_.GetComponent<UITexture>();
			if(text_!=null)
			{
				if(info == null)
				{
					text_.mainTexture = null;
					return;
				}

				string icon_ = Local_Type_Object.getInstance().GetObj((uint)info.typeid).m_objecticon;
				text_.mainTexture = PakFileManager.getInstance().getTextureFromPak(icon_);
			}
		}
		else if(grid == 2)
		{
			UITexture text_ = right_.GetComponent<UITexture>();
			if(text_!=null)
			{
				if(info == null)
				{
					text_.mainTexture = null;
					return;
				}

				string icon_ = Local_Type_Object.getInstance().GetObj((uint)info.typeid).m_objecticon;
				text_.mainTexture = PakFileManager.getInstance().getTextureFromPak(icon_);
			}
		}

	}

	/// <summary>
	/// 获得背包里宝石的数量
	/// </summary>
	private void FindGemFromBag()
	{
		List<BagObject> gemlist = new List<BagObject>();
		// If the bag is null, the method only logs and returns, so m_gemlist and the shown rows
		// keep their old contents.
		Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);
		if(bag !=null)
		{
			gemlist = bag.getObjectArrayBySubkindID(73);    //找宝石
		}
		else
		{
			Helper.Log("m_bag is null");
			return;
		}

		m_gemlist.Clear();
		for(int i=0;i<gemlist.Count;i++)
		{
			//查表 ---
			localItem li = GetGemInfoFromTable(gemlist[i].ObjetType);
			if(li != null &&
			   li.read())
			{
				int level = li.getByColumnName("gemtype",-1);
				int color = li.getByColumnName("gemcolor",-1);

				// Rows where gemtype or gemcolor is missing (-1) are skipped. For example, a gem
				// with gemtype 2 and gemcolor 3 is added to m_gemlist[2] with level 2 and colour
				// 3.
				if(level != -1 && color != -1)
				{
					GemChooseInfo chooseinfo  = new GemChooseInfo();
					chooseinfo.gmid = gemlist[i].GMID;
					chooseinfo.typeid = gemlist[i].ObjetType;
					chooseinfo.color = color;
					chooseinfo.level = level;
					chooseinfo.count = bag.getAllcountBytypeid(gemlist[i].ObjetType);
					if(m_gemlist.ContainsKey(level) == false)
					{
						m_gemlist.Add(level,new List<GemChooseInfo>());
					}
					List<GemChooseInfo> chooselist;
					if(m_gemlist.TryGetValue(level,out chooselist))
					{
						chooselist.Add(chooseinfo);
					}
				}
				// The row is closed only when read() succeeded.
				li.close();
			}
		}
		// The list is redrawn for the level that was last shown, so a refresh keeps the player's
		// level choice.
		ShowGemChooseList(m_currentlevel);
	}

	/// <summary>
	/// 清除旧的宝石被选显示对象
	/// </summary>
	private void ClearOldItems()
	{
		if(m_Itemlist !=null)
		{
			for(int i = 0;i< m_Itemlist.Count;i++)
			{
				// DestroyImmediate removes the old rows at once, so later lookups of "item0",
				// "item1" and so on in the same frame find the new clones rather than old ones
				// waiting for end-of-frame destruction.
				DestroyImmediate(m_Itemlist[i]);
			}
			m_Itemlist.Clear();
		}

	}

	/// <summary>
	/// 通过 宝石等级来显示 被选宝石信息
	/// </summary>
	/// <param name="level"></param>
	private void ShowGemChooseList(int level)      //放入宝石列表的信息
	{
		if(m_gemlist == null)
		{
			return;
		}

		Transform light = transform.Find("Camera/Panel/choose/paneldrag/ItemList/Blue_light");
		if(light!=null)
		{
			// The highlight is hidden on every redraw, and BlueLightMove shows it again on the
			// next row click.
			light.gameObject.SetActive(false);
		}

		List<GemChooseInfo> gemlist = new List<GemChooseInfo>();
		if(m_gemlist.TryGetValue(level,out gemlist))
		{
			//清除旧的Item对象
			ClearOldItems();

			Transform temp = transform.Find("Camera/Panel/choose/paneldrag/ItemList/Item");
			if(temp == null)
			{
				return;
			}
			// The tip label is cleared only when the level has more than one gem. With exactly one
			// gem, the label keeps its previous text.
			if(gemlist.Count >1)
			{
				FindTextInput(transform,"Camera/Panel/choose/Labeltips",string.Empty);
			}

			for(int i = 0;i < gemlist.Count;i++)
			{
				GemChooseInfo chooseinfo = gemlist[i];

				//查表
				Type_Object obj = Local_Type_Object.getInstance().GetObj(chooseinfo.typeid);

				// A gem missing from the type table is skipped, but i still advances, which leaves
				// a gap in both the row positions and the row names.
				if(obj == null)
				{
					continue;
				}

				GameObject item = Instantiate(temp.gameObject) as GameObject;
				item.transform.parent = temp.parent;
				item.transform.localScale = Vector3.one;
				// Rows are spaced 100 units apart downward, so item2 sits at y = -200.
				item.transform.localPosition = new Vector3(0,i*-100,-1);
				item.name = "item"+ i.ToString();
				item.SetActive(true);
				
				m_Itemlist.Add(item);

				
				//1.颜色
				UISprite sprite =  item.transform.Find("color").GetComponent<UISprite>();
				sprite.spriteName = "kuang-" + obj.m_color;

				//2.名字
				if(FindTextInput(item.transform,"name",obj.s_color+obj.m_name) == false)
				{
					Helper.LogError("error!");
				}

				//3.数量
				if(FindTextInput(item.transform,"count",chooseinfo.count.ToString()) == false)
				{
					Helper.LogError("error!");
				}

				//4.等级
				if(FindTextInput(item.transform,"Label_1",chooseinfo.level.ToString()) == false)
				{
					Helper.LogError("error!");
				}
				//5.颜色值
				if(FindTextInput(item.transform,"Label_2",Localization.Localize("gem_color "+ chooseinfo.color)) == false)
				{
					Helper.LogError("error!");
				}

				//6.icon
				string icon_ = "icon/" + obj.m_objecticon;
				UITexture texture = item.transform.Find("icon").GetComponent<UITexture>();
				texture.mainTexture = PakFileManager.getInstance().getTextureFromPak(icon_);

				// Rows whose typeid matches a filled slot are re-ticked, so the selection stays
				// visible after switching levels and back.
				if(m_iteminfo1!=null && m_iteminfo1.typeid == chooseinfo.typeid)               //刷新下面的复选框
				{
					UICheckbox check_1 = item.transform.Find("Checkbox1").GetComponent<UICheckbox>();
					check_1.isChecked = true;
				}

				if(m_iteminfo2!=null && m_iteminfo2.typeid == chooseinfo.typeid)
				{
					UICheckbox check_2 = item.transform.Find("Checkbox2").GetComponent<UICheckbox>();
					check_2.isChecked = true;
				}

				//7. 设置item信息
				SetItemLocalInfo(item,chooseinfo);

			}
		}
		else
		{
			string msg_ = Localization.Localize("goodschoose_gem");
			FindTextInput(transform,"Camera/Panel/choose/Labeltips",msg_);    
			ClearOldItems();
		}
	}
	
	/// <summary>
	/// Stores the gem data on the row's gem_iteminfo component, where Item_OnClicked reads it back.
	/// </summary>
	private void SetItemLocalInfo(GameObject item,GemChooseInfo chooseinfo)
	{
		if(chooseinfo == null)
		{
			return;
		}

		gem_iteminfo iteminfo = item.GetComponent<gem_iteminfo>();
		if(iteminfo != null)
		{
			iteminfo.SetGoodsInfo(chooseinfo);
		}
	}

	#region 公共方法
	/// <summary>
	/// Returns false when the parent, the child at path, or its UILabel is missing, and true only
	/// after the text is set.
	/// </summary>
	private bool FindTextInput(Transform parent,string path,string input)
	{
		if(parent == null)
		{
			return false;
		}

		Transform tran = parent.Find(path);
		if(tran!=null)
		{
			UILabel label = tran.GetComponent<UILabel>();
			if(label != null)
			{
				label.text = input.ToString();
				return true;
			}
			return false;
		}
		else
			return false;
	}

	#endregion

	#region 数据库
	/// <summary>
	/// Opens game.db on every call and selects the type_gem row whose id is typeid. It returns null
	/// if the open or the query fails; on success the caller must call read() and then close().
	/// </summary>
	private localItem GetGemInfoFromTable(uint typeid)
	{
		LocalConifg conf_ = LocalConifg.getInstance();
		bool bOpen = conf_.open("game.db");
		if(!bOpen)
		{
			Helper.LogError("open local db failed");
			return null;
		}

		localItem li;
		string sql = @"select * from type_gem where id="+typeid+" ;";
		bool b = conf_.getLocalItem(sql,out li);
		
		if(b)
		{
			return li;
		}
		return null;
	}

	#endregion

	#region button clicked function

	/// <summary>
	/// The level is the part of the button name from index 5 on, so a name like "level3" gives
	/// level 3. If that part is not an int, the method logs and keeps the current level. A name
	/// shorter than five characters makes Substring throw.
	/// </summary>
	private void Btn_choosegemlevel(GameObject obj)
	{
		string str = obj.name.Substring(5);

		int s = 0;
		bool b = int.TryParse(str,out s);
		if(b==false)
		{
			Helper.LogError("gem level error!");
			return;
		}
		m_currentlevel = s;

		ShowGemChooseList(s);
	}

	/// <summary>
	/// Slot rules: with both slots empty, the clicked gem goes into slot 1. With both full,
	/// clicking a row ticked in both slots clears both, a row ticked in one slot clears that slot,
	/// and an unticked row gets a "cannot put in more" prompt. With one slot full, clicking the
	/// same row again fills the other slot only if that gem's count is at least 2. A different gem
	/// fills the other slot only if its level matches. For example, a level-2 gem with count 1 in
	/// slot 1 clicked again gives the "count not enough" prompt.
	/// </summary>
	private void Item_OnClicked(GameObject obj)
	{

		BlueLightMove(obj);

		gem_iteminfo iteminfo = obj.GetComponent<gem_iteminfo>();
		// If the row has no gem_iteminfo component, an empty GemChooseInfo is used, so its level
		// and typeid are defaults.
		GemChooseInfo chooseinfo = new GemChooseInfo();
		if(iteminfo != null)
		{
			chooseinfo = iteminfo.GetGoodsInfo();
			if(chooseinfo ==null)
			{
				return;
			}
		}


		Transform check_1 = obj.transform.Find("Checkbox1");
		Transform check_2 = obj.transform.Find("Checkbox2");
		UICheckbox i_1 = check_1.GetComponent<UICheckbox>();
		UICheckbox i_2 = check_2.GetComponent<UICheckbox>();

		bool f_1 = false;
		bool f_2 = false;

		if(check_1 == null || check_2 == null)
		{
			return;
		}

		f_1 = i_1.isChecked;
		f_2 = i_2.isChecked;

		if(m_iteminfo1 == null && m_iteminfo2 == null)
		{
			RecieveChooseGoodsInfo(chooseinfo,1);
			i_1.isChecked = true;
		}
		else if(m_iteminfo1 != null && m_iteminfo2 != null)
		{
			if(f_1 && f_2)
			{
				i_1.isChecked = false;
				i_2.isChecked = false;

				RecieveChooseGoodsInfo(null,1);
				RecieveChooseGoodsInfo(null,2);

			}
			else if(f_1==false && f_2==false)
			{
				string msg_ = Localization.Localize("gem_cannot_putin_more");
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, msg_);
				return;
			}
			else
			{
				if(f_1 && f_2==false)
				{
					i_1.isChecked = false;

					RecieveChooseGoodsInfo(null,1);
				}
				
				if(f_1 == false && f_2)
				{
					i_2.isChecked = false;

					RecieveChooseGoodsInfo(null,2);
				}
			}
		}
		else if(m_iteminfo1 != null && m_iteminfo2 == null)
		{
			if(f_1)
			{
				//数量是否满足两个条件
				if(m_iteminfo1.count >= 2)
				{
					i_2.isChecked = true;
					RecieveChooseGoodsInfo(chooseinfo,2);
				}
				else
				{
					string msg_ = Localization.Localize("gem_count_notenough");
					PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, msg_);
					return;
				}
			}
			else
			{
				if(chooseinfo.level == m_iteminfo1.level)
				{
					i_2.isChecked = true;
					RecieveChooseGoodsInfo(chooseinfo,2);
				}
				else
				{
					string msg_ = Localization.Localize("gem_level_different");
					PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, msg_);
					return;
				}
			}
		}
		else if(m_iteminfo2 != null && m_iteminfo1 == null)
		{
			if(f_2)
			{
				//数量是否满足两个条件
				if(m_iteminfo2.count >=2)
				{
					i_1.isChecked = true;
					RecieveChooseGoodsInfo(chooseinfo,1);
				}
				else
				{
					string msg_ = Localization.Localize("gem_count_notenough");
					PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, msg_);
					return;
				}

			}
			else
			{
				if(chooseinfo.level == m_iteminfo2.level)
				{
					i_1.isChecked = true;
					RecieveChooseGoodsInfo(chooseinfo,1);
				}
				else
				{
					string msg_ = Localization.Localize("gem_level_different");
					PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, msg_);
					return;
				}
			}
		}

	
	}

	private void ChangeChecboxState(GameObject obj)
	{
		// obj is a checkbox under a row, so panel is the list that holds all rows.
		GameObject panel = obj.transform.parent.parent.gameObject;
		for(int i = 0;i < panel.transform.childCount;i++)
		{
			Transform tran = panel.transform.Find("item"+ i.ToString());
			// Unticks the checkbox with the same name on every other row named itemN, so one gem
			// shows as ticked for that slot.
			if(tran!=null && tran.name != obj.transform.parent.name)
			{
				Transform tran2 = tran.Find(obj.name);
				if(tran2 != null)
				{
					UICheckbox checkbox = tran2.GetComponent<UICheckbox>();
					if(checkbox != null)
					{
						checkbox.isChecked = false;
					}
				}
			}
		}
	}

	/// <summary>
	/// The first call makes the highlight visible and snaps it onto the row. Later calls let
	/// SpringPosition glide it to the new row.
	/// </summary>
	private void BlueLightMove(GameObject m_item)
	{
		Transform tran = transform.Find("Camera/Panel/choose/paneldrag/ItemList/Blue_light");
		if(tran == null)
		{
			return;
		}

		SpringPosition springposition = tran.GetComponent<SpringPosition>();
		if(springposition == null)
		{
			//添加弹性位移。
			springposition = tran.gameObject.AddComponent<SpringPosition>();
			// The added spring starts disabled, so it does not move the highlight before a target
			// is set.
			springposition.enabled = false;

		}

		if(tran.gameObject.activeSelf == false)
		{
			tran.gameObject.SetActive(true);

			tran.localPosition = m_item.transform.localPosition;
		}

		else
		{			
			springposition.target = m_item.transform.localPosition;
			springposition.enabled = true;
		}
	}

	#endregion

	#region
	/// <summary>
	/// ID is used as the typeid of the item shown as the merge result. The 1.5 s wait for the
	/// entrance effect happens only when the effect anchor exists. Otherwise the result panel shows
	/// at once.
	/// </summary>
	private IEnumerator Showfuseinfo(int ID)
	{
		Transform tempObj=transform.Find("effectCamera/effectAnchor");
		if( tempObj!=null)
		{
			EntranceEffectEvent eve = new EntranceEffectEvent( tempObj, new Vector3(-245, 60, -10));
			ClientEvent.singleton().sendEvent(EventId.GoodUserEffect, eve);

			yield return new WaitForSeconds(1.5f);
		}

		Transform mergeresult=transform.Find("Camera/Panel/merge_result");
		if(mergeresult!=null)
		{
			mergeresult.gameObject.SetActive(true);
		}

		Transform goodsname=mergeresult.Find("goods/name");
		Transform goodsicon=mergeresult.Find("goods/icon");
		Transform goodscolor=mergeresult.Find("goods/color");

		if(goodsname!=null && goodsicon!=null&&goodscolor!=null)
		{
			UILabel m_name=goodsname.GetComponent<UILabel>();
			UITexture m_icon=goodsicon.GetComponent<UITexture>();
			UISprite m_sprite=goodscolor.GetComponent<UISprite>();

			// The result's name gets its colour prefix, the icon comes from "icon/" plus the icon
			// name, and the frame sprite is "kuang-" plus the colour, as in the list rows.
			Type_Object m_typeobj=Local_Type_Object.getInstance().GetObj((uint)ID);

			if(m_typeobj!=null)
			{
				string iconname=m_typeobj.m_objecticon;
				m_name.text=m_typeobj.s_color+m_typeobj.m_name;
				string name="icon/"+iconname;
				m_icon.mainTexture=PakFileManager.getInstance().getTextureFromPak(name);
				m_sprite.spriteName="kuang-"+m_typeobj.m_color;
			}
			
		}

		//清空数据刷新面板
		m_iteminfo1 = null;
		m_iteminfo2 = null;
		// Passing null clears both slot icons, and FindGemFromBag reloads counts from the bag so
		// the list reflects the gems used in the merge.
		RecieveChooseGoodsInfo(m_iteminfo1,1);
		RecieveChooseGoodsInfo(m_iteminfo2,2);
		FindGemFromBag();
	}

	#endregion

}
