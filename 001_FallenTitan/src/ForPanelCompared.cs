/*
 * Builds an equipment detail panel for one item, identified by a GM id and a type id. StartRead
 * loads the item's icon, then ReadAndFilterInfo removes controls made by the previous call, fills
 * labels from the local type tables and the type_equip row, and lays out blocks for extra
 * attributes, append properties, gems and the description downward from a running y cursor. Two
 * requests go out through the equip-extras model, and the handlers registered by name in Start set
 * the m_receive and _receivefordurable flags that the forwait and WaitForDurable coroutines poll
 * every 0.2 s. Start must run before StartRead, because it fetches the model and m_equipextra.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using PBMessage;
using FallenTitan;

public class ForPanelCompared : MonoBehaviour 
{
	
	/// <summary>
	/// Equip-extras model, fetched in Start; it carries both outgoing requests and lookups of
	/// append properties and gem holes.
	/// </summary>
	private EquipExtras_Model eqmodel;
	
	/// <summary>
	/// Set when ReadAndFilterInfo had to request equip extras because the model had none for
	/// m_gmid; cleared when the model already held them.
	/// </summary>
	bool m_send = false;
	/// <summary>
	/// Set only by GetEquipExtras when the reply arrives; the send/receive pair decides whether
	/// smithy blocks are laid out now or in forwait.
	/// </summary>
	bool m_receive = false;
	
	/// <summary>
	/// Reset before each durability request and set by ReceiveDurableForSingle; WaitForDurable
	/// polls it.
	/// </summary>
	bool _receivefordurable = false;
	
	private int cur_single_durable;
	
	/// <summary>
	/// Running y cursor for the scrolling content. It starts near zero and moves more negative as
	/// blocks are added, so lower values mean a taller panel.
	/// </summary>
	private float now_y_position = 0f;
	
	/// <summary>
	/// Left x for cloned attribute labels and for the Label of every block copythird makes.
	/// </summary>
	private static readonly float X_POSITION = -420f;
	
	/// <summary>
	/// Vertical gap subtracted between consecutive blocks.
	/// </summary>
	private static readonly float HEIGHT = 40f;
	
	private static ForPanelCompared m_instance;
	
	private long m_gmid = 0;
	
	private uint m_typeid = 0;
	
	private SmithyManager sm;
	
	private Equip_Extra_Info m_equipextra;
	/// <summary>
	/// Stores each constructed instance, so getinstance returns that one and constructs a new one
	/// only when none is stored.
	/// </summary>
	private ForPanelCompared()
    {
    	m_instance = this;
    }
	
	public static ForPanelCompared getinstance()
    {
        if (m_instance == null)
        {
            m_instance = new ForPanelCompared();
        }
        return m_instance;
    }
	
	/// <summary>
	/// Tween-finished callback that hides the tweened object.
	/// </summary>
	private static void OnPanelOutFinished(UITweener t)
    {
    	t.gameObject.SetActive(false);
    }
	
	void Start()
	{
		// Registers this object under names matching the GetEquipExtras and
		// ReceiveDurableForSingle handlers below; those handlers are the only code here that sets
		// the two received flags.
		eqmodel = (EquipExtras_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);
        eqmodel.RegisterViewObject("GetEquipExtras",gameObject);
		eqmodel.RegisterViewObject("ReceiveDurableForSingle",gameObject);
		
		LoadDataFromDB();
		
		// Puts the drag panel back at its local origin so content starts unscrolled.
		Transform find_panel_drag = gameObject.transform.Find("Panel drag");
		if(find_panel_drag != null)
		{
			find_panel_drag.transform.localPosition = Vector3.zero;
		}
		
		m_equipextra = Equip_Extra_Info.getinstance();
	}
	
	
	private bool LoadDataFromDB()
	{
		bool result = LocalConifg.getInstance().open("game.db");
		
		if (result == false)
		{
			Helper.LogError("open database failed");
		}
		
		return result;
	}

	/// <summary>
	/// Entry point for showing an item; the ids are stored first because the coroutine and
	/// everything after it read the fields.
	/// </summary>
	public void StartRead(long gmid, uint typeid)
	{
		m_gmid = gmid;
		m_typeid = typeid;	
		StartCoroutine(LoadIconAndReadDB(gmid,typeid));
	}
	
    /// <summary>
    /// ReadAndFilterInfo runs after the icon load finishes, or at once if the show node has no
    /// UITexture.
    /// </summary>
    IEnumerator LoadIconAndReadDB(long gmid, uint typeid)
    {
    	Transform find_show = this.gameObject.transform.Find("first/GameObject contain/show");
		UITexture show_texture = find_show.GetComponent<UITexture>();
		if(show_texture == null)
		{
			Helper.LogError("Can't get the contain's texture");
		}
		else
		{
			Local_Type_Object type_obj = Local_Type_Object.getInstance();
			// Icon path is "icon/" plus the type's m_objecticon. The field m_typeid is used here,
			// and StartRead has just set it equal to typeid.
			string icon_name = String.Join("/",new string[]{"icon",type_obj.GetObj(m_typeid).m_objecticon});
			find_show.transform.localScale = new Vector3(64f,64f,1f);
			
			TextureHolder holder = new TextureHolder();
			yield return StartCoroutine( PakFileManager.getInstance().getTextureFromPak(icon_name,holder));
	           
			show_texture.mainTexture = holder.m_Texture;
		}
		
		ReadAndFilterInfo();
    }
	
	
	/// <summary>
	/// Writes text to the UILabel at a path under this object; it returns without error if the path
	/// or the component is missing.
	/// </summary>
	public void SetInfo(string txt,string labelname)
	{
		Transform find_label = gameObject.transform.Find(labelname);
		if(find_label == null)
		{
			return;
		}
		GameObject the_label = find_label.gameObject;
		if(the_label == null)
		{
			return;
		}
		UILabel ul = the_label.GetComponent<UILabel>();
		if(ul == null)
		{
			return;
		}
		ul.text = txt;
	}
	
	public void close()
	{
		Wait.stopWait("send");
		ShowProperyDialog.getInstance().close();
	}
	
	private void ReadAndFilterInfo()
	{
		// The item is looked up in the dress bag. bind, GMID and its presence are read later
		// without a null check.
		BagObject bag_object = PlayerBagManager.getInstance().getBagByType(BagType.BT_Dress).getObjectByGMID(m_gmid);
      	
      	ForExtraDetails forextra = new ForExtraDetails();
      	forextra.roleid = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
      	forextra.gmid = m_gmid;
      	// Clearing the flag before the durability request means only the reply to this request can
      	// finish WaitForDurable.
      	_receivefordurable = false;
      	eqmodel.notifyfunction("SendEquipSingleDurable",forextra);
		
		// If the model holds no extras for this item, it requests them and marks the panel as
		// waiting; otherwise the cached data is used at once.
		if(eqmodel.FindEquipByGmid(m_gmid) == false)
		{
			SendForEquipDetails();
			m_send = true;
			m_receive = false;
		}
		else
		{
			m_send = false;
			m_receive = false;
		}
		
		int LINE = 0;
		int grid = 0;
		
		UIDraggablePanel the_drag_panel = gameObject.transform.Find("Panel drag").GetComponent<UIDraggablePanel>();
		if(the_drag_panel != null)
		{
			the_drag_panel.ResetPosition();
		}
		
		Transform find_contral = gameObject.transform.Find("Panel drag/control");
		
		Transform find_third = find_contral.Find("third");
		if(find_third == null)
		{
			Helper.LogError("Can't find third gameobject");
		}
		
		// find_second holds the "first" node and find_first holds "second". Later code uses
		// find_second for the use and seal sprites.
		Transform find_second = this.gameObject.transform.Find("first");
		if(find_second == null)
		{
			Helper.LogError("Can't find second gameobject");
		}
		
		Transform find_first = find_contral.Find("second");
		if(find_first == null)
		{
			Helper.LogError("Can't find first gameobject");
		}
		
		Transform find_parent = find_contral.Find("parent");
		if(find_parent == null)
		{
			Helper.LogError("Can't find parent gameobject");
			return;
		}
		
		// Gathers every control child except the four templates. This includes the "fujia" and
		// "miaoshu" clones that copythird made on the previous call, so a rebuild does not stack
		// blocks.
		List<GameObject> GameObjectList = new List<GameObject>();
		foreach(Transform item_trans in find_contral)
		{
			if(item_trans.name != "parent" && item_trans.name != "second" && item_trans.name != "third" && item_trans.name != "AddBaoShiTemplate")
			{
				GameObjectList.Add(item_trans.gameObject);
			}
		}
		
		Transform find_add = find_contral.transform.Find("AddBaoShiTemplate");
		foreach(Transform item_trans in find_add)
		{
			if(item_trans.name != "BS" && item_trans.name != "bk")
			{
				GameObjectList.Add(item_trans.gameObject);
			}
			else
			{
				// BS and bk stay as templates but hidden. Gem layout clones BS and shows bk again
				// only when a gem is present.
				item_trans.gameObject.SetActive(false);
			}
		}
		
		for(int i =0;i<GameObjectList.Count;i ++)
		{
			// DestroyImmediate rather than Destroy, so the old "miaoshu" clone is gone before
			// Find("miaoshu/Label") runs later in this same call.
			DestroyImmediate(GameObjectList[i]);
		}
		
		localItem equip_table = null;
		LocalConifg.getInstance().getLocalItem("type_equip",m_typeid,out equip_table);
		
		Local_Type_Object obj = Local_Type_Object.getInstance();
		Type_Object type_obj = obj.GetObj(m_typeid);
		if(type_obj != null)
		{
			Transform find_color = this.gameObject.transform.Find("first/GameObject contain/color");
          	find_color.gameObject.SetActive(true);
			UISprite color_sprite = find_color.GetComponent<UISprite>();
			grid = type_obj.m_color;
			// Only colors 1–5 have a frame sprite, for example color 3 gives "kuang-3". Any other
			// value hides the frame.
			if(grid >0 && grid < 6)
			{
				color_sprite.spriteName = "kuang-"+grid;
			}
			else
			{
				find_color.gameObject.SetActive(false);
			}
			
			SetInfo(type_obj.s_color+type_obj.m_name,"first/Label name");
			SetInfo("\n"+type_obj.m_usedlevel.ToString()+Localization.Localize("above"),"Panel drag/control/second/Label level");
			SetInfo(type_obj.m_sellgold.ToString(),"Panel drag/control/second/Label sale");
		}
		
		if(equip_table != null && equip_table.read())
		{	
			// The durability label first shows the table maximum; WaitForDurable later replaces it
			// with "current/max" if the reply arrives.
			SetInfo("\n"+equip_table.getByColumnName("maxdurability",0).ToString(),"Panel drag/control/second/Label hard");
			
			// Localization keys are built as "position N", using the row's equipplace value;
			// profession and type below follow the same pattern.
			string position = Localization.Localize(String.Join(" ",new string[]{"position",equip_table.getByColumnName("equipplace",0).ToString()}));
            SetInfo(position,"Panel drag/control/second/Label position");
         	
			SetInfo(equip_table.getByColumnName("attspeed",0).ToString(),"Panel drag/control/second/Label attack_speed");
			
			string profession = Localization.Localize(String.Join(" ",new string[]{"professional",equip_table.getByColumnName("profession",0).ToString()}));
            SetInfo(profession,"Panel drag/control/second/Label profession");
			
			string equiptype = Localization.Localize(String.Join(" ",new string[]{"type",equip_table.getByColumnName("equiptype",0).ToString()}));
			
            SetInfo(equiptype,"Panel drag/control/second/Label type");
			
			// Removes labels named "Label" from the previous call. The snapshot is taken before
			// cloning, so the new clones below, also named "Label", are not caught.
			Transform[] get_script_in_children = find_third.GetComponentsInChildren<Transform>();
			foreach(Transform item_transform in get_script_in_children)
			{
				GameObject item_game_obj = item_transform.gameObject;
				if(item_game_obj.name == "Label")
				{
					GameObject.Destroy(item_game_obj);
				}	
			}
			
			Transform label_transform = find_third.transform.Find("Label left");
			int extra_attr_num = 0;
			Transform insert_trans = label_transform;
			int move_x = (int)X_POSITION;
			// Columns from index 13 up to, but not including, the last column are treated as extra
			// attributes; each positive cell gets one label.
			for(int i=13;i<equip_table.ColumnCount-1;i++)
			{ 
				int cell_num = 0;
            	if((cell_num = equip_table.getByIndex(i,0)) > 0)
				{
					extra_attr_num ++;
					string columnname = equip_table.getColumnNameByIndex(i).ToString();
					
				  	insert_trans = label_transform.transform;
					move_x = (int)X_POSITION;
				
					GameObject temp_obj = UnityEngine.Object.Instantiate(insert_trans.gameObject) as GameObject;
					// This name is overwritten by CloneLabel, which renames the clone "Label" so
					// the cleanup above finds it next time.
					temp_obj.name = SmithyManager.GetInstance().GetFightAttributeByName(columnname).ToString();
					// Each attribute row sits 26 units below the previous one, for example three
					// attributes land at y 0, -26 and -52.
					CloneLabel(temp_obj,new Vector3(move_x,-26*(extra_attr_num-1),0),find_third);
				
					UILabel extra_label = temp_obj.GetComponent<UILabel>();
				    // Text is the localized column name followed by " +" and the value, for
				    // example a cell of 15 gives "<name> +15".
				    extra_label.text = String.Join(string.Empty,new string[]{Localization.Localize(columnname)," +",cell_num.ToString()});
				}
				else
				{
					continue;
				}
			}	
			// LINE is the y of the last attribute row, -52 for three rows; with no rows it becomes
			// 26.
			LINE = -26*(extra_attr_num-1);
        }
        if(equip_table != null) equip_table.close();
	
        now_y_position = LINE;
	    // Starting block height; the first block is placed HEIGHT plus this size below the cursor.
	    float size = 25f;
        Transform find_five1 = find_contral.Find("five1");
		if(find_five1 != null)
		{
			GameObject.Destroy(find_five1.gameObject);
		}
	    
		string temp_label = string.Empty;
		// An unbound item shows the localized "release N" for its pick type; a bound one shows
		// "release 4". An empty localization falls back to "release 0".
		if(bag_object.bind == 0)
		{
			temp_label = Localization.Localize(String.Join(" ",new string[]{"release",type_obj.m_picktype.ToString()}));
		}
		else
		{
			temp_label = Localization.Localize("release 4");
		}
		
		if(temp_label == string.Empty)
		{
			temp_label = Localization.Localize("release 0");
		}
		
	    SetInfo(temp_label,"first/Label bind");
		Transform find_use = find_second.transform.Find("GameObject contain/Panel/Sprite use");
		Transform find_seal = find_second.transform.Find("GameObject contain/Panel/Sprite seal");
                    
		// The "use" sprite is shown only when FTFunctionClass.WhetherProfessionSuit returns false
		// for this type.
		if(FTFunctionClass.WhetherProfessionSuit(m_typeid))
		{
			find_use.gameObject.SetActive(false);
		}
		else
		{
			find_use.gameObject.SetActive(true);
		}
		find_seal.gameObject.SetActive(false);
		
		// Waiting for extras: layout resumes in forwait with a copy of the cursor. Cached or
		// already-answered: layout runs now and moves the field cursor through the ref arguments.
		if(m_send == true&& m_receive == false)
		{
			StartCoroutine(forwait(now_y_position,size,find_parent));
		}
        else if(m_send == m_receive)
		{
			ReadSmithyInfo(ref now_y_position,ref size,find_parent);
		}
		else
		{
		}
		
		// The description and background sizing run here only on the synchronous path;
		// ReadSmithyInfoWaitData does both itself on the waiting path.
		if(m_send == m_receive)
		{
			// For example, a cursor of -117 with size 25 puts the description title at -117 - 25 -
			// 40 = -182.
			now_y_position = now_y_position-(int)size-(int)HEIGHT;
			size = copythird(find_parent,"miaoshu",now_y_position,type_obj.m_describe);
			Transform find_label = find_contral.transform.Find("miaoshu/Label");
			BoxCollider box_collide = find_label.gameObject.GetComponent<BoxCollider>();
			box_collide.center = new Vector3(0,0,0);
			box_collide.size = Vector3.one;
			// Moves the cursor below the description by its measured height so the background fit
			// below sees the full content.
			now_y_position = now_y_position - (int)FTFunctionClass.ComputeLabelSize(find_label).y;
			
			Transform find_drag = this.gameObject.transform.Find("Panel drag");
            UIDraggablePanel drag = find_drag.GetComponent<UIDraggablePanel>();
                    
			Transform find_back_kuang = this.gameObject.transform.Find("background/Sprite kuang");
		
			// Short content fits without scrolling. The background height is 350 minus the cursor,
			// so a cursor of -200 gives 550. Taller content uses a fixed 618 height with dragging
			// and the scrollbar turned on.
			if(now_y_position> -280)
			{
				find_back_kuang.transform.localScale = new Vector3(400,350-now_y_position,0);
				drag.enabled = false;
				Transform scrollbar = this.gameObject.transform.Find("Scroll Bar");
				if(scrollbar != null)
				{
					scrollbar.gameObject.SetActive(false);
				}
			}
			else
			{
				find_back_kuang.transform.localScale = new Vector3(400,618,0);
				drag.enabled = true;
				Transform scrollbar = this.gameObject.transform.Find("Scroll Bar");
				if(scrollbar != null)
				{
					scrollbar.gameObject.SetActive(true);
                    Transform scrollbg = scrollbar.transform.Find("Background");
					if(scrollbg!=null)
					{
						scrollbg.gameObject.SetActive(false);	
					}
				}
			}
		}
		
		
		Equip_Info equ = new Equip_Info();
		// TryGetValue overwrites equ with null when the GMID is missing, so the object created
		// above is discarded in that case. The method then returns before the score and the
		// durability wait.
		m_equipextra.m_equip_extra.TryGetValue(bag_object.GMID,out equ);
		if(equ == null)
		{
			Helper.LogError("PLease check out");
			return;
		}
		if(equ != null)
		{
			Helper.Log("m_typeid"+m_typeid+"gmid"+equ.gmid+"grade "+equ.grade);
		}
		
		// The score digits go into slot children under first/score/equip_score/.
		DrawNumber("first/score/equip_score/",equ.grade.ToString());
		
		// Started last, so the durability label it writes already holds the table maximum set
		// above.
		StartCoroutine(WaitForDurable());
    }
	
	/// <summary>
	/// The loading indicator uses key "send", the same key that GetEquipExtras and close stop.
	/// </summary>
	public void SendForEquipDetails()
	{
		Vector2 pos = new Vector2(Screen.width/4, Screen.height/2);
		// The request arguments are role id, GM id and type id, with the type id cast to int.
		object[] pram = {FallenTitan.FTPlayerLocal.roleInfo.m_RoleID,m_gmid,(int)m_typeid};
		Wait.showLoad("send",null,false,pos,false);
		eqmodel.notifyfunction("RequestEquipExtras",pram);		
	}
	
	/// <summary>
	/// Polls up to 100 times at 0.2 s, about 20 s. On the reply it rereads the table maximum and
	/// writes "\ncurrent/max", then clears the flag and value. If no reply comes, the label keeps
	/// the maximum alone.
	/// </summary>
	IEnumerator WaitForDurable()
	{
		for(int i =0;i<100;i++)
		{
			if(_receivefordurable == false)
			{
				yield return new WaitForSeconds(0.2f);
			}
			else
			{
				int single_max_durable = 0;
				Helper.Log(cur_single_durable+" cur_single_durable ");
				localItem equip_table = null;
				LocalConifg.getInstance().getLocalItem("type_equip",m_typeid,out equip_table);
				// If the row cannot be read, the maximum stays 0 and the label shows "current/0".
				if(equip_table != null && equip_table.read())
				{
					single_max_durable =  equip_table.getByColumnName("maxdurability",0);
				}
	       		if(equip_table != null) equip_table.close();
	
		        Transform find_durable = gameObject.transform.Find("Panel drag/control/second/Label hard");
				UILabel durable_label = find_durable.GetComponent<UILabel>();
				durable_label.text = "\n"+cur_single_durable.ToString()+"/"+single_max_durable.ToString();
				
				_receivefordurable = false;
				cur_single_durable = 0;
				break;
			}
		}
	}
	
	/// <summary>
	/// Reply handler for the durability request, reached through the name registered in Start. It
	/// stores the value first read by WaitForDurable.
	/// </summary>
	private void ReceiveDurableForSingle(GM_Result result)
	{
		_receivefordurable = true;
		cur_single_durable = result.m_Result;
	}
	
	/// <summary>
	/// Coroutine parameters cannot be ref, so the cursor and size are copies. The layout done after
	/// the wait does not update the now_y_position field.
	/// </summary>
	IEnumerator forwait(float now_y_position,float y_size,Transform find_parent)
	{
		for(int i =0;i<100;i++)
		{
			if(m_receive == false)
			{
				yield return new WaitForSeconds(0.2f);
			}
			else
			{
				// Runs once when m_receive turns true within 100 polls of 0.2 s. After that it
				// stops, and if no reply comes no smithy or description blocks are added.
				ReadSmithyInfoWaitData(ref now_y_position,ref y_size,find_parent);
				yield break;
			}
		}
	}
	
	/// <summary>
	/// Lays out the append-property block and the gem list from the cursor. It moves the caller's
	/// cursor and size through ref, and returns without changes if the item is not found in any
	/// bag.
	/// </summary>
	private void ReadSmithyInfo(ref float now_y_position,ref float y_size,Transform find_parent)
	{
		BagObject bagobject = PlayerBagManager.getInstance().GetObjectByGmid(m_gmid);
		if(bagobject == null)
		{
			return;
		}
		if(sm == null)
		{
			sm = SmithyManager.GetInstance();
		}
		
		float temp_y_save = now_y_position;
		string get_info = string.Empty;
		// The "fujia" block is added only when the model returns non-empty text.
		get_info = eqmodel.ReadAppendProperty(m_gmid);
		
		if(string.IsNullOrEmpty(get_info) == false)
		{
			// For example, a cursor of -52 with size 25 puts the block at -52 - 40 - 25 = -117.
			// Its measured height becomes the new size.
			now_y_position = temp_y_save-(int)HEIGHT-(int)y_size;
			y_size = copythird(find_parent,"fujia",now_y_position,get_info);
			get_info = string.Empty;
		}
		
		int gem_count = 0;
		Transform find_control = base.gameObject.transform.Find("Panel drag/control");
		Transform find_add = find_control.transform.Find("AddBaoShiTemplate");
		// The gem container is shown even with no gems. The bk frame inside stays hidden unless a
		// gem is found.
		find_add.gameObject.SetActive(true);
		
		EquipExtras_Model temp_exequipmodel = null;
		if(temp_exequipmodel == null)
		{
			temp_exequipmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras) as EquipExtras_Model;
		}
		
		Transform find_gem_gameobject = find_add.transform.Find("BS");
		Transform find_backkuang = find_add.transform.Find("bk");
		
		// holeinfo is read for indexes 0 to maxhole-1, so it must hold at least maxhole entries.
		// Entries of zero or less are empty holes.
		GM_ExGemInfo gem_info = temp_exequipmodel.FindEquipGemHoleInfoByGMid(m_gmid);
		if(gem_info != null)
		{
			if(gem_info.holeinfo!=null)
			{
				for(int i=0;i<gem_info.maxhole;i++)
				{
					int gem_index = gem_info.holeinfo[i];
					if(gem_index > 0)
					{
						// The first gem moves the whole container below the previous block. Later
						// gems step inside it.
						if(gem_count == 0)
						{
							now_y_position = now_y_position-(int)HEIGHT-(int)y_size;
							find_add.transform.localPosition = new Vector3(0f,now_y_position,0);
						}
						find_backkuang.gameObject.SetActive(true);
						Local_Type_Object local_object_gem = Local_Type_Object.getInstance();
						Type_Object get_gem_object = local_object_gem.GetObj((uint)gem_index);
						if(get_gem_object != null)
						{	
							GameObject temp_object = UnityEngine.Object.Instantiate(find_gem_gameobject.gameObject) as GameObject;
							temp_object.transform.parent = find_gem_gameobject.transform.parent;
							// Each gem clone sits 90 units below the previous one, relative to the
							// BS template, matching the 90 taken off the cursor per gem.
							temp_object.transform.localPosition = new Vector3(0f,find_gem_gameobject.transform.localPosition.y - 90*gem_count,0f);
							temp_object.transform.localScale = Vector3.one;
							temp_object.SetActive(true);
							UITexture show_image = temp_object.transform.Find("showBaoShi").GetComponent<UITexture>();
							setTexture(show_image,get_gem_object.m_objecticon);
							Transform find_label = temp_object.transform.Find("Label");
							UILabel name_label = find_label.transform.Find("Name").GetComponent<UILabel>();
							name_label.text = get_gem_object.s_color+get_gem_object.m_name;
							UILabel attribute_label = find_label.transform.Find("Attribute").GetComponent<UILabel>();
							GemstoneAppend gem_append = GemstoneSet.getInstance().GetGemStoneAppendObjByID((uint)gem_index);
							// The attribute line is the localized "enFightAttribute N" followed by
							// " +" and the value from the gem's append data.
							string desc_info = Localization.Localize("enFightAttribute "+gem_append.m_propertyindex.ToString()) + " +"+gem_append.m_propertyvalue+string.Empty ;
							attribute_label.text = desc_info;
							now_y_position = now_y_position - 90;
							gem_count ++;
						}	
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Loads the icon through the direct getTextureFromPak call rather than the coroutine form. It
	/// clears the material and sets an unlit transparent shader so the texture draws alone.
	/// </summary>
	public void setTexture(UITexture m_ico,string texturename)
    {
    	if(m_ico != null )
            {
            	PakFileManager _filemanager = PakFileManager.getInstance();
            	if(_filemanager == null)
            	{
            		return;
            	}
            	m_ico.material = null;
            	m_ico.mainTexture = _filemanager.getTextureFromPak("icon/"+texturename);
            	m_ico.shader = Shader.Find("Unlit/Transparent Colored");
            }
    }
	
	/// <summary>
	/// Same gem and append layout as ReadSmithyInfo, run after the extras reply. It then adds the
	/// description and fits the background, because ReadAndFilterInfo skips those steps on the
	/// waiting path.
	/// </summary>
	private void ReadSmithyInfoWaitData(ref float now_y_position, ref float y_size, Transform find_parent)
	{
		BagObject bagobject = PlayerBagManager.getInstance().GetObjectByGmid(m_gmid);
		if(bagobject == null)
		{
			return;
		}
		if(sm == null)
		{
			sm = SmithyManager.GetInstance();
		}
		
		float temp_y_save = now_y_position;
		string get_info = string.Empty;
		get_info = eqmodel.ReadAppendProperty(m_gmid);
		
		if(string.IsNullOrEmpty(get_info) == false)
		{
			now_y_position = temp_y_save-(int)HEIGHT-(int)y_size;
			y_size = copythird(find_parent,"fujia",now_y_position,get_info);
			get_info = string.Empty;
		}
		
		int gem_count = 0;
		Transform find_control = gameObject.transform.Find("Panel drag/control");
		Transform find_add = find_control.transform.Find("AddBaoShiTemplate");
		find_add.gameObject.SetActive(true);
		
		EquipExtras_Model temp_exequipmodel = null;
		if(temp_exequipmodel == null)
		{
			temp_exequipmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras) as EquipExtras_Model;
		}
		
		Transform find_gem_gameobject = find_add.transform.Find("BS");
		Transform find_backkuang = find_add.transform.Find("bk");
		
		GM_ExGemInfo gem_info = temp_exequipmodel.FindEquipGemHoleInfoByGMid(m_gmid);
		if(gem_info != null)
		{
			if(gem_info.holeinfo!=null)
			{
				for(int i=0;i<gem_info.maxhole;i++)
				{
					int gem_index = gem_info.holeinfo[i];
					if(gem_index > 0)
					{
						if(gem_count == 0)
						{
							now_y_position = now_y_position-(int)HEIGHT-(int)y_size;
							find_add.transform.localPosition = new Vector3(0f,now_y_position,0);
						}
						find_backkuang.gameObject.SetActive(true);
						Local_Type_Object local_object_gem = Local_Type_Object.getInstance();
						Type_Object get_gem_object = local_object_gem.GetObj((uint)gem_index);
						if(get_gem_object != null)
						{	
							GameObject temp_object = UnityEngine.Object.Instantiate(find_gem_gameobject.gameObject) as GameObject;
							temp_object.transform.parent = find_gem_gameobject.transform.parent;
							temp_object.transform.localPosition = new Vector3(0f,find_gem_gameobject.transform.localPosition.y - 90*gem_count,0f);
							temp_object.transform.localScale = Vector3.one;
							temp_object.SetActive(true);
							UITexture show_image = temp_object.transform.Find("showBaoShi").GetComponent<UITexture>();
							setTexture(show_image,get_gem_object.m_objecticon);
							Transform find_label = temp_object.transform.Find("Label");
							UILabel name_label = find_label.transform.Find("Name").GetComponent<UILabel>();
							name_label.text = get_gem_object.s_color+get_gem_object.m_name;
							UILabel attribute_label = find_label.transform.Find("Attribute").GetComponent<UILabel>();
							GemstoneAppend gem_append = GemstoneSet.getInstance().GetGemStoneAppendObjByID((uint)gem_index);
							string desc_info = Localization.Localize("enFightAttribute "+gem_append.m_propertyindex.ToString()) + " +"+gem_append.m_propertyvalue+string.Empty ;
							attribute_label.text = desc_info;
							now_y_position = now_y_position - 90;
							gem_count ++;
						}	
					}
				}
			}
		}
		// The gap uses the size of the last copythird block, or the starting size, since gem rows
		// do not change y_size.
		now_y_position = now_y_position - (int)y_size-(int)HEIGHT;
		Local_Type_Object local_object = Local_Type_Object.getInstance();
		// The description text comes from the bag object's own type here, while the synchronous
		// path uses m_typeid.
		Type_Object equip_object = local_object.GetObj(bagobject.ObjetType);
      	y_size = copythird(find_parent,"miaoshu",now_y_position,equip_object.m_describe);
		Transform find_label_miaoshu = find_control.transform.Find("miaoshu/Label");
		now_y_position = now_y_position - (int)FTFunctionClass.ComputeLabelSize(find_label_miaoshu).y;
			
		Transform find_drag = this.gameObject.transform.Find("Panel drag");
        UIDraggablePanel drag = find_drag.GetComponent<UIDraggablePanel>();
                
		Transform find_back_kuang = this.gameObject.transform.Find("background/Sprite kuang");
		
		// Same fit rule as in ReadAndFilterInfo: above -280 the background grows with content and
		// scrolling is off.
		if(now_y_position> -280)
		{
			find_back_kuang.transform.localScale = new Vector3(400,350-now_y_position,0);
			drag.enabled = false;
			Transform scrollbar = this.gameObject.transform.Find("Scroll Bar");
			if(scrollbar != null)
			{
				scrollbar.gameObject.SetActive(false);
			}
		}
		else
		{
			find_back_kuang.transform.localScale = new Vector3(400,618,0);
			drag.enabled = true;
			Transform scrollbar = this.gameObject.transform.Find("Scroll Bar");
			if(scrollbar != null)
			{
				scrollbar.gameObject.SetActive(true);
                Transform scrollbg = scrollbar.transform.Find("Background");
				if(scrollbg!=null)
				{
					scrollbg.gameObject.SetActive(false);	
				}
			}
		}
	}
	
    /// <summary>
    /// Shows a number as digit sprites in children whose names are the path plus a slot index.
    /// Every character of num must be a decimal digit, and a slot child must exist for each one.
    /// </summary>
    public void DrawNumber(string g_labelPath_1,string num)
    {
        string[] digit = {
                             "0",
                             "1",
                             "2",
                             "3",
                             "4",
                             "5",
                             "6",
                             "7",
                             "8",
                             "9"
        };
        
        //先隐藏所有标签
        for (int j = 0; j < 5; j++)
        {
            //隐藏各个位数
            string str_indeic = g_labelPath_1 + j.ToString();
            // Slots 0 to 4 are hidden first, so slots left over from a longer earlier number
            // disappear.
            GameObject shengjishuzhi = base.transform.Find(str_indeic).gameObject;
            shengjishuzhi.SetActive(false);
        }

        //循环绘制总等级
        for (int j = 0; j < num.Length; j++)
        {
            //绘制各个位数
            
            string str_indeic = g_labelPath_1 + (j + 1).ToString();
            
            // Digits fill slots from 1, so slot 0 stays hidden. For example a grade of 372 shows
            // "3", "7" and "2" in slots 1, 2 and 3.
            GameObject shengjishuzhi = base.transform.Find(str_indeic).gameObject;
            shengjishuzhi.SetActive(true);
            UISprite temp_uisprite = base.transform.Find(str_indeic).GetComponent<UISprite>();
            char[] get_num_char = num.ToCharArray();
            
            // Each character is parsed to its value, which indexes the sprite-name table; the
            // table's entry matches the digit itself.
            int index = int.Parse(get_num_char[j].ToString()) ;
            
            temp_uisprite.spriteName = digit[index];
            temp_uisprite.MakePixelPerfect();
        }
    }
    
    /// <summary>
    /// Clones the parent template as a named block. It places the title and the label at the given
    /// y, colors the text by block name, and returns the label's measured height for the next gap.
    /// </summary>
    private float copythird(Transform find_parent,string name,float y_position,string the_value)
    {
    	string temp_label = string.Empty;
    	// Each known block name gets its own NGUI color tag in front of the text; any other name
    	// gets the orange fallback.
    	if(name == "fujia")
    	{
    		temp_label = "[00F0FF]";
    	}
    	else if(name == "qinaghua")
    	{
    		temp_label = "[FFF000]";
    	}
    	else if(name == "zhuijia")
    	{
    		temp_label = "[00FF30]";
    	}
    	else if(name == "baoshi")
    	{
    		temp_label = "[0098E8]";
    	}
		else if(name == "fumo")
		{
			temp_label = "[C832FF]";
		}
		else if(name == "miaoshu")
		{
			temp_label = "[FFFFFF]";
		}
		else{
			temp_label = "[EF7139]";
		}
    	
    	GameObject new_gameobject = UnityEngine.Object.Instantiate(find_parent.gameObject) as GameObject;
		new_gameobject.name = name;
		// The clone goes under the template's parent, the control node. Because its name is not
		// one of the kept templates, the next ReadAndFilterInfo call destroys it.
		new_gameobject.transform.parent = find_parent.transform.parent;
		new_gameobject.transform.localPosition = Vector3.zero;
		new_gameobject.transform.localScale = Vector3.one;
		new_gameobject.gameObject.SetActive(true);
		
		Transform find_title = new_gameobject.transform.Find("title");
		find_title.transform.localPosition = new Vector3(0f,y_position,0f);
		Transform find_sprite = find_title.transform.Find("Sprite property");
		UISprite sprite = find_sprite.GetComponent<UISprite>();
		// The title sprite is looked up by the block name, so each block name needs a matching
		// sprite.
		sprite.spriteName = name;
		
		Transform find_label = new_gameobject.transform.Find("Label");
		// The label sits at X_POSITION with z -5, putting it in front of the title at the same
		// height.
		find_label.transform.localPosition = new Vector3(X_POSITION,y_position,-5f);
		UILabel label = find_label.GetComponent<UILabel>();
		label.text = temp_label+the_value;
		
		float y_size = FTFunctionClass.ComputeLabelSize(find_label).y;
    	return y_size;
    }
	
	/// <summary>
	/// Reparents a cloned attribute label, shows it, and names it "Label" so the cleanup in
	/// ReadAndFilterInfo can find it.
	/// </summary>
	private void CloneLabel(GameObject obj,Vector3 pos,Transform parent)
	{
		obj.transform.parent = parent;
		obj.SetActive(true);
		obj.name = "Label";
		obj.transform.localPosition = pos;
		// Scale 20 by 20 is the size the cloned attribute text is drawn at.
		obj.transform.localScale = new Vector3(20,20,1);
	}
	
	/// <summary>
	/// Reply handler for the equip-extras request, reached through the name registered in Start. It
	/// stops the loading indicator and releases the forwait poll.
	/// </summary>
	private void GetEquipExtras(GM_ExDressableData data)
	{
		Wait.stopWait("send");
		m_receive = true;
	}
}
