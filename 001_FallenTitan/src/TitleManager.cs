/*
 * Keeps a lazily created singleton holding title records in three levels: layer, then sublayer in
 * sorted order, then title id. ReadDatabaseStoreTitleData fills it from the local game.db and
 * builds each record's attribute text with a second query; server data later marks titles obtained
 * and equipped. The equipped title is tracked both by flag_equip on its record and by
 * m_current_equiped_title, which refers to that same record. Lookups by a single id walk every
 * layer and sublayer and stop at the first match, so an id stored under two sublayers is only seen
 * in the first. ClearTitleData empties everything on logout.
 */
using System;
using System.Collections.Generic;
using PBMessage;

public class Title_Detail
{
	public int title_id;			//称号ID
	public string title_name;		//称号名字
	public int title_grade;			//称号等级
	public string title_method;		//称号获得途径
	public string icon_path;		
	public string title_attribute;	//称号属性
	public bool flag_obtain;		//获得标记
	public bool flag_equip;			//装备标记
}

public class TitleManager
{
	private static TitleManager m_titleManager;
	/// <summary>
	/// Maps layer to sublayer to title id. Sublayers use a SortedDictionary, so walking a layer
	/// visits them in Title_Sublayer order; a layer key exists only once StoreTitleData has added a
	/// record under it.
	/// </summary>
	public Dictionary<Title_layer, SortedDictionary<Title_Sublayer, Dictionary<int, Title_Detail>>> m_title_info_list;
	/// <summary>
	/// Refers to a record inside m_title_info_list, so flag changes made through it show in the
	/// map; null until a title is equipped and after unequip or clear.
	/// </summary>
	public Title_Detail m_current_equiped_title;
	
	private TitleManager ()
	{
		m_title_info_list = new Dictionary<Title_layer, SortedDictionary<Title_Sublayer, Dictionary<int, Title_Detail>>> ();
	}
	
	public static TitleManager GetInstance ()
	{
		if (m_titleManager == null)
		{
			m_titleManager = new TitleManager ();
		}
		
		return m_titleManager;
	}
	
	public SortedDictionary<Title_Sublayer, Dictionary<int, Title_Detail>> GetTitleDataByTitleLayer (Title_layer layer)
	{
		if (m_title_info_list.ContainsKey (layer))
		{
			return m_title_info_list [layer];
		}
		
		return null;
	}
	
	/// <summary>
	/// Returns a new reordered dictionary from LetTitleByOrder, not the stored one, so adding or
	/// removing entries in the result leaves the map unchanged, though the records themselves are
	/// shared. Null when either key is missing.
	/// </summary>
	public Dictionary<int, Title_Detail> GetTitleDataByTitleSubLayer (Title_layer layer, Title_Sublayer sublayer)
	{
		if (m_title_info_list.ContainsKey (layer))
		{
			if (m_title_info_list [layer].ContainsKey (sublayer))
			{
				Dictionary<int, Title_Detail> m_dic = LetTitleByOrder(m_title_info_list[layer][sublayer]);
				return m_dic;
			}
			
			return null;
		}
		
		return null;
	}
	
	/// <summary>
	/// Copies obtained titles in first and then the rest, keeping source order within each group;
	/// the ordering lives only in the insertion order of the new dictionary. Example: {3: not
	/// obtained, 5: obtained, 7: not obtained} is inserted as 5, 3, 7.
	/// </summary>
	private Dictionary<int, Title_Detail> LetTitleByOrder(Dictionary<int, Title_Detail> m_dic)
	{
		if(m_dic!=null)
		{
			Dictionary<int, Title_Detail> m_samedic = new Dictionary<int, Title_Detail>();
			foreach(KeyValuePair<int, Title_Detail> pair in m_dic)
			{
				if(pair.Value.flag_obtain==true)
				{
					if(!m_samedic.ContainsKey(pair.Key))
					{
						m_samedic.Add(pair.Key,pair.Value);
					}
				}
			}
			foreach(KeyValuePair<int, Title_Detail> pair in m_dic)
			{
				if(pair.Value.flag_obtain==false)
				{
					if(!m_samedic.ContainsKey(pair.Key))
					{
						m_samedic.Add(pair.Key,pair.Value);
					}
				}
			}
			return m_samedic;
		}
		return null;
	}
	
	public Title_Detail GetCurrentEquipedTitle()
	{
		return m_current_equiped_title;
	}
	
	/// <summary>
	/// Creates the layer and sublayer containers on demand, then removes any record with the same
	/// id in that sublayer before adding, so storing an id again keeps the newest record. A record
	/// with that id in another sublayer stays in place.
	/// </summary>
	public void StoreTitleData (Title_layer layer, Title_Sublayer sublayer, Title_Detail pdata)
	{
		if (!m_title_info_list.ContainsKey (layer))
		{
			SortedDictionary<Title_Sublayer, Dictionary<int, Title_Detail>> m_layer_dic = new SortedDictionary<Title_Sublayer, Dictionary<int, Title_Detail>> ();
			
			m_title_info_list.Add (layer, m_layer_dic);
		}
		
		if (!m_title_info_list [layer].ContainsKey (sublayer))
		{
			Dictionary<int, Title_Detail> m_sublayer_dic = new Dictionary<int, Title_Detail> ();
			
			m_title_info_list [layer].Add (sublayer, m_sublayer_dic);
		}
		
		if (m_title_info_list [layer] [sublayer].ContainsKey (pdata.title_id))
		{
			m_title_info_list [layer] [sublayer].Remove (pdata.title_id);
		}

		m_title_info_list [layer] [sublayer].Add (pdata.title_id, pdata);
	}
	
	public void ClearTitleData ()
	{
		if (m_title_info_list != null)
		{
			m_title_info_list.Clear();
			m_current_equiped_title = null;
		}
	}
	
	/// <summary>
	/// For each id the server sends, sets flag_obtain on the first matching record; unknown ids are
	/// skipped and no flag is ever cleared here, so titles only gain obtained status. The equip id
	/// is applied last.
	/// </summary>
	public void UpdateTitleEquipAndObtainData (GM_TitleInfoPack pdata)
	{
		foreach (int titleid in pdata.titleId) {
			bool found = false;
			foreach (KeyValuePair<Title_layer, SortedDictionary<Title_Sublayer, Dictionary<int, Title_Detail>>> pair in m_title_info_list) {
				foreach (KeyValuePair<Title_Sublayer, Dictionary<int, Title_Detail>> subPair in pair.Value) {
					if (subPair.Value.ContainsKey (titleid)) {
						subPair.Value [titleid].flag_obtain = true;
						found = true;
						break;
					}
				}
				if(found){
					break;
				}
			}
		}
		
		UpdateEquipedTitle (pdata.equipId);
	}
	
	/// <summary>
	/// Requires m_current_equiped_title to be non-null, since its id is read first. If that id is
	/// no longer in the map, nothing changes and the reference is kept.
	/// </summary>
	public void UnEquipCurrentTitle ()
	{
		int current_id = m_current_equiped_title.title_id;
		foreach (KeyValuePair<Title_layer, SortedDictionary<Title_Sublayer, Dictionary<int, Title_Detail>>> pair in m_title_info_list) {
			foreach (KeyValuePair<Title_Sublayer, Dictionary<int, Title_Detail>> subPair in pair.Value) {
				if (subPair.Value.ContainsKey (current_id)) {
					subPair.Value [current_id].flag_equip = false;
					m_current_equiped_title = null;
					return;
				}
			}
		}
	}
	
	/// <summary>
	/// An id not in the map changes nothing and leaves the old title equipped. Otherwise the
	/// previous title's flag is cleared before the new one is set, so this call never leaves both
	/// flagged.
	/// </summary>
	public void UpdateEquipedTitle (int title_id)
	{
		foreach (KeyValuePair<Title_layer, SortedDictionary<Title_Sublayer, Dictionary<int, Title_Detail>>> pair in m_title_info_list) {
			foreach (KeyValuePair<Title_Sublayer, Dictionary<int, Title_Detail>> subPair in pair.Value) {
				if (subPair.Value.ContainsKey (title_id)) {
					if (m_current_equiped_title != null) {
						m_current_equiped_title.flag_equip = false;
					}
					subPair.Value [title_id].flag_equip = true;
					m_current_equiped_title = subPair.Value [title_id];
					return;
				}
			}
		}
	}
	
	/// <summary>
	/// Gives false both for a title not yet obtained and for an id not in the map.
	/// </summary>
	public bool GetTitleObtainInfo (int title_id)
	{
		foreach (KeyValuePair<Title_layer, SortedDictionary<Title_Sublayer, Dictionary<int, Title_Detail>>> titleLayerPair in m_title_info_list) {
			foreach (KeyValuePair<Title_Sublayer, Dictionary<int, Title_Detail>> titleSubLayerPair in titleLayerPair.Value) {
				if (titleSubLayerPair.Value.ContainsKey (title_id)) {
					return titleSubLayerPair.Value [title_id].flag_obtain;
				}
			}
		}
		return false;
	}
	
	public void UpdateNewTitleCompleteInfo (int title_id)
	{
	}
	
	/// <summary>
	/// Fraction of titles obtained in one sublayer, e.g. 3 of 4 obtained gives 0.75. Both keys must
	/// exist, since the indexer throws KeyNotFoundException otherwise.
	/// </summary>
	public float GetCompletionDegreeByTitleSublayer (Title_layer layer, Title_Sublayer sublayer)
	{
		int titleCompleteNum = 0;
		
		foreach (KeyValuePair<int, Title_Detail> titlePair in m_title_info_list[layer][sublayer]) {
			if (titlePair.Value.flag_obtain) {
				titleCompleteNum++;
			}
		}
		return (float)titleCompleteNum/(float)m_title_info_list[layer][sublayer].Count;
	}

	/// <summary>
	/// True only when both ids sit in the same sublayer dictionary; the same layer but different
	/// sublayers gives false.
	/// </summary>
	public bool JudgeIsSameTitleLayer (int compare_id, int becompare_id)
	{
		foreach (KeyValuePair<Title_layer, SortedDictionary<Title_Sublayer, Dictionary<int, Title_Detail>>> layPair in m_title_info_list) {
			foreach (KeyValuePair<Title_Sublayer, Dictionary<int, Title_Detail>> subPair in layPair.Value) {
				if(subPair.Value.ContainsKey(compare_id) && subPair.Value.ContainsKey(becompare_id))
				{
					return true;
				}
			}
		}
		return false;
	}
	
	/// <summary>
	/// When the id is not found, the Title_Detail created here is returned with default fields, not
	/// null.
	/// </summary>
	public Title_Detail GetTitleInfoByTitleID (int typeid)
	{
		Title_Detail m_return = new Title_Detail ();
		bool found;
		foreach (KeyValuePair<Title_layer, SortedDictionary<Title_Sublayer, Dictionary<int, Title_Detail>>> titleLayerPair in m_title_info_list) {
			foreach (KeyValuePair<Title_Sublayer, Dictionary<int, Title_Detail>> titleSubLayerPair in titleLayerPair.Value) {
				if (titleSubLayerPair.Value.ContainsKey (typeid)) {
					found = titleSubLayerPair.Value.TryGetValue (typeid, out m_return);
					if (found)
						return m_return;
				}
			}
		}
		
		return m_return;
	}
	
	/// <summary>
	/// Turns each type_title row into a record with both flags false and stores it under its type
	/// and subkind columns. Enum.ToObject converts the integers even when no named Title_layer or
	/// Title_Sublayer has that value, and a missing subkind column gives -1. Each row also runs
	/// ReadTitleAttributeInfo, a further query on the same database.
	/// </summary>
	public void ReadDatabaseStoreTitleData ()
	{
		LocalConifg.getInstance().open("game.db");
		localItem m_titleItem = null;
		string sql = "select * from type_title;";
		bool bret = LocalConifg.getInstance ().getLocalItem (sql, out m_titleItem);
		while(bret && m_titleItem != null && m_titleItem.read() )
		{
			int id = m_titleItem.getByColumnName ("id", 0);
			string name = m_titleItem.getByColumnName ("name", string.Empty);
			int type = m_titleItem.getByColumnName ("type", 0);
			int subkind = m_titleItem.getByColumnName ("subkind", -1);
			int grade = m_titleItem.getByColumnName ("grade", 0);
			string method = m_titleItem.getByColumnName ("getcondition", string.Empty);
			string icon = "icon/" + m_titleItem.getByColumnName ("titleicon", string.Empty);
			
			Title_Detail titlepdata = new Title_Detail ();
			titlepdata.title_id = id;
			titlepdata.title_name = name;
			titlepdata.title_grade = grade;
			titlepdata.title_method = method;
			titlepdata.icon_path = icon;
			titlepdata.title_attribute = ReadTitleAttributeInfo (id);
			titlepdata.flag_obtain = false;
			titlepdata.flag_equip = false;
			
			Title_layer titlelayer = (Title_layer)Enum.ToObject (typeof(Title_layer), type);
			Title_Sublayer titlesublayer = (Title_Sublayer)Enum.ToObject (typeof(Title_Sublayer), subkind);
			TitleManager.GetInstance().StoreTitleData(titlelayer, titlesublayer, titlepdata);
		}
		if(m_titleItem != null)
		{
			m_titleItem.close ();
		}
	}
	
	/// <summary>
	/// Builds a title's property text row by row, each entry followed by three spaces. Type 0 is a
	/// fight attribute named by the localization key "enFightAttribute " plus its index; valuetype
	/// 0 shows a flat bonus, any other valuetype divides by 100 with integer division and adds a
	/// percent sign, so 1550 shows as +15%. Type 1 appends ReadBuffInfo's text, and other types add
	/// nothing.
	/// </summary>
	public string ReadTitleAttributeInfo (int titleid)
	{
		string m_attributeString = string.Empty;
		LocalConifg.getInstance().open("game.db");
		localItem m_attributeItem = null;
		string sql = "select * from type_titleproperty where titleid=" + titleid + ";";
		bool bret = LocalConifg.getInstance ().getLocalItem (sql, out m_attributeItem);
		while(bret && m_attributeItem != null && m_attributeItem.read() )
		{
			int propertytype = m_attributeItem.getByColumnName ("propertytype", -1);
			int propertyindex = m_attributeItem.getByColumnName ("propertyindex", -1);
			int propertyvalue = m_attributeItem.getByColumnName ("propertyvalue", -1);
			int valuetype = m_attributeItem.getByColumnName ("valuetype", -1);
			// A row with any of these columns missing ends the loop and returns the text built so
			// far.
			if (propertytype == -1 || propertyindex == -1 || propertyvalue == -1 || valuetype == -1) {
				return m_attributeString;
			}
			if(propertytype==0)
			{
				if(valuetype==0)
				{
					m_attributeString += Localization.Localize("enFightAttribute " + propertyindex) + " +" + propertyvalue.ToString() + "   ";
				}
				else{
					m_attributeString += Localization.Localize("enFightAttribute " + propertyindex) + " +" + (propertyvalue/100).ToString() + "%   ";
				}
			}
			else if(propertytype==1)
			{
				string str = ReadBuffInfo(propertyindex);
				m_attributeString += str;
			}
		}
		if(m_attributeItem != null)
		{
			m_attributeItem.close ();
		}
		
		return m_attributeString;
	}
	
	private string ReadBuffInfo(int buffid)
	{
		//暂时为特殊情况，没数据库
		return string.Empty;
	}
}
