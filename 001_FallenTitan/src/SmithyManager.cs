/*
 * Keeps a client-side cache of equipment enhancement state keyed by gmid and turns equipment data
 * into display text. UpdateEquipLevel and the AddSmithyInfo overloads fill the gmid dictionary
 * that GetEquipInfo and GetEquipLevel read. A second dictionary, keyed by attribute index, holds
 * player reinforcement entries. A lazily built table maps FightAttribute values to lowercase keys,
 * which the text builders pass to Localization.Localize before appending values, and the inlay
 * readers query the local tables type_gemappend and type_buff. ClearCache empties these caches;
 * all access goes through the shared instance from GetInstance.
 */
using PBMessage;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Pairs a gmid with its EquipInfo. The constructor creates an empty EquipInfo, so ReinforceInfo is
/// non-null unless a caller assigns null, and UpdateEquipLevel writes into it without a null check.
/// </summary>
public class Smithy_Infor {
	public Smithy_Infor() {
		ReinforceInfo = new EquipInfo();
	}
	
	private long m_GMID;
	public long GMID {
		get { return m_GMID;}
		set { m_GMID = value;}
	}
	
	public EquipInfo ReinforceInfo{get;set;}
}

public class SmithyManager{

	/// <summary>
	/// Protected so that outside code goes through GetInstance. The dictionary is created here and
	/// not reassigned anywhere in this class, so the gmid methods use it without null checks.
	/// </summary>
	protected SmithyManager() {
		m_Smithyinfors = new Dictionary<long, Smithy_Infor>();
	}
	
	/// <summary>
	/// Enhancement state per gmid. Entries added through AddSmithyInfo are keyed by their own GMID.
	/// </summary>
	private Dictionary<long,Smithy_Infor> m_Smithyinfors;
	
	/// <summary>
	/// Holds the last value passed to UpdateAfreshCount and is never below 0.
	/// </summary>
	private int afreshCount;
	public int AfreshCount {
		get {
			return afreshCount;
		}
	}

	private static SmithyManager m_instance; 

	/// <summary>
	/// Creates the shared instance on first call and returns it afterwards. There is no locking
	/// around the null check.
	/// </summary>
	public static SmithyManager GetInstance(){ 
		if (m_instance == null) {
			m_instance
				= new SmithyManager(); 
		} 
		return m_instance; 
	}

	/// <summary>
	/// 根据gmid获取强化信息，没有就返回null
	/// </summary>
	/// <param name="gmid"></param>
	/// <returns></returns>
	public Smithy_Infor GetSmithyInforByGMID(long gmid)
	{
		// Unknown gmids give null, so callers must check the result before using it.
		if (m_Smithyinfors.ContainsKey(gmid) == false)
			return null;
		
		Smithy_Infor reinfor = null;
		m_Smithyinfors.TryGetValue(gmid,out reinfor);

		return reinfor;
	}

	public void UpdateEquipLevel(GM_EquipUpgradeItem item) {
		if (item == null) {
			return;
		}
		// An unknown gmid gets a fresh entry first, so after this block smithyInfo is non-null.
		Smithy_Infor smithyInfo = GetSmithyInforByGMID(item.gmid);
		if (smithyInfo == null) {
			AddSmithyInfo(item.gmid);
			smithyInfo = GetSmithyInforByGMID(item.gmid);
		}
		smithyInfo.ReinforceInfo.gmid = item.gmid;
		// typeId is looked up in the player bag only while it is still unset (0 or negative). Once
		// found, it is kept on later calls; if the bag has no such object, it stays unset and is
		// tried again next time.
		if (smithyInfo.ReinforceInfo.typeId <= 0) {
			BagObject bo = PlayerBagManager.getInstance().GetObjectByGmid(item.gmid);
			if (bo != null) {
				smithyInfo.ReinforceInfo.typeId = (int)bo.ObjetType;
			}
		}
		// Level and experience are overwritten with the incoming values on every call.
		smithyInfo.ReinforceInfo.level = item.level;
		smithyInfo.ReinforceInfo.currentExp = item.curexp;
	}

	public EquipInfo GetEquipInfo(long gmid) {
		Smithy_Infor smithyInfo = GetSmithyInforByGMID(gmid);
		if (smithyInfo == null) {
			return null;
		}
		return smithyInfo.ReinforceInfo;
	}

	/// <summary>
	/// Returns 0 for an unknown gmid, which is the same result as a cached entry whose level is 0.
	/// </summary>
	public int GetEquipLevel(long gmid) {
		EquipInfo ep = GetEquipInfo(gmid);
		if (ep == null) {
			return 0;
		}
		return ep.level;
	}

	//装备属性
	private Dictionary<int, PropertyReinforce> playerReinforceDic;
	/// <summary>
	/// Exposes the live dictionary keyed by PropertyReinforce.index. It is null until AddPlayerProp
	/// or UpdatePlayerProp first runs, and ClearCache only empties it.
	/// </summary>
	public Dictionary<int, PropertyReinforce> PlayerReinforceDic {
		get {
			return playerReinforceDic;
		}
	}
	//根据key获取属性
	public PropertyReinforce GetPlayerOneProp(int key) {
		// A null dictionary, an empty dictionary and a missing key all give null.
		if(playerReinforceDic == null || playerReinforceDic.Count == 0) {
			return null;
		}
		
		if(!playerReinforceDic.ContainsKey(key)) {
			return null;
		}
		return PlayerReinforceDic[key];
	}
	//设置属性
	public void AddPlayerProp(PropertyReinforce prop) {
		if (prop == null) {
			return;
		}
		
		if (playerReinforceDic == null) {
			playerReinforceDic = new Dictionary<int, PropertyReinforce>();
		}
		
		// An entry with the same index is replaced by the new object, so each attribute index has
		// at most one entry.
		if(playerReinforceDic.ContainsKey(prop.index)) {
			playerReinforceDic[prop.index] = prop;
		}
		else {
			playerReinforceDic.Add(prop.index, prop);
		}
	}
	//更新属性
	public void UpdatePlayerProp(int index, int level) {
		if (playerReinforceDic == null) {
			playerReinforceDic = new Dictionary<int, PropertyReinforce>();
		}
		
		// An existing entry is updated in place: only index and level change, while value,
		// nextValue, name and the other fields keep what they held. A new entry gets defaults for
		// everything except index and level.
		if (playerReinforceDic.ContainsKey(index)) {
			playerReinforceDic[index].index = index;
			playerReinforceDic[index].level = level;
		}
		else {
			PropertyReinforce pr = new PropertyReinforce();
			pr.index = index;
			pr.level = level;
			playerReinforceDic[index] = pr;
		}
	}
	/// <summary>
	/// Maps each attribute enum to the lowercase key used for localization. It is null until
	/// InitFightAttribute runs, and ClearCache sets it back to null.
	/// </summary>
	private Dictionary<FightAttribute, string> fightAttribute;
	/// <summary>
	/// Cached equipment-extras model, fetched from ModelManager on first use by the gmid overloads
	/// of ReadInlayInfo.
	/// </summary>
	EquipExtras_Model epModel;
	
	//初始化属性
	public void InitFightAttribute() {
		// Builds the table only when it is null, so repeated calls are cheap and every lookup
		// below can call this first.
		if (fightAttribute == null) {
			fightAttribute = new Dictionary<FightAttribute, string>();			
			fightAttribute.Add(FightAttribute.enHP, "hp");				//最大生命值
			fightAttribute.Add(FightAttribute.enMP, "mp");				//最大魔法值
			fightAttribute.Add(FightAttribute.enStrength, "strength");		//力量		
			fightAttribute.Add(FightAttribute.enIntellect, "intellect");		//智力
			fightAttribute.Add(FightAttribute.enStamina, "stamina");		//体力
			fightAttribute.Add(FightAttribute.enSpirit, "spirit");		//精神
			fightAttribute.Add(FightAttribute.enPhyattack, "phyattack");	//物理攻击
			fightAttribute.Add(FightAttribute.enMagattack, "magattack");	//魔法攻击
			fightAttribute.Add(FightAttribute.enIndattack, "indattack");	//无视
			fightAttribute.Add(FightAttribute.enPhydefense, "phydefense");	//物理防御
			fightAttribute.Add(FightAttribute.enMagdefense, "magdefense");	//魔法防御
			fightAttribute.Add(FightAttribute.enPhycritical, "phycritical");//物理暴击
			fightAttribute.Add(FightAttribute.enMagcritical, "magcritical");//传说暴击
			fightAttribute.Add(FightAttribute.enHit, "hit");				//命中
			fightAttribute.Add(FightAttribute.enDodge, "dodge");			//闪避
			fightAttribute.Add(FightAttribute.enBocking, "bocking");		//格挡
			fightAttribute.Add(FightAttribute.enAttspeed, "attspeed");		//攻击速度
			fightAttribute.Add(FightAttribute.enCastspeed, "castspeed");	//施法速度
			fightAttribute.Add(FightAttribute.enCopymovespeed, "copymovespeed");//副本移动速度
			fightAttribute.Add(FightAttribute.enTownmovespeed, "townmovespeed");//普通移动速度
			fightAttribute.Add(FightAttribute.enMagresistance, "magresistance");		//魔法穿透
			fightAttribute.Add(FightAttribute.enHprecover, "hprecover");				//生命回复
			fightAttribute.Add(FightAttribute.enMprecover, "mprecover");				//魔法回复
			fightAttribute.Add(FightAttribute.enSpasticity, "spasticity");				//韧性
			fightAttribute.Add(FightAttribute.enRigidity, "rigidity");					//僵直
			fightAttribute.Add(FightAttribute.enIcereinforce, "icereinforce");			//冰增强	
			fightAttribute.Add(FightAttribute.enIceresistance, "iceresistance");		//冰抗性
			fightAttribute.Add(FightAttribute.enFirereinforce, "firereinforce");		//火增强	
			fightAttribute.Add(FightAttribute.enFireresistance, "fireresistance");		//火抗性
			fightAttribute.Add(FightAttribute.enLightreinforce, "lightreinforce");		//光增强	
			fightAttribute.Add(FightAttribute.enLightresistance, "lightresistance");	//光抗性
			fightAttribute.Add(FightAttribute.enDarkreinforce, "darkreinforce");		//暗增强	
			fightAttribute.Add(FightAttribute.enDarkresistance, "darkresistance");		//暗抗性
			fightAttribute.Add(FightAttribute.enCarryweight, "carryweight");			//负重
			fightAttribute.Add(FightAttribute.enSuperrigidity, "superrigidity");		//超级僵直
			fightAttribute.Add(FightAttribute.enBleedresistance, "bleedresistance");	//流血抗性
			fightAttribute.Add(FightAttribute.enIntoxresistance, "intoxresistance");	//中毒抗性
			fightAttribute.Add(FightAttribute.enElecresistance, "elecresistance");		//触电抗性
			fightAttribute.Add(FightAttribute.enScorchresistance, "scorchresistance");	//灼烧抗性
			fightAttribute.Add(FightAttribute.enFrozenresistance, "frozenresistance");	//冰冻抗性
			fightAttribute.Add(FightAttribute.enVertigoresistance, "vertigoresistance");//眩晕抗性
			fightAttribute.Add(FightAttribute.enTieresistance, "tieresistance");		//禁锢抗性
			fightAttribute.Add(FightAttribute.enSleepresistance, "sleepresistance");	//睡眠抗性
			fightAttribute.Add(FightAttribute.enPetriresistance, "petriresistance");	//石化抗性
			fightAttribute.Add(FightAttribute.enSensresistance, "sensresistance");		//感麻抗性
			fightAttribute.Add(FightAttribute.enSlowresistance, "slowresistance");		//减速抗性
			fightAttribute.Add(FightAttribute.enChaosresistance, "chaosresistance");	//混乱抗性
			fightAttribute.Add(FightAttribute.enCurseresistance, "curseresistance");	//诅咒抗性
			fightAttribute.Add(FightAttribute.enDisarmresistance, "disarmresistance");	//缴械抗性
			fightAttribute.Add(FightAttribute.enSunderresistance, "sunderresistance");	//穿甲抗性
			fightAttribute.Add(FightAttribute.enSilentresistance, "silentresistance");	//沉默抗性
			fightAttribute.Add(FightAttribute.enDreadresistance, "dreadresistance");	//恐惧抗性
			fightAttribute.Add(FightAttribute.enIgnorePhyAttack, "ignorephyattack");	//无视物理攻击
			fightAttribute.Add(FightAttribute.enIgnoreMagAttack, "ignoremagattack");	//无视魔法攻击
		}
	}
	
	public void AddSmithyInfo(Smithy_Infor si) {	
		if (si == null)
			return;
		
		// A Smithy_Infor is filed under its own GMID, and an existing entry for that gmid is
		// replaced by the given object.
		long gmid = si.GMID;
		if (m_Smithyinfors.ContainsKey(gmid) == false) {
			m_Smithyinfors.Add(gmid, si);
		} else {
			m_Smithyinfors[gmid] = si;
		}
	}
	
	public void AddSmithyInfo(long gmid) {
		// Creates an empty entry only when the gmid is absent. An existing entry and its data are
		// left untouched, unlike the overload that takes a Smithy_Infor.
		if (m_Smithyinfors.ContainsKey(gmid) == false) {
			Smithy_Infor si = new Smithy_Infor();
			si.GMID = gmid;
			m_Smithyinfors.Add(gmid, si);
		}
	}
	
	/// <summary>
	/// 根据人物属性获取属性枚举ID
	/// </summary>
	/// <param name="name"></param>
	/// <returns></returns>
	public FightAttribute GetFightAttributeByName(string name) {
		// Scans the table linearly and compares values with ==, so matching is case-sensitive. For
		// example, "hp" gives enHP, while "HP" or an unlisted name gives enEmptyAttr.
		InitFightAttribute();
		
		foreach(KeyValuePair<FightAttribute, string> item in fightAttribute) {
			if (item.Value == name) {
				return item.Key;
			}
		}
		
		return FightAttribute.enEmptyAttr;
	}
	
	/// <summary>
	/// 根据人物属性枚举获取枚举ID
	/// </summary>
	/// <param name="fa"></param>
	/// <returns></returns>
	public FightAttribute GetFightAttributeByEnum(FightAttribute fa) {
		InitFightAttribute();
		
		// Returns the argument unchanged when it has a name in the table, and enEmptyAttr
		// otherwise.
		if(fightAttribute.ContainsKey(fa)) {
			return fa;
		}
		
		return FightAttribute.enEmptyAttr;
	}
	
	/// <summary>
	/// 根据人物属性枚举获取属性名称
	/// </summary>
	/// <param name="fa"></param>
	/// <returns></returns>
	public string GetNameByFightAttribute(FightAttribute fa) {
		InitFightAttribute();
		
		// Attributes without an entry give null; ReadFujiaInfo treats that null as an unknown
		// attribute.
		if(fightAttribute.ContainsKey(fa)) {
			return fightAttribute[fa];
		}
		
		return null;
	}
	
	/// <summary>
	/// 更新继续强化次数
	/// </summary>
	/// <param name="count"></param>
	public void UpdateAfreshCount(int count) {
		// Negative counts are clamped to zero: -2 stores 0, while 5 stores 5.
		if (count <= 0) {
			afreshCount = 0;
		} else {
			afreshCount = count;
		}
	}
	
	/// <summary>
	/// 獣牙颜色
	/// </summary>
	/// <param name="color"></param>
	/// <returns></returns>
	public string GetHoleColorHex(int color) {
		string hex = string.Empty;
		// Values 0 to 4 each map to a bracketed color tag; any other value returns an empty
		// string.
		switch (color) {
		//红色
		case 0:
			hex = "[FF0000]";
			break;
		//绿色
		case 1:
			hex = "[00FF00]";
			break;
		//空
		case 2:
			hex = "[FFC790]";
			break;
		//蓝
		case 3:
			hex = "[0000FF]";
			break;
		//金
		case 4:
			hex = "[FFC823]";
			break;
		}
		return hex;
	}

	public string ReadInlayInfo(long gmid) {
		// A non-positive gmid gives null without touching the model.
		if (gmid <= 0) {
			return null;
		}
		if (epModel == null) {
			epModel = (EquipExtras_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);
		}
		// Each list element is the inlay typeId of one hole. An absent or empty list gives null.
		List<int> holeList = epModel.FindInlayInfo(gmid);
		if (holeList == null || holeList.Count == 0) {
			return null;
		}
		int size = holeList.Count;
		string info = string.Empty;
		// Each hole's text from ReadInlayInfo(int) is appended with no separator. string.Join
		// treats a null element as empty, so a hole whose typeId is 0 or less adds nothing.
		for (int i = 0; i < size; i++) {
			int typeId = holeList[i];
			//字符串拼接
			info = string.Join(string.Empty, new string[]{info, ReadInlayInfo(typeId)});
		}
		return info;
	}

	public string ReadInlayInfo(long gmid, int hole) {
		// Only hole 0 or 1 is accepted. Any other index, a non-positive gmid, or a list shorter
		// than hole + 1 gives null.
		if (gmid <= 0 || hole < 0 || hole > 1) {
			return null;
		}
		if (epModel == null) {
			epModel = (EquipExtras_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_EquipExtras);
		}
		List<int> holeList = epModel.FindInlayInfo(gmid);
		if (holeList == null || holeList.Count <= hole) {
			return null;
		}
		int typeId = holeList[hole];
		return ReadInlayInfo(typeId);
	}

	public string ReadSagecraftInfo(long gmid) {
		return null;
	}

	public string ReadReinforceInfo(uint typeId, GM_ExReinforceInfo info) {
		return null;
	}

	public string ReadAdditionInfo(GM_ExAdditionInfo info) {
		return null;
	}

	public string ReadSagecraftInfo(int intTypeId)
	{
		return null;
	}

	/// <summary>
	/// 读取獣牙信息
	/// </summary>
	/// <param name="typeId"></param>
	/// <returns></returns>
	public  string ReadInlayInfo(int typeId) {
		// A typeId of 0 or less returns null before any query runs.
		if (typeId <= 0) {
			return null;
		}
		localItem item = null;
		string str = string.Empty;
		// Queries the local config table type_gemappend, using typeId as the objectid value.
		string sql = string.Join(string.Empty, new string[]{"select * from type_gemappend where objectid=",  typeId.ToString()});
		LocalConifg.getInstance().getLocalItem(sql, out item);
		// Each row read assigns str, so the text returned is the one built from the last row. With
		// no rows, the result is an empty string.
		while (item != null && item.read())  {
			//属性类型
			int propertyType = item.getByColumnName("propertytype", -1);
			//属性类型ID
			int propertyIndex = item.getByColumnName("propertyindex", -1);
			//属性
			if (propertyType == 0) {
				// A propertytype of 0 means a plain attribute: propertyindex is cast to
				// FightAttribute and its name key is localized.
				FightAttribute attribute = (FightAttribute)propertyIndex;
				string key = GetNameByFightAttribute(attribute);
				key = Localization.Localize(key);
				//属性值
				int propertyValue = item.getByColumnName("propertyvalue", -1);
				//数据类型
				int type = item.getByColumnName("valuetype", -1);
				// For propertyvalue 50 this builds "<name> + 50"; a valuetype of 1 appends "%",
				// giving "<name> + 50%".
				str = string.Join(string.Empty, new string[]{key, " + ", propertyValue.ToString()});
				if (type == 1) {
					str = str.Insert(str.Length, "%");
				}
			}
			//BUFF
			else {
				// Any other propertytype treats propertyindex as a type_buff id and takes that
				// row's describe text. When no buff row is found, str keeps its previous value.
				sql = string.Join(string.Empty, new string[]{"select * from type_buff where id=",  propertyIndex.ToString()});
				localItem buffItem = null;
				LocalConifg.getInstance().getLocalItem(sql, out buffItem);
				if (buffItem != null && buffItem.read()) {
					str = buffItem.getByColumnName("describe",string.Empty);
				}
				// The buff reader is closed for each row whether or not a row was read; the outer
				// reader is closed after the loop.
				if (buffItem != null) {
					buffItem.close();
				}
			}
		}
		if (item != null) {
			item.close();
		}
		return str;
	}
	
	public string ReadFujiaInfo(GM_ExDressableData pdata)
	{
		return  ReadFujiaInfo(pdata.appendattr);
	}

	/// <summary>
	/// FighterModel -> ReinforceInfo
	/// PBMessage -> EquipInfo
	/// </summary>
	/// <param name="typeId"></param>
	/// <param name="pdata"></param>
	/// <returns></returns>
	public EquipInfo ReadReinforceInfo(uint typeId, GM_ExDressableData pdata) {
		// Returns null when pdata or its upgrade block is missing.
		if (pdata == null) {
			return null;
		}
		if (pdata.upgrade == null) {
			return null;
		}
		EquipInfo ep = new EquipInfo();
		ep.typeId = (int)typeId;
		ep.gmid = pdata.gmid;
		ep.level = pdata.upgrade.level;
		// nLevel is the next enhancement level (level 3 gives nLevel 4) and is set before
		// Smithy_LocalTable.GetEquipProp receives the filled EquipInfo. The result is not stored
		// in the gmid cache.
		ep.nLevel = ep.level + 1;
		Smithy_LocalTable.GetEquipProp(ep);
		return ep;
	}
	
	/// <summary>
	/// 读取追加装备信息
	/// </summary>
	/// <param name="pdata"></param>
	public string ReadAdditionInfo(GM_ExDressableData pdata) {
		return  ReadAdditionInfo(pdata.addition);
	}
	
	/// <summary>
	/// 读取圣刻信息
	/// </summary>
	/// <param name="pdata"></param>
	/// <returns></returns>
	public string ReadSagecraftInfo(GM_ExDressableData pdata) {
		// Returns null when the equipment has no sagecraft block; otherwise the int overload is
		// called with its type.
		GM_ExSagecraftInfo info = pdata.safecrafe;
		if (info == null) {
			return null;
		}
		return ReadSagecraftInfo(info.type);
	}
	
	/// <summary>
	/// 读取獣牙信息
	/// </summary>
	/// <param name="pdata"></param>
	/// <returns></returns>
	public string ReadInlayInfo(GM_ExDressableData pdata) {
		GM_ExGemInfo info = pdata.gem;
		// A null gem block or a null or empty hole list gives null. Otherwise, each hole's text is
		// joined without a separator.
		if (info == null || info.holeinfo == null || info.holeinfo.Count == 0) {
			return null;
		}
		int size = info.holeinfo.Count;
		string text = string.Empty;
		for (int j = 0; j < size; j++) {
			//字符串拼接
			text = string.Join(string.Empty, new string[]{text, ReadInlayInfo(info.holeinfo[j])});
		}
		return text;
	}
	
	public string ReadFujiaInfo(GM_ExAppendAttr appendattr) {
		string str = string.Empty;
		// When there is nothing to show, the method returns an empty string, not null.
		if(appendattr==null || appendattr.attritem==null||appendattr.attritem.Count==0) {
			return str;
		}
		for (int i=0; i<appendattr.attritem.Count; i++) {
			// appendtype is cast to FightAttribute. Types without a name are logged and skipped,
			// so they produce no line.
			string name = GetInstance().GetNameByFightAttribute((FightAttribute)appendattr.attritem[i].appendtype);
			if (string.IsNullOrEmpty(name)) {
				Helper.Log("ReadAppendProperty Error !");
				continue;
			}
			name = Localization.Localize(name);
			// A valuetype of 0 formats a flat bonus and any other value formats a percentage;
			// every line after the first is prefixed with a newline. For example, hp 100 flat
			// followed by strength 5 percent gives "<hp> +100\n<strength> +5%" with localized
			// names.
			if (appendattr.attritem[i].valuetype == 0)  {
				if (str != string.Empty)  {
					str = str + "\n" +name + " +" + appendattr.attritem[i].value.ToString();
				} else  {
					str = name + " +"+appendattr.attritem[i].value.ToString();
				}
			}  else  {
				if (str != string.Empty)  {
					str = str + "\n" +name +" +"+ appendattr.attritem[i].value.ToString()+"%";
				} else  {
					str = name +" +"+ appendattr.attritem[i].value.ToString()+"%";
				}
			}
		}

		return str;
	}

	public string ReadTicketLevel(uint typeId) {
		// Returns null when there is no object or its name is empty.
		Type_Object obj = Local_Type_Object.getInstance().GetObj(typeId);
		if (obj == null) {
			return null;
		}
		string name = obj.m_name;
		if (string.IsNullOrEmpty(name)) {
			return null;
		}
		// Names longer than three characters lose their last three characters, so a 7-character
		// name keeps its first 4; names of 3 characters or fewer are returned whole.
		if (name.Length > 3) {
			name = name.Substring(0, name.Length - 3);
		}
		return name;
	}
	
	/// <summary>
	/// 清理缓存
	/// </summary>
	public void ClearCache() {
		// Empties the cached tables. The attribute name table is dropped so it is built again on next use.
		if (m_Smithyinfors != null) {
			// Entries are removed but the dictionary object stays, so GetSmithyInforByGMID keeps
			// working after a clear.
			m_Smithyinfors.Clear();
		}

		if (fightAttribute != null) {
			fightAttribute = null;
		}
		
		// The player property dictionary is emptied rather than set to null, so references taken
		// from PlayerReinforceDic see the empty state.
		if (playerReinforceDic != null) {
			playerReinforceDic.Clear();
		}
	}
}
