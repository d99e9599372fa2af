/*
 * Lists bag objects in a chooser panel and tracks which ones the player picks for gem compose,
 * fashion compose, seal or plain equipment selection. Start builds the title map, caches panel
 * objects and the current GoodsType from GoodsChooseManager, then UpdateChooseGoods clones one row
 * per known object with color, icon, local-db stats and an ItemGoodsInfo payload. Click handlers
 * take the clicked row or checkbox GameObject and toggle checkboxes. They keep the two-slot state
 * in m_choose1/m_choose2 plus the gem level and fashion place/grade fields. Each pick or clearing
 * goes to GoodsChooseManager.NotifyChooseEvent with slot 0, 1 or 2.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

// 物品选择界面
public class ui_event_goodschoose : MonoBehaviour
{		
		/// <summary>
		/// Row template, picked per GoodsType in UpdateChooseGoods and cloned once per listed
		/// object.
		/// </summary>
		private GameObject m_clone;					// 用于创建item的克隆体
		/// <summary>
		/// Selection highlight under ItemList; hidden after every rebuild and moved by
		/// BlueLightMove.
		/// </summary>
		private GameObject m_bluelight;
		/// <summary>
		/// Parent of all row clones; ChangeChecboxState searches its children by the names given to
		/// rows.
		/// </summary>
		private GameObject m_ItemList; 				// 装载itme（克隆体）的list
		/// <summary>
		/// Read once in init; every display and click branch switches on it.
		/// </summary>
		GoodsType currenttype;
		/// <summary>
		/// m_choose1 and m_choose2 record whether slot 1 and slot 2 hold a pick; UpdateChooseGoods
		/// resets both.
		/// </summary>
		private bool m_choose1 = false; //格子1是否被选择
		private bool m_choose2 = false; //格子2是否被选择
		private Dictionary<GoodsType,string > TitleList;
		/// <summary>
		/// Value parsed from Label_1 of the gem in slot 1 or 2, -1 when empty; a gem whose value
		/// differs from the other slot's is refused.
		/// </summary>
		private int Gemlevel1 = -1;
		private int Gemlevel2 = -1;
		/// <summary>
		/// Place and grade of the first fashion picked; -1 for both means no reference yet, and
		/// later picks must match both.
		/// </summary>
		private int compound_place = -1;
		private int compound_grade = -1;
		/// <summary>
		/// Clones made by the last rebuild, destroyed at the start of the next one.
		/// </summary>
		private List<GameObject> itemlist = new List<GameObject>();
		void Start()
		{
		    // The title map must exist before init looks up the title, and init must set
		    // currenttype and m_ItemList before the list is built.
		    AddUiTitlePicture();
			init ();
			UpdateChooseGoods();
		}
		
		void Update()
		{
			
		}
		
		/**
		 * @brief 初始化组件及参数
		*/
		void init()
		{	
			GoodsChooseManager.GetInstance().GetSetWindowObject = this.gameObject;
			m_bluelight = transform.Find("paneldrag/ItemList/Blue_light").gameObject;
			m_ItemList = transform.Find("paneldrag/ItemList").gameObject;
			currenttype = GoodsChooseManager.GetInstance().GetCurrentType();
			// TryGetValue overwrites this default even on a miss, so the title sprite changes only
			// for types present in TitleList.
			string titlepic = "wuping-xuanzhezhuangbei";
			bool isget = TitleList.TryGetValue(currenttype,out titlepic);
			if(isget){
			    transform.Find("title").GetComponent<UISprite>().spriteName = titlepic;
			}
		}	
		
		void AddUiTitlePicture()
		{
		    TitleList = new Dictionary<GoodsType, string >();
		    // powerpockit and seal share one sprite; other types keep the prefab's title.
		    TitleList.Add(GoodsType.gemcompose,"wuping-baoshihecqi-xuanzhebaoshi");
		    TitleList.Add(GoodsType.clothcompcose,"wuping-xuanzheshizhuang");
		    TitleList.Add(GoodsType.powerpockit,"wuping-xuanzhezhuangbei");
		    TitleList.Add(GoodsType.seal,"wuping-xuanzhezhuangbei");
		}
		
		// 更新合成列表
		public void UpdateChooseGoods ()
		{
			string emptytip = string.Empty;
			// Selection state is reset because the rows that held it are destroyed below.
			m_choose1 = false;
			m_choose2 = false;
			Gemlevel1 = -1;
			Gemlevel2 = -1;
			compound_place = -1;
			compound_grade = -1;
			List<BagObject> objlist = new List<BagObject>();
			objlist = GoodsChooseManager.GetInstance ().GetObjectList ();
			// Gem and fashion each have their own row template; every other type uses the plain
			// Item template under ItemList.
			if (currenttype == GoodsType.gemcompose) { //宝石框里物品只能是同一个类型的物品
				emptytip = Localization.Localize ("goodschoose_gem");
				m_clone = transform.Find ("paneldrag/Itemclone").gameObject;
			} else if (currenttype == GoodsType.clothcompcose) {   //服饰框里物品只能是同一个类型的物品
				emptytip = Localization.Localize ("goodschoose_cloth");
				m_clone = transform.Find ("paneldrag/Itemcompoud").gameObject;
			} else {      									//其他框是加号一样的装备物品
				emptytip = Localization.Localize ("goodschoose_equip");
				m_clone = transform.Find ("paneldrag/ItemList/Item").gameObject;
			}
		    
			if (m_clone == null) {
				Helper.LogError ("m_clone is null!");
				return;
			}
			
			Transform labeltip = this.transform.Find ("Labeltips");
			UILabel label = labeltip.GetComponent<UILabel> (); // 没物品时提示
			// An empty or null list destroys the old clones, shows the tip and returns.
			if (objlist == null || objlist.Count == 0) {
				label.text = emptytip;
				for(int i=0;i<itemlist.Count;i++)
				{
					DestroyImmediate(itemlist[i]);
				}
				itemlist.Clear();
				return;
			} else {
				label.text = string.Empty;
			}
			
             //销毁旧的克隆体
		    for(int i=0;i<itemlist.Count;i++)
		    {
		       DestroyImmediate(itemlist[i]);
		    }
		    itemlist.Clear();
			// Objects without a Type_Object entry are skipped but i still advances, so names and
			// positions keep gaps: with objects 0 and 2 known, rows item0 and item2 sit at y 0 and
			// y -200.
			for (int i = 0; i < objlist.Count; ++i) {
				BagObject backitem = objlist [i];
				Type_Object lt = Local_Type_Object.getInstance ().GetObj (backitem.ObjetType);
				if (lt == null) {
					continue;
				}
				
				GameObject item = Instantiate (m_clone) as GameObject;
				item.transform.parent = m_ItemList.transform; // 调整父亲
				item.transform.localScale = Vector3.one; 	 // 调整缩放
				item.transform.localPosition = new Vector3 (0, i * -100, -1);  // 调整位置
				// ChangeChecboxState finds rows by this name.
				item.name = "item" + i;
                itemlist.Add(item);
				
				// param right color
				int colornum = lt.m_color;
				string currcolor = string.Empty;
				// Color indexes 0 to 5 map to an NGUI color prefix for the name; any other index
				// leaves it empty. The frame sprite is always kuang- plus the index, e.g. index 3
				// gives kuang-3 and the prefix [C832FF].
				switch (colornum) {
				case 0: 
					currcolor = "[FFFFFF]";
					break;
				case 1: 
					currcolor = "[FFFFFF]";
					break;
				case 2: 
					currcolor = "[00F0FF]";
					break;
				case 3: 
					currcolor = "[C832FF]";
					break;
				case 4: 
					currcolor = "[FF57AE]";
					break;
				case 5: 
					currcolor = "[EF7139]";
					break;
				}
				
				// param right color
				UISprite color = item.transform.Find ("color").GetComponent<UISprite> ();
				color.spriteName = "kuang-" + colornum;
				
				UILabel labelname = item.transform.Find ("name").GetComponent<UILabel> ();
				labelname.text = currcolor + lt.m_name;
				
				// param icon
				string iconpath = "icon/" + lt.m_objecticon;
				UITexture icon = item.transform.Find ("icon").GetComponent<UITexture> ();
				// The texture is read from the pak synchronously while the list is built.
				icon.mainTexture = PakFileManager.getInstance().getTextureFromPak(iconpath); // 换成异步创建，图就显示慢了
				
				
				// param local data
				// show level and grips
				ShowGoodsLocalInfo (item, backitem.ObjetType);
				// data
				SetItemLocalInfo (item, backitem);
				
				// Shown only after ShowGoodsLocalInfo has filled the labels that GetGoodsCount and
				// GetGemLevel later parse back, and after SetItemLocalInfo has attached the ids
				// the click handlers read.
				item.SetActive (true);
			}
			// Hidden until the next click, which makes BlueLightMove place it directly on the
			// clicked row.
			m_bluelight.SetActive (false);
		}
		
		
		/**
		 * @brief item 上挂的数值接口
		 * @param item 物品克隆体
		 * @param typeobj 服务端发来的数据
		*/
		void SetItemLocalInfo(GameObject item , BagObject typeobj)
		{
			// Packs the object's GMID, type and the manager's current bag type into an ItemInfo; a
			// row without ItemGoodsInfo gets nothing, and the click handlers then return early for
			// it.
			ItemInfo info = new ItemInfo();
			info.gimd = typeobj.GMID; // typeid的值可能会有问题，比如5111-5111，因为一些配置中的文件里，物品的typeid带了强化等级
			info.typeid = (int)typeobj.ObjetType;
			info.packid = (int)GoodsChooseManager.GetInstance().GetCurrentBagType();
	
			ItemGoodsInfo signobj = item.GetComponent<ItemGoodsInfo> ();
			if (signobj != null) {
				signobj.SetGoodsInfo (info);
			}
		}
		
		// 道具特有属性
		void ShowGoodsLocalInfo(GameObject itemobj,uint  typeid)
		{
			// Fills Label_1 and Label_2 and their caption sprites from game.db by typeid. It uses
			// type_gem for gem compose, type_fashion for fashion compose and type_equip for every
			// other type. A failed db open logs and leaves the labels as in the template.
			UILabel labellevel = itemobj.transform.Find ("Label_1").GetComponent<UILabel> ();
			UILabel labelcontent = itemobj.transform.Find ("Label_2").GetComponent<UILabel> ();
			UISprite worllevel = itemobj.transform.Find ("pic_word1").GetComponent<UISprite>();
			UISprite affectobj = itemobj.transform.Find ("pic_word2").GetComponent<UISprite>();
		   if(currenttype == GoodsType.gemcompose)
		   {
			    worllevel.spriteName = "wuping-baoshihecheng-jibie";
			    affectobj.spriteName = "words_buwei";
				LocalConifg db = LocalConifg.getInstance ();
				bool isopen = db.open ("game.db");
				if (! isopen) {
					Helper.LogError ("open local db failed");
					return;
				}
				localItem st = null;
				string sqlStr = "select * from type_gem where id=" + typeid + " ;";
				bool res = db.getLocalItem (sqlStr, out st);
				int type = -1;
				int level = -1;
				// Both columns must be read for the labels to change. Label_1 gets gemtype and
				// Label_2 gemcolor, so the value GetGemLevel returns for gems is the gemtype
				// column.
				if (res && st.read ()) {
					level = st.getByColumnName ("gemcolor", -1);
					type = st.getByColumnName ("gemtype", -1);
					st.close ();
				}
				if (type != -1 && level != -1) {
					labellevel.text = type.ToString();
					labelcontent.text = level.ToString();
				}
			    // 宝石合成特有，显示可用数量
			    Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);
			    if(bag != null)
			    {
			       // Only a positive count is written; a row with none keeps the template's count
			       // text, which GemComposeEvent's two-copy rule then parses.
			       int count = bag.getAllcountBytypeid(typeid);
			       if(count > 0)
			       {
				       Transform countobj = itemobj.transform.Find("count"); 
				       if(countobj != null)
				       {
				          countobj.GetComponent<UILabel>().text = count.ToString();
				       }
			       }
			    }
		   }else if(currenttype == GoodsType.clothcompcose)
		   {
			   worllevel.spriteName = "words_dengji";
			   affectobj.spriteName = "words_zhiye";
				LocalConifg db = LocalConifg.getInstance ();
				bool isopen = db.open ("game.db");
				if (! isopen) {
					Helper.LogError ("open local db failed");
					return;
				}
				localItem st = null;
				string sqlStr = "select * from type_fashion where id=" + typeid + " ;";
				bool res = db.getLocalItem (sqlStr, out st);
				// -2 means no row was read; a row without a profession column still writes labels,
				// giving the key professional -1.
				int profession = -2;
				if (res && st.read ()) {
				    profession = st.getByColumnName ("profession", -1);
				    st.close ();
				}
				if (profession != -2) {
					// The level comes from Local_Type_Object's m_usedlevel, not from the table
					// row.
					labellevel.text = Local_Type_Object.getInstance().GetObj(typeid).m_usedlevel.ToString();
					labelcontent.text = Localization.Localize("professional "+profession);
				}
		   } else 
		   {
			   worllevel.spriteName = "words_dengji";
			   affectobj.spriteName = "words_zhiye";
				LocalConifg db = LocalConifg.getInstance ();
				bool isopen = db.open ("game.db");
				if (! isopen) {
					Helper.LogError ("open local db failed");
					return;
				}
				localItem st = null;
				// The equipment table serves powerpockit, seal and any other type.
				string sqlStr = "select * from type_equip where id=" + typeid + " ;";
				bool res = db.getLocalItem (sqlStr, out st);
				int profession = -2;
				if (res && st.read ()) {
				    profession = st.getByColumnName ("profession", -1);
				    st.close ();
				}
				
				if (profession != -2) {
					labellevel.text = Local_Type_Object.getInstance().GetObj(typeid).m_usedlevel.ToString();
					labelcontent.text = Localization.Localize("professional "+profession);
				}
		   }
		}
		
		/// <summary>
		/// Item_s the on click.
		/// </summary>
		/// <param name='m_item'>
		/// M_item.
		/// </param>
		void Item_OnClicked (GameObject m_item)
		{
			// audio
			StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
			
			//spring position
			BlueLightMove (m_item);
			// 合成
			if (currenttype == GoodsType.gemcompose) {
				// Each click first plays the open sound and moves the highlight, then goes to the
				// handler for currenttype: gem, fashion, seal or plain equipment.
				GemComposeEvent (m_item);
			} else if (currenttype == GoodsType.clothcompcose) {
				CompoundComposeEvent (m_item);
			}else if(currenttype == GoodsType.seal){
				EquipSealChoose(m_item);
			} 
			else {
				// Plain equipment selection only ever reports slot 0.
				Transform cobj = m_item.transform.Find ("Checkbox");
				if (cobj == null) {
					return;
				}
				UICheckbox cbox = cobj.GetComponent<UICheckbox> ();
				if (cbox == null) {
					return;
				}
				// Toggles the row: an unchecked row is checked and sent as the slot-0 pick; a
				// checked row is unchecked and null is sent to clear slot 0.
				bool canchoose = cbox.isChecked;
				
				if (canchoose == false) { //选择 
					cbox.isChecked = true;
					ItemGoodsInfo geniusSignalInfo = m_item.GetComponent<ItemGoodsInfo> ();
					if (geniusSignalInfo == null) {
						return;
					}
					
					ItemInfo iteminfo = new ItemInfo();
					// The fresh ItemInfo is replaced by the one stored on the row.
					iteminfo = geniusSignalInfo.GetGoodsInfo ();
					GoodsChooseManager.GetInstance ().NotifyChooseEvent (iteminfo, 0);
				} else { //取消
					cbox.isChecked = false;
					ItemInfo noneinfo = null;
					GoodsChooseManager.GetInstance ().NotifyChooseEvent (noneinfo, 0);
				}
			}
		}
		
		// 获取物品的数量
		int GetGoodsCount(GameObject m_item)
	    {
		       // Parses the row's count label; a missing label or empty text gives 0, and
		       // unparsable text is logged and gives 0, e.g. text 3 gives 3, text x gives 0.
		       Transform obj = m_item.transform.Find ("count");
		       int count = 0;
		       if (obj != null) {
				       string str = obj.GetComponent<UILabel> ().text;
				       if (str != string.Empty) {
				            try {  
				                        count = Convert.ToInt32 (str);
				                } catch (Exception e) {
				                         Helper.Log ("System.Convert.ToInt32 error!" + e.ToString ());
				                }
				       }
		        }
		       return count;
	    }
	    
	    // 获取宝石的等级 
		int GetGemLevel(GameObject m_item)
	    {
		       // Same parsing for Label_1, which for gem rows holds the gemtype value written by
		       // ShowGoodsLocalInfo; defaults to 0.
		       Transform obj = m_item.transform.Find ("Label_1");
		       int level = 0;
		       if (obj != null) {
				       string str = obj.GetComponent<UILabel> ().text;
				       if (str != string.Empty) {
				            try {  
				                        level = Convert.ToInt32 (str);
				                } catch (Exception e) {
				                         Helper.Log ("System.Convert.ToInt32 error!" + e.ToString ());
				                }
				       }
		        }
		       return level;
	    }
		
		// 服饰合成选择
		void CompoundComposeEvent (GameObject m_item)
		{
			// Fashion compose with two slots. The row is checked against the place/grade reference
			// before any checkbox changes. It then moves into or out of slot 1 or 2, and
			// GoodsChooseManager is notified with the slot number.
			Transform check1obj = m_item.transform.Find ("Checkbox1");
			Transform check2obj = m_item.transform.Find ("Checkbox2");
			if (check1obj == null && check2obj == null) {
				return;
			}
			UICheckbox check1 = check1obj.GetComponent<UICheckbox> ();
			UICheckbox check2 = check2obj.GetComponent<UICheckbox> ();
			if (check1 == null && check2 == null) {
				return;
			}
			bool ischecked1 = check1.isChecked;
			bool ischecked2 = check2.isChecked;
			
			// 获取物品的等级和数量
			ItemGoodsInfo geniusSignalInfo = m_item.GetComponent<ItemGoodsInfo> ();
			if (geniusSignalInfo == null) {
				return;
			}
			ItemInfo iteminfo = new ItemInfo();
			iteminfo = geniusSignalInfo.GetGoodsInfo ();
			
			//豪华，普通合成服饰 的组合判断
			if(compound_place == -1 &&  compound_grade == -1)
			{
			      // With no reference yet, the clicked row sets place and grade and hands its
			      // compoundinfo to the manager. Later rows are compared: if the first pick had
			      // place 2 grade 1, a row with place 3 shows place_is_different and nothing
			      // changes.
			      compoundinfo mycompoundinfo = ReadfashionTable(iteminfo.typeid);
			      if(mycompoundinfo != null)
			      {
			         compound_place = mycompoundinfo.place;
				     compound_grade = mycompoundinfo.grade;
				     GoodsChooseManager.GetInstance().m_compoundinfo = mycompoundinfo;
				  }        
			}else
			{
			      compoundinfo mycompoundinfo = ReadfashionTable(iteminfo.typeid);
			      if(mycompoundinfo != null)
			      {
			         if(mycompoundinfo.place != compound_place)
			         {
			             string tip = Localization.Localize("place_is_different");
					     PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, tip);
					     return;
			         }else
			         {
			             if(mycompoundinfo.grade != compound_grade)
			             {
			                 string tip = Localization.Localize("grade_is_different");
					         PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, tip);
					         return;
			             }
			         }   
			      }
			}
			
			// Both slots full: a row with only Checkbox1 checked frees slot 1, one with only
			// Checkbox2 frees slot 2, and anything else shows cannot_input_more_compound. The
			// place and grade reference stays set in these cases.
			if (m_choose1 && m_choose2) { //都是选择状态
				if (ischecked1 && !ischecked2) { //1取消
					check1.isChecked = false;
					check2.isChecked = false;
					m_choose1 = false;
					iteminfo = null;
					GoodsChooseManager.GetInstance ().NotifyChooseEvent (iteminfo, 1);
				} else if (ischecked2 && !ischecked1) { // 2取消
					check2.isChecked = false;
					check1.isChecked = false;
					m_choose2 = false;
					iteminfo = null;
					GoodsChooseManager.GetInstance ().NotifyChooseEvent (iteminfo, 2);
				} else {
					string tip = Localization.Localize ("cannot_input_more_compound");
					PromptMessage.GetInterface ().notifyOneEvent (Vector3.zero, tip);
				}
			} else if (!m_choose1 && !m_choose2) { // 两个都没选择
				  // No slot full: the row goes into slot 1.
				  check1.isChecked = true;
				  m_choose1 = true;
				  GoodsChooseManager.GetInstance ().NotifyChooseEvent (iteminfo, 1);
		    } else if (m_choose1) { // 1选择了
				// Only slot 1 full: an unchecked row goes into slot 2; clicking the slot-1 row
				// frees it and clears the reference so the next pick may be any fashion.
				if (!ischecked1 && !ischecked2) {
					 check2.isChecked = true;
					 m_choose2 = true;
					 GoodsChooseManager.GetInstance ().NotifyChooseEvent (iteminfo, 2);
				} else if (ischecked1) { //1取消
					 check1.isChecked = false;
					 m_choose1 = false;
					 iteminfo = null;
					 compound_place = -1;
			         compound_grade = -1;
					 GoodsChooseManager.GetInstance ().NotifyChooseEvent (iteminfo, 1);
				}
			} else if (m_choose2) { // 2选择了
				// Mirror of the case above with slots 1 and 2 swapped.
				if (!ischecked2 && !ischecked1) {
					 check1.isChecked = true;
					 m_choose1 = true;
					 GoodsChooseManager.GetInstance().NotifyChooseEvent (iteminfo, 1);
				} else if (ischecked2) { // 两格，2取消
					 check2.isChecked = false;
					 m_choose2 = false;
					 iteminfo = null;
					 compound_place = -1;
			         compound_grade = -1;
					 GoodsChooseManager.GetInstance().NotifyChooseEvent (iteminfo, 2);
				}
			}		
		}
		
		// 宝石合成选择
		void GemComposeEvent(GameObject m_item)
		{
			// Gem compose with two slots, both of which may hold the same row if it has at least
			// two copies. Count and level come from the row's labels.
			Transform check1obj = m_item.transform.Find ("Checkbox1");
			Transform check2obj = m_item.transform.Find ("Checkbox2");
			int count = GetGoodsCount (m_item);
			int level = GetGemLevel (m_item);
			if (check1obj == null || check2obj == null) {
				return;
			}
			UICheckbox check1 = check1obj.GetComponent<UICheckbox> ();
			UICheckbox check2 = check2obj.GetComponent<UICheckbox> ();
			if (check1 == null || check2 == null) {
				return;
			}
			bool ischecked1 = check1.isChecked;
			bool ischecked2 = check2.isChecked;
			
			
			
			// 获取物品的等级和数量
			ItemGoodsInfo geniusSignalInfo = m_item.GetComponent<ItemGoodsInfo> ();
			if (geniusSignalInfo == null) {
				return;
			}
			ItemInfo iteminfo = new ItemInfo();
			iteminfo = geniusSignalInfo.GetGoodsInfo ();
			
			// No slot full: the row goes into slot 1 and its level is recorded.
			if (!m_choose1 && !m_choose2) { // 两个都没选择
				  check1.isChecked = true;
				  m_choose1 = true;
				  Gemlevel1 = level;
				  GoodsChooseManager.GetInstance ().NotifyChooseEvent (iteminfo, 1);
		    } else if (m_choose1 && m_choose2) { //都是选择状态
				// A row holding both slots frees both and sends two clears; a row in neither shows
				// gem_cannot_putin_more; otherwise the slot this row holds is freed.
				if (ischecked1 && ischecked2) { //2格都选中
					check1.isChecked = false;
					check2.isChecked = false;
					m_choose1 = false;
					m_choose2 = false;
					Gemlevel1 = -1;
					Gemlevel2 = -1;
					iteminfo = null;
					GoodsChooseManager.GetInstance ().NotifyChooseEvent (iteminfo, 1);
					GoodsChooseManager.GetInstance ().NotifyChooseEvent (iteminfo, 2);
				} else if (!ischecked1 && !ischecked2) {
					string tip = Localization.Localize ("gem_cannot_putin_more");
					PromptMessage.GetInterface ().notifyOneEvent (Vector3.zero, tip);
				} else if (ischecked1) { //1取消
					check1.isChecked = false;
					m_choose1 = false;
					iteminfo = null;
					GoodsChooseManager.GetInstance ().NotifyChooseEvent (iteminfo, 1);
				} else if (ischecked2) { // 2取消
					check2.isChecked = false;
					m_choose2 = false;
					iteminfo = null;
					GoodsChooseManager.GetInstance ().NotifyChooseEvent (iteminfo, 2);
				}
			} else if (m_choose1) { // 1选择了
				// Only slot 1 full: clicking the slot-1 row again puts the same gem into slot 2
				// only with at least two copies. For example, count 1 shows gem_count_notenough,
				// while count 3 checks both boxes. A different level is refused; otherwise the row
				// fills slot 2.
				if (ischecked1 && count < 2) { // 提取1格子，
					string tip = Localization.Localize ("gem_count_notenough");
					PromptMessage.GetInterface ().notifyOneEvent (Vector3.zero, tip);
				} else if (Gemlevel1 != -1 && Gemlevel1 != level) {
					string tip = Localization.Localize ("gem_level_different");
					PromptMessage.GetInterface ().notifyOneEvent (Vector3.zero, tip);
				} else {
					 check2.isChecked = true;
					 m_choose2 = true;
					 Gemlevel2 = level;
					 GoodsChooseManager.GetInstance ().NotifyChooseEvent (iteminfo, 2);
				}
			} else if (m_choose2) { // 2选择了
				// Mirror for the case where only slot 2 is full.
				if (ischecked2 && count < 2) { // 提取2格子，
					string tip = Localization.Localize ("gem_count_notenough");
					PromptMessage.GetInterface ().notifyOneEvent (Vector3.zero, tip);
				} else if (Gemlevel2 != -1 && Gemlevel2 != level) {
					string tip = Localization.Localize ("gem_level_different");
					PromptMessage.GetInterface ().notifyOneEvent (Vector3.zero, tip);
				} else {
 				    check1.isChecked = true;
					m_choose1 = true;
					Gemlevel1 = level;
					GoodsChooseManager.GetInstance ().NotifyChooseEvent (iteminfo, 1);
				}
			}
		}
		
		// 选中宝石格子1
		void GemcomposeGrid1Choose(GameObject obj)
		{
		    // Handles a direct click on a row's Checkbox1: obj is the checkbox and its parent is
		    // the row. The checkbox's isChecked is read as the new choice; on refusal it is forced
		    // back to unchecked and a tip is shown.
		    Transform grid = obj.transform.parent;
			BlueLightMove (grid.gameObject);
		    
			int count = GetGoodsCount(grid.gameObject);
			int level = GetGemLevel(grid.gameObject);
			Transform check1obj = grid.Find ("Checkbox1");
			Transform check2obj = grid.Find ("Checkbox2");
			bool ischecked2 = false;
			if(check1obj != null && check2obj != null)
			{
			   ischecked2 = check2obj.GetComponent<UICheckbox>().isChecked;
			}
			// The same row already fills slot 2 with fewer than two copies, so the gem cannot fill
			// both slots.
			if(ischecked2 && count < 2)
			{
				      //取消对应的checkbox
				      check1obj.GetComponent<UICheckbox>().isChecked = false;
				      string tip = Localization.Localize ("gem_count_notenough");
					  PromptMessage.GetInterface ().notifyOneEvent (Vector3.zero, tip);
					  return;
			}
			//宝石等级不同，不能合成
			if (Gemlevel2 != -1 && Gemlevel2 != level) {
				//取消对应的checkbox
				 check1obj.GetComponent<UICheckbox>().isChecked = false;
				string tip = Localization.Localize ("gem_level_different");
				PromptMessage.GetInterface ().notifyOneEvent (Vector3.zero, tip);
				return;
			}	
			// 获取物品的等级和数量
			ItemGoodsInfo geniusSignalInfo = grid.GetComponent<ItemGoodsInfo> ();
			if (geniusSignalInfo == null) {
				return;
			}
			ItemInfo iteminfo = new ItemInfo();
			iteminfo = geniusSignalInfo.GetGoodsInfo ();
			
			//修改check状态
			UICheckbox checkobj =  obj.GetComponent<UICheckbox>();
			if(checkobj == null)
			{
			   return;
			}
			
			// Checked makes this row the slot-1 pick and records its level; unchecked frees slot
			// 1.
			if(checkobj.isChecked)
			{
			   m_choose1 = true;
			   Gemlevel1 = level;
			   GoodsChooseManager.GetInstance().NotifyChooseEvent(iteminfo,1);
			}else
			{
			   m_choose1 = false;
			   iteminfo = null;
			   Gemlevel1 = -1;
			   GoodsChooseManager.GetInstance().NotifyChooseEvent(iteminfo,1);
			}
			
            // Unchecks Checkbox1 on the other rows so they no longer show slot 1 as theirs.
            ChangeChecboxState(obj);
		}
		
		// 宝石格子2的选择 
		void GemcomposeGrid2Choose(GameObject obj)
		{
		    // Mirror of GemcomposeGrid1Choose for Checkbox2 and slot 2, compared against slot 1's
		    // level.
		    Transform grid = obj.transform.parent;
			BlueLightMove (obj.transform.parent.gameObject);
		    
		    int count = GetGoodsCount(grid.gameObject);
			int level = GetGemLevel(grid.gameObject);
			Transform check1obj = grid.Find ("Checkbox1");
			Transform check2obj = grid.Find ("Checkbox2");
			bool ischecked1 = false;
			if(check1obj != null && check2obj != null)
			{
			   ischecked1 = check1obj.GetComponent<UICheckbox>().isChecked;
			}
			if(ischecked1 && count < 2)
			{
				      //取消对应的checkbox
				 check2obj.GetComponent<UICheckbox>().isChecked = false;
				 string tip = Localization.Localize ("gem_count_notenough");
				 PromptMessage.GetInterface ().notifyOneEvent (Vector3.zero, tip);
				 return;
			}
			//宝石等级不同，不能合成
			if (Gemlevel1 != -1 && Gemlevel1 != level) {
				//取消对应的checkbox
				check2obj.GetComponent<UICheckbox>().isChecked = false;
				string tip = Localization.Localize ("gem_level_different");
				PromptMessage.GetInterface ().notifyOneEvent (Vector3.zero, tip);
				return;
			}
			
			// 获取物品的等级和数量
			ItemGoodsInfo geniusSignalInfo = grid.GetComponent<ItemGoodsInfo> ();
			if (geniusSignalInfo == null) {
				return;
			}
		    ItemInfo iteminfo = new ItemInfo();
			iteminfo = geniusSignalInfo.GetGoodsInfo ();
			
			//修改check状态
			UICheckbox checkobj =  obj.GetComponent<UICheckbox>();
			if(checkobj == null)
			{
			   return;
			}
			
			if(checkobj.isChecked)
			{
			   m_choose2 = true;
			   Gemlevel2 = level;
			   GoodsChooseManager.GetInstance().NotifyChooseEvent(iteminfo,2);
			}else
			{
			   m_choose2 = false;
			   iteminfo = null;
			   Gemlevel2 = -1;
			   GoodsChooseManager.GetInstance().NotifyChooseEvent(iteminfo,2);
			}
			
			ChangeChecboxState(obj);
		}

        // 点击装备（一个）
		void EquipSealChoose(GameObject m_item)
		{
		    // Seal pick for slot 0. An unchecked row is accepted only when its Type_Object has
		    // m_picktype 1; otherwise the can not sealequip tip is shown. An object with no
		    // Type_Object does nothing. A checked row sends null to clear, and other rows'
		    // checkboxes are not touched.
		    Transform cobj = m_item.transform.Find ("Checkbox");
			if (cobj == null) {
				return;
			}
			UICheckbox cbox = cobj.GetComponent<UICheckbox> ();
			if (cbox == null) {
				return;
			}
			bool canchoose = cbox.isChecked;
			ItemGoodsInfo geniusSignalInfo = m_item.GetComponent<ItemGoodsInfo> ();
			if (geniusSignalInfo == null) {
				return;
			}
				
			ItemInfo iteminfo = new ItemInfo();
			iteminfo = geniusSignalInfo.GetGoodsInfo ();
			if (canchoose == false) { //选择 
			    //可封装属性判断
		        Type_Object to = Local_Type_Object.getInstance().GetObj((uint)iteminfo.typeid);
		        if(to != null)
		        {
		            int picktype = to.m_picktype;
		            if(picktype == 1)
		            {
		                GoodsChooseManager.GetInstance ().NotifyChooseEvent (iteminfo, 0);
		                cbox.isChecked = true;
		            }else
		            {
		                string tip = Localization.Localize ("can not sealequip");
					    PromptMessage.GetInterface ().notifyOneEvent (Vector3.zero, tip);
		            }
		        }
				
			} else { //取消
				iteminfo = null;
				GoodsChooseManager.GetInstance ().NotifyChooseEvent (iteminfo, 0);
				cbox.isChecked = false;
			}
		}
		
		// 选中两个check box的响应函数
		void Checkbox1_Onclicked(GameObject obj)
		{
		    // Direct checkbox clicks act only in gem compose; fashion compose and other types
		    // ignore them, and Checkbox2_Onclicked below does the same for slot 2.
		    if(currenttype == GoodsType.gemcompose)
		    {
		      GemcomposeGrid1Choose(obj);
		    }else if(currenttype == GoodsType.clothcompcose)
		    {
		    }
		}
		
		void Checkbox2_Onclicked(GameObject obj)
		{
		    if(currenttype == GoodsType.gemcompose)
		    {
		        GemcomposeGrid2Choose(obj);
		    }else if(currenttype == GoodsType.clothcompcose)
		    {
		    }
		}
		
		//改变同列中其他的check的状态
		void ChangeChecboxState(GameObject obj)
		{
		     // Walks indexes up to ItemList's child count and finds rows named item plus the
		     // index, skipping the clicked checkbox's own row. On each other row it unchecks the
		     // child with the clicked checkbox's name. The count includes non-row children such as
		     // Blue_light, and rows are found only by name.
		     for (int i = 0; i < m_ItemList.transform.childCount; i++) {
			        Transform item = m_ItemList.transform.Find ("item" + i);
			        if (item != null && item.name != obj.transform.parent.name) {
			           //修改check状态
					   Transform checkobj = item.Find(obj.name);
					   if(checkobj != null)
					   {
					      UICheckbox cobj = checkobj.GetComponent<UICheckbox>();
						  if(cobj != null)
						  {
						     cobj.isChecked = false;
						  }			
					   }
				    }
		     }		 
		}
		
		/**
		 * @brief 点击item，控制蓝色光晕移动
		*/
		void BlueLightMove (GameObject m_item)
		{
			// Adds a disabled SpringPosition on first use. A hidden highlight is shown and snapped
			// onto the row; a visible one springs from where it is to the row's local position.
			if (m_bluelight == null) {
				return;
			}
			
			SpringPosition spring = m_bluelight.GetComponent<SpringPosition> ();
			if (spring == null) {
				spring = m_bluelight.AddComponent<SpringPosition>();
				spring.enabled = false;
			}
			
			if (!m_bluelight.activeSelf) {
				m_bluelight.SetActive (true);
				m_bluelight.transform.localPosition = m_item.transform.localPosition;
			}
			
			spring.target = m_item.transform.localPosition;
			spring.enabled = true;
		}
		
		 //读取服饰的信息【服饰相关的，和服饰的等级逻辑有关】
	    compoundinfo ReadfashionTable(int typeid)
	    {
	        // Always returns a new compoundinfo, so callers' null checks always pass. Place and
	        // grade come from the last type_fashion row read, or -110 for a missing column, and
	        // keep compoundinfo's defaults when no row matches. A failed db open is logged but the
	        // query still runs.
	        compoundinfo info = new compoundinfo();
	        LocalConifg db = LocalConifg.getInstance();
		    bool isopen = db.open("game.db");
		    if (!isopen)
		   {
			    Helper.LogError("open local db failed");
		   }
		    localItem st= null;
		    isopen = db.getLocalItem("select * from type_fashion where id=" + typeid +" ;", out st);
		    while (isopen  && st != null && st.read())
		    {  
		       //返回 ： 部位 ，等级
			   info.place = st.getByColumnName("equipplace", -110); 							// 1.服饰的部位
			   info.grade = st.getByColumnName("fashiongrade", -110);                  //2. 服饰的等级
		    }
		   // The reader is closed whenever one was returned, even if no row was read.
		   if(st != null)
		   { 
		      st.close ();
		   }
		   return info;
	        
	    }

		// 取消
		void Btn_CloseGoodschooseUI(GameObject obj)
		{
			// audio
			StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
			// After the close sound, GoodsChooseManager closes the window; this panel's own
			// selection state is not reset here.
			GoodsChooseManager.GetInstance ().CloseWindow ();
		}
}
