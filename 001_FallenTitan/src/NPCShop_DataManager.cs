using System.Collections.Generic;
using UnityEngine;
using ZalveFen;
using PBMessage;

/// <summary>
/// Goods of the NPC shop that is open, by shop tab (Shop_layer) and by slot in the tab, built from
/// the server's goods list and buy-back list; also the open shop window, its background (where a
/// bag item dropped counts as sold) and the tab the window should open on.
/// </summary>
public class NPCShop_DataManager
{
    private static NPCShop_DataManager s_Instance;

    private SortedDictionary<Shop_layer, SortedDictionary<int, NPC_Shop_Commodity>> m_commodity =
        new SortedDictionary<Shop_layer, SortedDictionary<int, NPC_Shop_Commodity>>();
    private GTWindow m_window;
    private GameObject m_bg_object;
    private Shop_layer m_npc_layer = Shop_layer.Weapon;

    public static NPCShop_DataManager GetInstance()
    {
        if (s_Instance == null)
        {
            s_Instance = new NPCShop_DataManager();
        }
        return s_Instance;
    }

    public GameObject GetBgObject
    {
        get { return m_bg_object; }
        set { m_bg_object = value; }
    }

    public void SetNPCwindow(GTWindow window)
    {
        m_window = window;
    }

    /// <summary>
    /// Closes the shop window when one is open.
    /// </summary>
    public void CloseNpcWindow()
    {
        if (m_window == null)
        {
            return;
        }
        GTWindow temp = m_window;
        m_window = null;
        m_bg_object = null;
        GTWindowManager.CloseWindow(ref temp);
    }

    /// <summary>
    /// The tab the shop window opens on; Repo opens it on buy-back.
    /// </summary>
    public void SetNpcLayer(Shop_layer layer)
    {
        m_npc_layer = layer;
    }

    public bool IsUpdateNpcRepoLayer()
    {
        return m_npc_layer == Shop_layer.Repo;
    }

    public SortedDictionary<Shop_layer, SortedDictionary<int, NPC_Shop_Commodity>> GetAllCommodityData()
    {
        return m_commodity;
    }

    public SortedDictionary<int, NPC_Shop_Commodity> GetCommodityDataByShopLayer(Shop_layer layer)
    {
        SortedDictionary<int, NPC_Shop_Commodity> goods;
        m_commodity.TryGetValue(layer, out goods);
        return goods;
    }

    public NPC_Shop_Commodity GetCommodityDataById(Shop_layer layer, int index)
    {
        SortedDictionary<int, NPC_Shop_Commodity> goods = GetCommodityDataByShopLayer(layer);
        NPC_Shop_Commodity commodity = null;
        if (goods != null)
        {
            goods.TryGetValue(index, out commodity);
        }
        return commodity;
    }

    /// <summary>
    /// Shop goods by object type id, in any tab but buy-back.
    /// </summary>
    public NPC_Shop_Commodity GetCommodityDataById(int objectId)
    {
        foreach (KeyValuePair<Shop_layer, SortedDictionary<int, NPC_Shop_Commodity>> layer in m_commodity)
        {
            if (layer.Key == Shop_layer.Repo)
            {
                continue;
            }
            foreach (NPC_Shop_Commodity commodity in layer.Value.Values)
            {
                if (commodity.commodity_id == objectId)
                {
                    return commodity;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Buy-back goods by the gm id of the sold item.
    /// </summary>
    public NPC_Shop_Commodity GetCommodityDataById(long gmid)
    {
        SortedDictionary<int, NPC_Shop_Commodity> goods = GetCommodityDataByShopLayer(Shop_layer.Repo);
        if (goods != null)
        {
            foreach (NPC_Shop_Commodity commodity in goods.Values)
            {
                if (commodity.commodity_gmid == gmid)
                {
                    return commodity;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Replaces the goods with the shop's list: each entry goes to its tab (tag) at its slot
    /// (position). The buy-back tab is always there, empty until its list comes.
    /// </summary>
    public void StoreShopCommodityData(GM_NpcShopObjectListPack data)
    {
        m_commodity.Clear();
        if (data != null)
        {
            foreach (GM_NpcShopObjectList obj in data.objectlist)
            {
                Shop_layer layer = (Shop_layer)obj.tag;
                SortedDictionary<int, NPC_Shop_Commodity> goods;
                if (!m_commodity.TryGetValue(layer, out goods))
                {
                    goods = new SortedDictionary<int, NPC_Shop_Commodity>();
                    m_commodity.Add(layer, goods);
                }
                NPC_Shop_Commodity commodity = CreateCommodity(obj.objectid);
                commodity.commodity_num = 1;
                commodity.commodity_price = obj.sellprice;
                commodity.commodity_currency_type = obj.currencytype;
                goods[FreeKey(goods, obj.position)] = commodity;
            }
        }
        if (!m_commodity.ContainsKey(Shop_layer.Repo))
        {
            m_commodity.Add(Shop_layer.Repo, new SortedDictionary<int, NPC_Shop_Commodity>());
        }
    }

    /// <summary>
    /// Replaces the buy-back tab with the items the player sold, in list order.
    /// </summary>
    public void StoreShopRepoCommodityData(GM_NpcShop_SellListAllPack data)
    {
        SortedDictionary<int, NPC_Shop_Commodity> goods = new SortedDictionary<int, NPC_Shop_Commodity>();
        if (data != null)
        {
            for (int i = 0; i < data.selllist.Count; i++)
            {
                GM_NpcShop_SellListPack sold = data.selllist[i];
                NPC_Shop_Commodity commodity = CreateCommodity(sold.typeid);
                commodity.commodity_gmid = sold.gmid;
                commodity.commodity_num = sold.objectnum;
                commodity.commodity_price = sold.currencyNum;
                commodity.commodity_currency_type = sold.currencyType;
                goods[i] = commodity;
            }
        }
        m_commodity[Shop_layer.Repo] = goods;
    }

    /// <summary>
    /// Goods filled from the object table: name, icon, colour and kind.
    /// </summary>
    private NPC_Shop_Commodity CreateCommodity(int objectId)
    {
        NPC_Shop_Commodity commodity = new NPC_Shop_Commodity();
        commodity.commodity_id = objectId;
        commodity.commodity_name = string.Empty;
        commodity.icon_path = string.Empty;
        Type_Object type = Local_Type_Object.getInstance().GetObj((uint)objectId);
        if (type != null)
        {
            commodity.commodity_name = type.m_name;
            commodity.icon_path = "icon/" + type.m_objecticon;
            commodity.color = type.m_color;
            commodity.commodity_kind = type.m_kind;
        }
        return commodity;
    }

    private static int FreeKey(SortedDictionary<int, NPC_Shop_Commodity> goods, int key)
    {
        while (goods.ContainsKey(key))
        {
            key++;
        }
        return key;
    }
}
