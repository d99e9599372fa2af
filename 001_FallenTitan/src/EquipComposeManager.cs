/*
 * Builds and queries the compose trees for equipment. EquipComposeManager is created once on first
 * request. It loads every type_objectcompose row whose profession is -1 or the current one into a
 * dictionary keyed by object id. For each id that is an equip, it builds a tree of ComposeGood
 * nodes by recursively reading type_objectcomposedetail. Each node holds the amount it needs plus
 * the level and silver of its own recipe, and answers whether the bag, the player's level and the
 * player's gold cover it. EquipList stays null until GetDataFromTabel has run once.
 */
using System;
using System.Collections.Generic;
using ZalveFen;
using FallenTitan;
using UnityEngine;

public class ComposeGood
{
	/// <summary>
	/// Null for a root node; AddChild and the ComposeGood(ComposeGood) constructor set it.
	/// </summary>
	ComposeGood parent = null;
	/// <summary>
	/// Created on the first AddChild, so it stays null for leaves; GetChildCount and GetChild
	/// handle that null.
	/// </summary>
	List<ComposeGood> childList;

	/// <summary>
	/// 物品类型Id
	/// </summary>
	public int typeId;
	/// <summary>
	/// 数量
	/// </summary>
	public int count;
	/// <summary>
	/// 需要消耗的银币数量
	/// </summary>
	public int silver;
	/// <summary>
	/// 合成需要玩家的等级
	/// </summary>
	public int composeLevel;

	public ComposeGood(){

	}

	public ComposeGood(int typeId, int count)
	{
		this.typeId = typeId;
		this.count = count;
	}

	/// <summary>
	/// Only links upward: the new node is not added to cg's child list, and typeId and count stay
	/// 0.
	/// </summary>
	public ComposeGood(ComposeGood cg)
	{
		parent = cg;
	}

	/// <summary>
	/// Returns null for a node that never had a child.
	/// </summary>
	public List<ComposeGood> ChildList{
		get{return childList;}
	}

	public ComposeGood Parent{
		get{return parent;}
		set{parent = value;}
	}

	/// <summary>
	/// 添加子节点
	/// </summary>
	/// <param name="id"></param>
	/// <param name="count"></param>
	public void AddChild(int id, int count, int composeLevel, int silver)
	{
		if(childList == null){
			childList = new List<ComposeGood>();
		}
		// Children are unique per typeId, so a second detail row for the same id is ignored and
		// the first row's count, level and silver are kept.
		bool isNew = true;
		for(int i=0; i<childList.Count; i++){
			if(childList[i].typeId == id){
				//添加过该元素
				isNew = false;
				break;
			}
		}
		if(isNew){
			ComposeGood cg = new ComposeGood(id, count);
			cg.composeLevel = composeLevel;
			cg.silver = silver;

			cg.parent = this;
			childList.Add(cg);
		}
	}

	/// <summary>
	/// 该节点在树中的层数，跟节点层数为1
	/// </summary>
	/// <returns></returns>
	public int GetLayerNum(){
		// Counts steps up the parent chain; for example, a root's grandchild gives 1 + 2 = 3.
		int layer = 1;
		ComposeGood ancestor = parent;
		while(ancestor != null){
			ancestor = ancestor.parent;
			layer++;
		}
		return layer;
	}

	public int GetChildCount()
	{
		if(childList == null){
			return 0;
		}
		return childList.Count;
	}

	public ComposeGood GetChild(int index)
	{
		if(childList == null){
			return null;
		}
		if(index < 0 || index >= childList.Count){
			return null;
		}
		return childList[index];
	}

	/// <summary>
	/// 是否是叶子节点
	/// </summary>
	/// <returns></returns>
	public bool IsLeaf()
	{
		if(GetChildCount() == 0){
			return true;
		}
		return false;
	}
	/// <summary>
	/// 获得该物品在背包中的个数
	/// </summary>
	/// <returns></returns>
	public uint GetGoodInBagNum()
	{
		return GetGoodInBagNum((uint)typeId);
	}
	private uint GetGoodInBagNum(uint typeId)
	{
		BagType type;
		// Equips are counted in the equip bag, and every other id in the material bag.
		if(UI_Smithy_Common.IsEquip(typeId)) type = BagType.BT_Equip;
		else type = BagType.BT_Material;
		return PlayerBagManager.getInstance().GetCountByIdAndBagType((uint)typeId, type);
	}
	/// <summary>
	/// 判断子节点的物品是否足够
	/// </summary>
	/// <returns></returns>
	public bool MaterialIsEnough()
	{
		int childCount = GetChildCount();
		// A leaf compares its own required count with the bag, while a node with children checks
		// only its direct children, not deeper levels; a node needing 2 of A with 1 in the bag
		// fails even if A's own materials are there.
		if(childCount == 0) {
			// 叶子节点
			if(count > GetGoodInBagNum()) return false;
			return true;
		}
		for(int i=0; i<childCount; i++){
			ComposeGood cg = childList[i];
			if(cg.count > cg.GetGoodInBagNum()) return false;
		}
		return true;
	}
	/// <summary>
	/// 判断玩家是否达到等级
	/// </summary>
	/// <returns></returns>
	public bool ArriveLevel()
	{
		if(FTPlayerLocal.roleInfo.m_Level >= composeLevel) return true;
		return false;
	}
	/// <summary>
	/// 判断玩家的银币是否足够
	/// </summary>
	/// <returns></returns>
	public bool SilverIsEnough()
	{
		// The silver cost is compared against the role's m_gold field.
		if(FTPlayerLocal.roleInfo.m_gold >= silver) return true;
		return false;
	}
}

public class EquipComposeManager{
	/// <summary>
	/// Single instance, created on the first GetMangager call.
	/// </summary>
	private static EquipComposeManager manager;
	/// <summary>
	/// Every recipe row read by ReadTable, keyed by objectid; child nodes take their level and
	/// silver from here.
	/// </summary>
	private Dictionary<int, ComposeGood> allNodeDic;
	private List<ComposeGood> equipList;
	/// <summary>
	/// Reader from ReadTable, kept in a field so GetDataFromTabel can close it after the trees are
	/// built.
	/// </summary>
	private localItem item;
	List<GTWindow> winList;

	public List<ComposeGood> EquipList{
		get{return equipList;}
	}

	public static EquipComposeManager GetMangager()
	{
		if(manager == null) {
			manager = new EquipComposeManager();
		}
		return manager;
	}

	/// <summary>
   /// 从数据库中表获得数据
   /// </summary>
	public void GetDataFromTabel()
	{
		// Clearing first keeps a repeated load from adding the same equips again, so each call
		// rebuilds from scratch.
		ClearCache();
		LocalConifg.getInstance().open("game.db");
		int profession = Utility.GetProfession();
		if(allNodeDic == null){
			allNodeDic = new Dictionary<int, ComposeGood>();
		}
		if(equipList == null){
			equipList = new List<ComposeGood>();
		}
		ReadTable(profession);

		// Only equip ids become tree roots; the other recipes stay in the dictionary as lookup
		// data for child level and silver.
		foreach(int id in allNodeDic.Keys){
			if(UI_Smithy_Common.IsEquip((uint)id)) {
				ComposeGood cg = allNodeDic[id];
				equipList.Add(cg);
				ReadChildItem(cg, profession);
			}
		}

		CloseSql(item);
	}
	private void ReadTable(int profession)
	{
		string str = "select * from type_objectcompose where profession = {0} or profession = {1}";
		// Rows with profession -1 are loaded along with the current profession's rows.
		string commText = string.Format(str, -1, profession);
		item = null;
		LocalConifg.getInstance().getLocalItem(commText, out item);
		if(item!=null)
		{
			while(item.read())
			{
				ComposeGood cg = new ComposeGood();

				cg.typeId = item.getByColumnName("objectid", 0);
				cg.composeLevel = item.getByColumnName("composelevel", 0);
				//添加银币
				cg.silver = item.getByColumnName("cost_silver", 0);
				// Dictionary.Add throws if the selected rows contain the same objectid twice.
				allNodeDic.Add(cg.typeId, cg);
			}
		}
	}
	/// <summary>
	/// 递归调用
	/// </summary>
	/// <param name="cg"></param>
	private void ReadChildItem(ComposeGood cg, int profession)
	{
		// Depth-first: this node's children are read, then each child is expanded the same way, so
		// the recursion stops at ids with no detail rows.
		ReadChildItemFromTable(cg, profession);
		for(int i=0; i<cg.GetChildCount(); i++) {
			ComposeGood child = cg.GetChild(i);
			if(child != null) ReadChildItem(child, profession);
		}
	}

	private void ReadChildItemFromTable(ComposeGood cg, int profession)
	{
		if(cg == null) return;
		localItem item = null;
		string str =null;
		string commText=null;
		
			str="select * from type_objectcomposedetail where objectid = {0}";
			commText = string.Format(str, cg.typeId);
			LocalConifg.getInstance().getLocalItem(commText, out item);
			if(item!=null)
			{
				while(item.read())
				{
					int id = item.getByColumnName("detailid", 0);
					int detailCount = item.getByColumnName("detailnum", 0);
					// An id with no recipe row of its own gets level 0 and silver 0.
					int composeLevel = 0;
					int silver = 0;
					if(allNodeDic.ContainsKey(id))
					{
						composeLevel = allNodeDic[id].composeLevel;
						silver = allNodeDic[id].silver;

					}
					cg.AddChild(id, detailCount, composeLevel, silver);
				}
				// This per-call reader is closed here, unlike ReadTable's field reader.
				item.close();
			}
	}

	private void CloseSql(localItem item)
	{
		if(item!=null) {
				item.close();
		}
	}
	/// <summary>
	/// 一定要及时的释放树结构占用的内存
	/// </summary>
	public void ClearCache()
	{
		// The lists are emptied, not set to null, so GetDataFromTabel reuses them and EquipList
		// keeps returning the same list object.
		if(allNodeDic != null){
			allNodeDic.Clear();
		}
		if(equipList != null){
			equipList.Clear();
		}
	}

	public void RegistWindow(GTWindow win)
	{

	}

	public void CloseAllWindow()
	{

	}
}
