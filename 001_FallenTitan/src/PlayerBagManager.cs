/*
 * Holds the player's bags in one lazily created instance and answers lookups across them. Bags are
 * registered through addBag with at most one per BagType, and every query scans m_Bags in
 * registration order. Equipment queries read the worn BT_Dress bag and the carried BT_Equip bag,
 * classifying item types through Local_Type_Object and LocalConifg config rows. DressEquip turns a
 * bag item into an install request sent through the bag model.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using FallenTitan;

class PlayerBagManager
{
	// 背包管理类实例
	protected List<Bag> m_Bags;
	private PlayerBagManager()
	{
        // The constructor also stores itself as the instance and re-creates the static
        // destroy_list.
        m_Bags = new List<Bag>();
		m_Instaince = this;
		destroy_list = new List<destroy>();//卖出成功后的物品集合
        better_list = new List<better>();
	}

    private static PlayerBagManager m_Instaince = null;
    // 获取背包数据管理单例
    public static PlayerBagManager getInstance()
    {
        // Created on first use; every later call returns the same object.
        if (m_Instaince == null)
        {
            m_Instaince = new PlayerBagManager();

        }
        return m_Instaince;
    }
	public static List<destroy> destroy_list;//卖出成功后的物品集合
    public List<better> better_list;
    //获取那个包指针
    public Bag getBagByType(BagType t)
    {
        // Returns the first bag of that type, or null when none was added.
        foreach (Bag bag in m_Bags)
        {
            if (bag.Type == t)
            {
                return bag;
            }
        }
        return null;
    }
    // 添加包
    public bool addBag(Bag bag)
    {
        if (bag == null)
            return false;

        // 如果已经存在 
        if (getBagByType(bag.Type) != null)
        {
            // A second bag of an existing type is refused, which keeps getBagByType unambiguous.
            return false;
        }
        m_Bags.Add(bag);
        return true;
    }

    // 删除包
    // 清除包裹里面的每个物品->释放物品到池子中
    // 清除BagObject指针， 设置为null
    public bool deleteBag(BagType bagtype)
    {
        Bag tempbag = getBagByType(bagtype);

        // 清除包裹对象
        if (tempbag != null)
        {
            // The bag is emptied and its object count reset to 0, but it stays registered, so
            // getBagByType still returns it.
            tempbag.destroyAllObject();
            tempbag.Getbagobjectcount = 0;
            return true;
        }
        return false;
    }

    // 根据ID和背包类型 , 指定背包里面的物品指定数量(数目) 
    public UInt32 GetCountByIdAndBagType(UInt32 typeId, BagType bagType)
    {
        Bag bag = getBagByType(bagType);
        // Expects the bag type to be registered.
        List<BagObject> tempArray = bag.getObjectArrayByTypeID(typeId);

        if (tempArray == null || tempArray.Count == 0)
            return 0;

        // Adds up stack sizes: two stacks of 20 and 5 give 25; no matching objects give 0.
        UInt32 count = 0;
        foreach (BagObject tempobj in tempArray)
        {
            count += tempobj.Count;
        }

        return count;
    }

    // 根据背包类型 , 获取指定背包里面总的物品数量(数目)  一般用于背包容量不够时候判断用
    public UInt32 GetTotalCountByBagType(BagType bagtype)
    {
        UInt32 num = 0;

        Bag bag = getBagByType(bagtype);
        if (bag != null)
        {
            // Counts occupied grids, not quantities: one stack of 20 adds 1, and an unregistered
            // bag gives 0.
            for (int i = 0; i < bag.GridCount; i++)
            {
                if (bag.getGridByIndex(i) != null)
                {
                    num++;    // 只要格子里面存在一个物品就加1
                }
            }
        }
        return num;
    }
    // 根据gmid 获取背包里面的物品指针
    public BagObject GetObjectByGmid(Int64 gmid)
    {
        if (m_Bags == null || m_Bags.Count == 0)
            return null;

        BagObject findbagobj = null;
        // Bags are searched in registration order and the first hit wins.
        foreach (Bag tempbag in m_Bags)
        {
            findbagobj = tempbag.getObjectByGMID(gmid);
            if (findbagobj != null)
                return findbagobj;
        }
        return null;
    }


    // 根据gmid 获取背包里面的物品所在哪个背包
    public Bag GetBagByGmid(Int64 gmid)
    {
        if (m_Bags == null || m_Bags.Count == 0)
            return null;

        foreach (Bag tempbag in m_Bags)
        {
            BagObject findbagobj = null;
            findbagobj = tempbag.getObjectByGMID(gmid);
            if (findbagobj != null)
                return tempbag;
        }
        return null;
    }

    // 解锁背包格子
    public void UnlockGrid(Bag bag, int num)
    {
        bag.ChangeBagGrid(num);
    }

    //packid 0：装备背包 1：材料背包 2：时装 3：物品 4：消耗品
    public bool IsFull(int packid)
    {
        if (m_Bags == null || m_Bags.Count == 0)
            return false;

        Bag curbag = getBagByType((BagType)packid);
        int in_num = 0;
        // Returns false at the first empty grid, so true means every grid holds an object. A bag
        // with zero grids counts as full, since 0 equals GridCount. The packid is cast straight to
        // BagType, and that bag must exist.
        for (int i = 0; i < curbag.GridCount; i++)
        {
            BagObject bagobj = curbag.getGridByIndex(i);
            if (bagobj == null)
                return false;

            in_num ++;
        }
        if (in_num == curbag.GridCount)
            return true;

        return false;
    }
    //背包有没有空格
    public bool IsAllFull()
    {
        for(int i =0 ; i < m_Bags.Count ;i++)
        {
            // Compares each bag's grid count with its stored object count instead of scanning
            // grids: one bag with 40 grids and 39 objects makes the result false. With no bags the
            // result is true.
            if( m_Bags[i].GridCount  > m_Bags[i].Getbagobjectcount)
                return false;
            else continue;
        }

        return true;
    }


    // 根据gmid 获取身上装备或者背包里面的装备
    public BagObject GetEquipByGmid(Int64 gmid)
    {
        if (m_Bags == null || m_Bags.Count == 0)
            return null;

        BagObject findbagobj = null;

        // The worn bag is searched before the carried equipment bag. When no BT_Dress bag is
        // registered only BT_Equip is searched, and null comes back when neither holds the GMID.
        Bag dressbag = getBagByType(BagType.BT_Dress);
        if (dressbag != null)
        {
            findbagobj = dressbag.getObjectByGMID(gmid);
            if (findbagobj != null)
                return findbagobj;

            Bag equipbag = getBagByType(BagType.BT_Equip);
            if (equipbag == null)
                return null;

            findbagobj = equipbag.getObjectByGMID(gmid);

            if (findbagobj == null)
                return null;

            return findbagobj;
        }
        Bag equip_bag = getBagByType(BagType.BT_Equip);
        if (equip_bag == null)
            return null;

        findbagobj = equip_bag.getObjectByGMID(gmid);

        if (findbagobj == null)
            return null;

        return findbagobj;

    }

    //比较武器装备差距
    public BagObject GetDressEquip(BagObject unDressBo)
    {
        if (unDressBo == null)
            return null;
        // Only carried equipment is compared; items in any other bag give null.
        if (unDressBo.CurBagType != BagType.BT_Equip)
        {
            return null;
        }
       
        return GetDressEquip(unDressBo.ObjetType);
           
    }

    public BagObject GetDressEquip(UInt32 typeId)
    {
        localItem item = null;
        LocalConifg.getInstance().getLocalItem("type_equip", typeId, out item);
        if(item!=null && item.read())
        {
            // The equipplace column of the type_equip row, defaulting to 0, is used directly as
            // the grid index in the worn bag. The result is whatever is worn in that slot, or null
            // when the config row is missing.
            int place = item.getByColumnName("equipplace", 0);
            
            Bag bag = getBagByType(BagType.BT_Dress);
            BagObject bo = bag.getGridByIndex(place);

            return bo;
            
        }
        return null;
    }
    //有的武器属性改了顺序
    public int GetEquipGap(UInt32 undressId, UInt32 dressId)
    {
        // The query scores an item as (hp + mp + 8 * attacks + 3 * defenses + 40 * the five stats)
        // / 10. With hp 100 and phyattack 10 the score is 18; against a worn item with hp 50
        // (score 5) the gap is 13, and a positive gap means the unworn item scores higher. A
        // missing row for either id returns 0.
        string sql = "select (hp+mp+8*(phyattack+magattack)+3*(phydefense+magdefense)+40*(strength+intellect+stamina+spirit+indattack)) / 10 as fightvalue from type_equip where id={0}";

        localItem undressItem = null, dressItem = null;

        LocalConifg.getInstance().getLocalItem(string.Format(sql, undressId), out undressItem);
        LocalConifg.getInstance().getLocalItem(string.Format(sql, dressId), out dressItem);

        if (undressItem != null && undressItem.read())
        {
            if (dressItem != null && dressItem.read())
            {
                int undressFight = undressItem.getByColumnName("fightvalue", 0);
                int dressFight = dressItem.getByColumnName("fightvalue", 0);

                return undressFight - dressFight;
            }
            else
                return 0;
        }
        else
            return 0;
    }


    /// <summary>
    /// Appends to the given list, or to a new one when it is null, each object in the worn bag
    /// (isEquip) or the carried bag whose subkind lies in the inclusive range. Empty grids and
    /// types with no data are skipped, and returning the same list lets callers merge results.
    /// </summary>
    public List<BagObject> GetEquip(List<BagObject> list, bool isEquip ,int subkindMin, int subKindMax)
    {
        if (list == null)
            list = new List<BagObject>();
        Bag bag;

        if (isEquip)
        {
            bag = getBagByType(BagType.BT_Dress);
        }
        else
        {
            bag = getBagByType(BagType.BT_Equip);
        }
        
        if (bag == null)
            return list;

        foreach (BagObject node in bag.BagObjects)
        {
            if (node == null)
                continue;
            else
            {
                Type_Object obj = Local_Type_Object.getInstance().GetObj(node.ObjetType);
                if (obj == null)
                    continue;
                if (obj.m_subkind >= subkindMin && obj.m_subkind <= subKindMax)
                    list.Add(node);
            }
        }

        return list;

    }
		
	
    /// <summary>
    /// Same filter as GetEquip, over the BT_Clothed bag when isEquip is set and the BT_Clothes bag
    /// otherwise.
    /// </summary>
    public List<BagObject> GetFashoinEquip(List<BagObject> list, bool isEquip,int subkindMin, int subKindMax)
    {
        if (list == null)
            list = new List<BagObject>();

        Bag bag ;

        if (isEquip)
        {
            bag = getBagByType(BagType.BT_Clothed);
        }
        else
        { 
            bag = getBagByType(BagType.BT_Clothes);
        }

        if (bag == null)
            return list;

        foreach (BagObject node in bag.BagObjects)
        {
            if (node == null)
                continue;
            else
            {
                Type_Object obj = Local_Type_Object.getInstance().GetObj(node.ObjetType);
                if (obj == null)
                    continue;
                if (obj.m_subkind >= subkindMin && obj.m_subkind <= subKindMax)
                    list.Add(node);
            }
        }

        return list;
    }

    public List<BagObject> GetEquip(bool isEquip)
    {
        List<BagObject> list = new List<BagObject>();

        return GetEquip(list, isEquip, 0, 46);
    }

    public List<BagObject> GetAllEquip()
    {
        List<BagObject> list = new List<BagObject>();
        // Both calls fill the same list, so worn items come before carried ones.
        GetEquip(list, true, 0, 46);
        return GetEquip(list, false, 0, 46);
    }

    public List<BagObject> GetAllCloth()
    {
        List<BagObject> list = new List<BagObject>();
        Bag bag = getBagByType(BagType.BT_Clothes);

        if (bag != null)
        {
            foreach (BagObject node in bag.BagObjects)
            {
                if (node == null)
                    continue;
                else
                {
                    Type_Object obj = Local_Type_Object.getInstance().GetObj(node.ObjetType);
                    if (obj == null)
                        continue;
                    // Only the clothes bag is read, and an item in that subkind range is listed
                    // only when its IndateTime is 0.
                    if (obj.m_subkind >= 49 && obj.m_subkind <= 55
                        && node.IndateTime == 0)
                        list.Add(node);
                }
            }
        }

        return list;
    }

    public List<BagObject> GetInlayEquip(bool isEquip)
    {
        List<BagObject> list = new List<BagObject>();
        Bag bag ;
        if (isEquip)
        {
            bag = getBagByType(BagType.BT_Dress);
        }
        else
        { 
            bag = getBagByType(BagType.BT_Equip);
        }
        if (bag != null)
        {
            foreach (BagObject node in bag.BagObjects)
            {
                if (node == null)
                    continue;
                else
                {
                    Type_Object obj = Local_Type_Object.getInstance().GetObj(node.ObjetType);
                    if (obj == null)
                        continue;
                    // Selection is by kind 10 rather than by a subkind range.
                    if (obj.m_kind == 10)
                        list.Add(node);
                }
            }
        }
        return list;
    }

    public List<BagObject> GetSagecraftEquip()
    {
        List<BagObject> list = new List<BagObject>();

        // Uses the narrower subkind range 0 to 30 over worn, then carried, equipment.
        GetEquip(list, true, 0, 30);

        return GetEquip(list, false, 0, 30);
    }

    public List<BagObject> GetSagecraftEquip(bool isEquip)
    {
        List<BagObject> list = new List<BagObject>();
        return GetEquip(list, isEquip, 0, 30);

    }

    public List<BagObject> GetWeapon(bool isEquip)
    {
        List<BagObject> list = new List<BagObject>();
        // Narrowest range, subkind 0 to 7, from one bag only.
        return GetEquip(list, isEquip, 0, 7);
    }

    public void VerifyDress(BagObject bo)
    {
        // Dresses only when FTFunctionClass.WhetherCanEquip accepts the type; VerifyEquipDress
        // rejects null objects.
        if (VerifyEquipDress(bo))
        {
            DressEquip(bo);
        }
    }

    public bool VerifyEquipDress(BagObject bo)
    {
        if (bo == null)
            return false;

        if (FTFunctionClass.WhetherCanEquip(bo.ObjetType))
            return true;

        return false;
    }

    public void DressEquip(BagObject bo)
    {
        packobject vInfo = new packobject();
        // The request names the carried equipment bag by its enum value, plus the item's grid and
        // GMID.
        vInfo.m_packid = Convert.ToInt32(BagType.BT_Equip);
        vInfo.m_grid = bo.GetGrid();
        vInfo.m_GMID = bo.GMID;


        BaseModel localmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);

        if (localmodel != null)
        {
            localmodel.notifyfunction("SendInstallEquipmentMsg", vInfo);
        }
        // The property dialog is closed even when no bag model is found and nothing is sent.
        ShowProperyDialog.getInstance().close();
    }

}
