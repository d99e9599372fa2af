/*
 * Holds the client's shop state and its server traffic. ShopModle registers one handler for five
 * reply commands and rebuilds the static ShopKind tree from the kind list reply. It files items
 * from the item and hot list replies into tree nodes and reports each change to registered views
 * through updateView with a string event name. ShopKind is a tree rooted at id -1 in which each
 * node owns its children and its own item list. ShopObject copies one server item and adds display
 * text from the local item type table. Requests build protobuf messages and go out through the
 * logic client; the tree sits in a static field read by the shop UI and is dropped on logout.
 */
using System;
using System.Collections.Generic;
using PBMessage;
using UnityEngine;
using ZalveFen;
using System.Linq; 
using FallenTitan;

/// <summary>
/// One score record line, copied field by field from the server message.
/// </summary>
public class ReCord
{
    public UInt32 m_scoreval;
    public UInt32 m_objectid;
    public string m_time;
    public ReCord (GM_ShopScoreRecord cord)
    {
        m_scoreval = cord.scoreval;
        m_objectid = cord.objectid;
        m_time = cord.time;
    }
}

/// <summary>
/// Item type and quantity for a single purchase, as consumed by sendShopObject.
/// </summary>
public class ShopObjectInfor
{
    public UInt32 m_objecttype;
    public UInt32 m_count;
}

/// <summary>
/// A paging request for one kind, covering item positions m_startindex up to m_endindex, consumed
/// by flashKind.
/// </summary>
public class FlashShopObject
{
    public int m_kindid;
    public int m_startindex;
    public int m_endindex;

    public FlashShopObject(int kindid, int startindex, int endindex)
    {
        m_kindid = kindid;
        m_startindex = startindex;
        m_endindex = endindex;
    }
}

public class ShopObject
{
    //GM_Shop
    public uint m_id;
    public uint m_itemtypeid;
    public int m_prof;
    public uint m_price;
    public bool m_ishot;
    public bool m_isuserCore;
    public uint m_hotprice;
    public int m_mount;
    public int m_globalmount;
    public uint m_limit;
    public int m_kindid;
    public uint m_parentKindeid;
    public int m_deadtime;
    public string m_name;
    public string m_descripte;
    public string m_iconcurl;
    public string goodsName;
    public string m_describe;
    public string m_objecticon;
    public string s_color;
    public float time;
    public bool m_isreduce;
    public string m_cornericon;
    public uint m_scoreprise;
    public List<GM_FashionPrise> m_fashionprise;
    public List<int> m_suititems;
    public int m_type;
    public int m_isbinding;
    public int m_lefttime;
    public int m_roundtime;
    public ShopObject(GM_Shop gmobj)
    {
        time = Time.time;
        m_id = gmobj.id;
        m_itemtypeid = gmobj.itemtypeid;
        m_prof = gmobj.proffessionid;
        m_price = gmobj.prise;
        m_ishot = gmobj.ishot;
        m_isuserCore = gmobj.isusescore;
        m_hotprice = gmobj.hotprise;
        m_mount = gmobj.mount;
        m_globalmount = gmobj.globalmount;
        m_limit = gmobj.buylimit;
        m_kindid = gmobj.kindid;
        m_parentKindeid = gmobj.fatherID;
        m_name = gmobj.name;
        m_deadtime = gmobj.deadtime;
        m_descripte = gmobj.descripte;
        m_iconcurl = gmobj.iconurl;
        m_isreduce = gmobj.isreduce;
        m_cornericon = gmobj.cornericon;
        m_scoreprise = gmobj.scoreprise;
        m_fashionprise = gmobj.fashion;
        m_suititems = gmobj.suititems;
        m_type = gmobj.type;
        m_isbinding = gmobj.isbinding;
        m_lefttime = gmobj.lefttime;
        m_roundtime = gmobj.roundtime;
        // Name, description, icon and color come from the local item type table; when the type id
        // is not found they stay null.
        Local_Type_Object lo = Local_Type_Object.getInstance();
        Type_Object t_o = lo.GetObj(m_itemtypeid);
        if(t_o != null)
        {
            goodsName = t_o.m_name;
            m_describe = t_o.m_describe;
            m_objecticon = t_o.m_objecticon;
            s_color = t_o.s_color;
        }

    }
};

public class ShopKind
{
    public int m_KindID;
    public int m_ParentId;
    public string m_Name;
    public int m_count;
    /// <summary>
    /// Child kinds in the order they were added; the UI builds its buttons in this order.
    /// </summary>
    List<ShopKind> m_Childs;
    /// <summary>
    /// Items filed directly under this node; items of descendants are not included.
    /// </summary>
    List<ShopObject> m_ShopObjects;
    public ShopKind(string name,int Kindid,int ParentID,int count)
    {
        m_Name = name;
        m_ParentId = ParentID;
        m_KindID = Kindid;
        m_count = count;
        m_Childs = new List<ShopKind>();
        m_ShopObjects = new List<ShopObject>();
    }
    /// <summary>
    /// Clears only the children; this node's own item list is kept.
    /// </summary>
    public void clear()
    {
        m_Childs.Clear();
    }
    public int GetChildCount()
    {
        return m_Childs.Count;
    }
    //返回当前索引的孩子节点
    public ShopKind getChildByIndex(int index)
    {
        if (index >= m_Childs.Count)
            return null;
        return m_Childs[index];
    }
    //添加孩子的Kind
    public bool addShopKind(string name,int Kindid,int ParentID,int count)
    {
        if(ParentID == -1 || ParentID == this.m_KindID )
        {
            ShopKind pKind = new ShopKind(name,Kindid,ParentID,count);
            this.m_Childs.Add(pKind);
            return true;
        }
        else
        {
            foreach(ShopKind pChildKind in m_Childs)
            {
                if(pChildKind.addShopKind(name,Kindid,ParentID, count))
                {
                    return true;
                }
            }
        }
        return false;
    }
/// <summary>
/// Depth-first search that checks this node first, then each subtree in order; returns the first
/// match or null.
/// </summary>
public ShopKind getShopKindByID(int kindid)
    {
        if (this.m_KindID == kindid)
            return this;
        else
        {
            foreach (ShopKind pChildKind in m_Childs)
            {
                if (pChildKind != null)
                {
                    ShopKind pResKind = pChildKind.getShopKindByID(kindid);
                    if (pResKind != null)
                        return pResKind;
                }
            }
        }
        return null;
    }
    /// <summary>
    /// The index is ignored; the item is appended.
    /// </summary>
    public void _addShopObj(uint index, ShopObject obj)
    {
        m_ShopObjects.Add(obj);
    }
    //添加一个shopobject
    public bool pushBackShopObject(ShopObject shopObj) 
    {
        if (shopObj == null)
            return false;
        ShopKind pKind = this.getShopKindByID(shopObj.m_kindid);
        if (pKind == null)
            return false;
        pKind.m_ShopObjects.Add(shopObj);
        return true;
    }
    //添加一个shopobject到指定位置
    public bool addShopObject(uint index,ShopObject shopObj)
    {
        if (shopObj == null)
            return false;
        ShopKind pKind = this.getShopKindByID(shopObj.m_kindid);
        if (pKind != null)
        {
            pKind._addShopObj(index, shopObj);
        }
    
        return true;
    }
    //获取当前kind的shopobject
    public int getShopObjectCount()
    {
        return m_ShopObjects.Count;
    }
    public ShopObject getShopObjectByIndex(int index)
    {
        if (index < 0 || index >= m_ShopObjects.Count)
            return null;

        return m_ShopObjects[index];
    }
    /// <summary>
    /// Linear search of this node's own items by item type id; first match or null.
    /// </summary>
    public ShopObject getShopObjectByTypeId(int Id)
    {
        foreach (ShopObject child in m_ShopObjects)
        {
            if ((int)child.m_itemtypeid == Id)
            {
                return  child;
            }
        }
        return null;
    }
    public ShopObject getShopObjectById(int Id)
    {
        foreach (ShopObject child in m_ShopObjects)
        {
            if ((int)child.m_id == Id)
            {
                return child;
            }
        }
        return null;
    }
    /// <summary>
    /// Removes only the first item with this id.
    /// </summary>
    public bool removeShopById(uint Id)
    {
        for(int i = 0; i < m_ShopObjects.Count; i++)
        {
            ShopObject obj = m_ShopObjects[i];
            if(obj.m_id == Id)
            {
                m_ShopObjects.RemoveRange(i, 1);
                return true;
            }
        }
        
        return false;
    }
}

public class ShopModle : BaseModel
{
    /// <summary>
    /// Root of the kind tree, id -1; being static, each new ShopModle replaces it, and the shop UI
    /// reads it directly.
    /// </summary>
    public static ShopKind m_Kinds;
    /// <summary>
    /// Maps a fashion id to its equip place as text, filled from the local database by
    /// GetEquipPlace.
    /// </summary>
    public static Dictionary<int, string> equipPlace_list;

    public static ShopType type = ShopType.HotShop;

    /// <summary>
    /// One-shot callback run when the recharge window opens; cleared after use or when recharge is
    /// unavailable.
    /// </summary>
    private ZalveFen.GTWindowManager.OpenWindowCallback chargeCallback;
    public void RegistChargeCallback(ZalveFen.GTWindowManager.OpenWindowCallback chargeCallback)
    {
        this.chargeCallback = chargeCallback;
    }
    public ShopModle()
        : base(Model_Type.Model_Shop)
    {
        m_Kinds = new ShopKind("root", -1, -1, 0);
        equipPlace_list = new Dictionary<int, string>();
        this.initNetwork();
    }
    public void Start()
    {
        base.Start();
        // Hooks the market and pay buttons of the main UI to open the shop and recharge windows.
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_MARKET, this.openShopMallWindow);
        UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_PAY, this.OpenChargeWindow);
    }

    public override void initNetwork()
    {
        FTGameClient pClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (pClient != null)
        {
            pClient.RegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
    }
    /// <summary>
    /// Drops the kind tree and stops receiving shop replies, using the same COMMANDS list that
    /// initNetwork registered.
    /// </summary>
    public override void OnPlayerLogout()
    {
        m_Kinds = null;
        FTGameClient pClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (pClient != null)
        {
            pClient.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
        
    }
    public void openShopMallWindow()
    {
        GTScene curScene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(curScene, "ui/scene_shopmall/ui", GTWindow.WindowLayer.SubWindow,
            typeof(ShopShowWindow), this.OpenShopWindowCallback);
    }
    public void OpenChargeWindow()
    {
        OpenChargeView();
    }

    public bool OpenChargeView()
    {
        // Opens only when EffectFilter.hasRecharge is set; otherwise it shows the localized "no
        // recharge" prompt, discards the pending callback and returns false.
        if(EffectFilter.hasRecharge == true)
        {
            GTScene curScene = FallenTitan.FTCharacterManager.GetManager().GetScene();
            GTWindowManager.OpenWindow(curScene, "ui/scene_shopmall/recharge", GTWindow.WindowLayer.GrandsonWindow,
                typeof(rechargeWindows), OpenChargeWindowCallback);
            return true;
        }
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no recharge"));
            chargeCallback = null;
            return false;
        }
    }
    public void OpenShopWindowCallback(GTWindow ui)
    {
        GTWindowManager.SetCloseDelegate(ui);
        UI_SystemSec.IsCloseSmallSecretary();
    }
    public void OpenChargeWindowCallback(GTWindow ui)
    {
        GTWindowManager.SetCloseDelegate(ui);
        UI_SystemSec.IsCloseSmallSecretary();
        // Runs at most once per registration because it is cleared right after.
        if (chargeCallback != null)
        {
            chargeCallback(ui);
            chargeCallback = null;
        }
    }

    /// <summary>
    /// The replies handled by OnRecvMessage; the same array is used to register and unregister the
    /// handler.
    /// </summary>
    private static int[] COMMANDS = new int[]
    {
        (int)GameMessage.GM_REQUEST_SHOPKIND_LIST_RETURN,
        (int)GameMessage.GM_REQUEST_SHOPLIST_RETURN,                            
        (int)GameMessage.GM_REQUEST_BUY_RETURN,
        (int)GameMessage.GM_REQUEST_HOTLIST_RETURN,
        (int)GameMessage.GM_RETURN_SCORERECORD,
    };

    private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        GameMessage cmd = (GameMessage)packet.command;
        switch (cmd)
        {
            case GameMessage.GM_REQUEST_SHOPKIND_LIST_RETURN:
                {
                    this.processRepondShopKindList(client, packet);
                }
                break;
            case GameMessage.GM_REQUEST_SHOPLIST_RETURN:
                {
                    this.processRepondShopItemList(client, packet);
                }
                break;
            case GameMessage.GM_REQUEST_BUY_RETURN:
                {
                    this.processRepondBuyResult(client, packet);
                }
                break;
            case GameMessage.GM_REQUEST_HOTLIST_RETURN:
                {
                    HotList_Return(packet);
                }
                break;
            case GameMessage.GM_RETURN_SCORERECORD:
                {
                    returnScoreRecords(packet);
                }
                break;
            default:
                break;
        }
    }

    void requestScoreRecord(uint id)
    {
        GM_ShopScoreRecordType temp = new GM_ShopScoreRecordType();
        temp.type = id;
        FTGameClient pClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if(pClient != null)
        {
            pClient.SendProtoBuf<GM_ShopScoreRecordType>((uint)GameMessage.GM_REQUEST_SCORERECORD, temp);
        }
    }

    //商店积分记录
    void returnScoreRecords(GTNetPacket pack)
    {
        List<ReCord> list = new List<ReCord>();
        GM_ShopScoreRecords temp = FTGameClient.DeserializeProtoBuf<GM_ShopScoreRecords>(pack);
        // A missing record list returns without notifying views; an empty list still sends
        // "Return_Records" with no entries.
        if(temp.shoprecoreds == null)
        {
            return;
        }
        for(int i = 0; i < temp.shoprecoreds.Count; i++)
        {
            list.Add(new ReCord(temp.shoprecoreds[i]));
        }
        this.updateView("Return_Records", list);
    }

    void requestHotList()
    {
        FTGameClient pClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (pClient != null)
        {
            pClient.SendMessageEmpty((uint)GameMessage.GM_REQUEST_HOTLIST);
        }
    }
    private void requestShopKind()
    {
        FTGameClient pClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (pClient != null)
        {
            pClient.SendMessageEmpty((uint)GameMessage.GM_REQUEST_SHOPKIND_LIST);
        }

        // Reloads the fashion equip places from the local database with each kind request.
        GetEquipPlace();
    }

    private void requestShopItemList(uint kindid, uint startindex, uint count)
    {
        FTGameClient pClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (pClient == null)
            return;

        GM_RequestList temp = new GM_RequestList();
        temp.m_start = startindex;
        temp.m_kindID = kindid;
        temp.m_listcount = count;
        temp.m_roleid = (uint)FTPlayerLocal.Instance().id;

        pClient.SendProtoBuf<GM_RequestList>((uint)GameMessage.GM_REQUEST_SHOPLIST, temp);
    }

    void requestBuyItem(GM_Buy requestBuy)
    {
        FTGameClient pClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (pClient == null)
            return;
        pClient.SendProtoBuf<GM_Buy>((uint)GameMessage.GM_REQUEST_BUY, requestBuy);
    }

    /// <summary>
    /// Rebuilds the tree: the root's children are cleared and each kind is attached in server
    /// order, so parents must arrive before their children. Views then get "onShopKindChange" with
    /// the tree.
    /// </summary>
    private void processRepondShopKindList(FTGameClient client, GTNetPacket packet)
    {
        GM_ShopKindReturn pRecvKind = FTGameClient.DeserializeProtoBuf<GM_ShopKindReturn>(packet);
        if (pRecvKind == null)
            return;

        m_Kinds.clear();
        int count = pRecvKind.shopKindinfo.Count;
        for (int i = 0; i < count; ++i)
        {
            GM_ShopKindInfo kind = pRecvKind.shopKindinfo[i];
            m_Kinds.addShopKind(kind.name, (int)kind.id, kind.fatherID, (int)kind.count);
        }
        updateView("onShopKindChange", m_Kinds);
    }
    private void processRepondShopItemList(FTGameClient client, GTNetPacket packet)
    {
        GM_ReturnList pRecvItemLst = FTGameClient.DeserializeProtoBuf<GM_ReturnList>(packet);
        int coung = pRecvItemLst.m_shop.Count;
        for (int i = 0; i < coung;++i)
        {
            GM_Shop itemObject = pRecvItemLst.m_shop[i];
            // Every item is stamped with the reply's kind id, so it is filed under the requested
            // kind whatever kind the server sent with it.
            itemObject.kindid = (int)pRecvItemLst.m_kindID;
            if (itemObject == null)
                return;

            ShopObject shopObj = new ShopObject(itemObject);
            
            // The loop index is passed but ignored; items are appended, so repeated replies for
            // the same kind add to its list.
            m_Kinds.addShopObject((UInt32)i, shopObj);
        }
        updateView("onShopObjectChange", m_Kinds);
    }
    private void processRepondBuyResult(FTGameClient client, GTNetPacket packet)
    {
        GM_BuyResult res = FTGameClient.DeserializeProtoBuf<GM_BuyResult>(packet);
        // Reports the same result under two event names.
        updateView("returnResult",res.result);
        updateView("ShowBuyResult", res.result);
    }
    /// <summary>
    /// Unlike the item list reply, keeps each item's own kind id and skips an item when its kind is
    /// unknown or the tree is gone.
    /// </summary>
    private void processShopObjects(FTGameClient client, GTNetPacket packet)
    {
        GM_ReturnList pRecvItemLst = FTGameClient.DeserializeProtoBuf<GM_ReturnList>(packet);
        int coung = pRecvItemLst.m_shop.Count;
        for (int i = 0; i < coung; ++i)
        {
            GM_Shop itemObject = pRecvItemLst.m_shop[i];
            if (itemObject == null || m_Kinds == null)
                continue;
            ShopKind pKind = m_Kinds.getShopKindByID(itemObject.kindid);
            if (pKind != null)
            {
                ShopObject shopObj = new ShopObject(itemObject);
                pKind.pushBackShopObject(shopObj);
            }
        }
        updateView("onShopObjectChange", m_Kinds);
    }
    /// <summary>
    /// Files hot items by their own kind id and notifies views with "OnHotListChange".
    /// </summary>
    public void HotList_Return(GTNetPacket packet)
    {
        GM_ReturnList pRecvItemLst = FTGameClient.DeserializeProtoBuf<GM_ReturnList>(packet);
        int coung = pRecvItemLst.m_shop.Count;
        for (int i = 0; i < coung; ++i)
        {
            GM_Shop itemObject = pRecvItemLst.m_shop[i];
            if (itemObject == null)
                return;

            ShopObject shopObj = new ShopObject(itemObject);
            m_Kinds.addShopObject((UInt32)i, shopObj);
        }
        updateView("OnHotListChange", m_Kinds);
    }
    //购买一件商品
    public void sendShopObject(ShopObjectInfor infor)
    {
        FTGameClient pClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

        GM_Buy temp = new GM_Buy();
        temp.m_roleID = (uint)FTPlayerLocal.Instance().id;
        //向temp里面添加商品
        GM_SingleBuy obj = new GM_SingleBuy();
        obj.id = infor.m_objecttype;
        obj.mount = infor.m_count;
        temp.m_buy.Add(obj);

        if (pClient == null)
            return;

        pClient.SendProtoBuf<GM_Buy>((uint)GameMessage.GM_REQUEST_BUY, temp);
    }

    /// <summary>
    /// Requests a page only when the kind holds no more than m_startindex items; otherwise, or when
    /// the kind is unknown, views just refresh. Example: with 8 cached items, start 8 and end 16
    /// request 8 items from position 8, while start 4 only refreshes.
    /// </summary>
    public void flashKind(FlashShopObject flashinfor)
    {
        ShopKind pKind = m_Kinds.getShopKindByID(flashinfor.m_kindid);
        if (pKind != null && pKind.getShopObjectCount() <= flashinfor.m_startindex)
        {
            requestShopItemList((UInt32)flashinfor.m_kindid, (UInt32)flashinfor.m_startindex, (UInt32)(flashinfor.m_endindex - flashinfor.m_startindex));
        }
        else
        {
            updateView("onShopObjectChange", m_Kinds);
        }
    }

    /// <summary>
    /// Reads every row of type_fashion from game.db into equipPlace_list, keyed by id. An open
    /// failure is logged but the query is still tried; the loop stops when the query fails or the
    /// rows run out, and the reader is closed afterwards.
    /// </summary>
    void GetEquipPlace()
    {
        LocalConifg conConfiger = LocalConifg.getInstance();
        bool openDB = conConfiger.open("game.db");

        if (!openDB)
        {
            Helper.LogError("open local db failed");
        }

        localItem item = null;
        string sql = "select * from type_fashion";
        openDB = conConfiger.getLocalItem(sql, out item);
        while (openDB && item!=null && item.read())
        {
            int keyId = item.getByColumnName("id", 0);
            int EquipPlace = item.getByColumnName("equipplace", 0);
            equipPlace_list.Add(keyId, EquipPlace.ToString());
        }
        if (item != null)
        {
            item.close();
            item = null;
        }
    }
}
