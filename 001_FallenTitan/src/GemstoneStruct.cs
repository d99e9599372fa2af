/*
 * Holds the data objects that pass gemstone request state between the UI, GemstoneModel and its
 * dialogs, plus GemstoneSet, a lazily created singleton that reads the local SQLite game.db tables
 * type_gem, type_gemappend and type_gemcompose. OpenHoldObj.SetInfo copies a socket-opening reply
 * into an object that the confirm dialog later sends back. GemstoneSet.GetGemstone assembles a
 * TypeObj_Gemstone from three lookups: the base gem row, its append row, and the composition rows
 * for the gem's rank. GetSuccessColor maps a success percentage to a hex color string.
 */
using System.Collections.Generic;
using UnityEngine;

public class GemChangeStruct
{
    public int stuffGemID;  // 消耗的材料 ID
    public int targetGemID;
    public uint chooseNum;  // 选择的要转换的数量
}

public class GemComposeStruct
{
    public int stuffGemID;   // 合成类型
    public int chooseNum;    // 合成数量
    /// <summary>
    /// GemstoneModel sends this as isusegold; it stays 0 until the confirm dialog sets it to 1
    /// before resending.
    /// </summary>
    public int bSureCompose;  // 是否首次发送合成请求
    /// <summary>
    /// Filled from the compose reply's needgold when the result is 3, then compared with the
    /// player's money before resending.
    /// </summary>
    public int needGold;
}

public class GemListObj
{
    public bool bChooseNum;
    public int ListType;  // 列表的类型 1、合成  2、转换    镶嵌 则是3、4、5、6
    public BagObject equip;  // 需要镶嵌的装备(也包括修改的宝石，但那是GemstoneBesetWindow的直接数据)
    /// <summary>
    /// FixWaiteData skips entries of 0 or below and looks each positive entry up as a gem id to
    /// fill ignoreAppend.
    /// </summary>
    public List<int> allHoles = new List<int>(); // 装备上打开孔的所有ID
    public int curShowLevel = -1;    
    public int holeIndex;  //需要镶嵌的孔ID
    /// <summary>
    /// GemstoneModel sends this value as the request flag: 0 sends curGemstone's type id, and any
    /// other value sends holdGemTypeID.
    /// </summary>
    public int BesetType; // 0 镶嵌  1 卸下该宝石 2 卸下该装备上所有 3 卸下该装备该位置宝石 4 镶嵌时顶掉
    public int holdGemTypeID;
    /// <summary>
    /// Rebuilt by FixWaiteData with append property indexes taken from the gems already socketed.
    /// </summary>
    public List<int> ignoreAppend = new List<int>();  
    public int chooseNum;

    // 是不是只是玩家点击取消按钮，而不想继续操作了 
    public bool bCancle = true;
    public TypeObj_Gemstone curGemstone;  // 合成或者转换
 
}

// 打开宝石孔
public class OpenHoldObj
{ 
    public long GMID; 
    public int maxHoleNum;  //装备宝石孔的  总数量  
    public int holdStartIndex;  // 孔的开始位置
    public int holdEndIndex;  //孔的最后位置
    public int bSureOpen;  // 是不是确认打开
    public int needItemType;
    public int needItemCount;
    public int BagItemCount; // 背包中需要的消耗品数量
    public int needGold;  //当玩家钱不够时，需要玩家支付钱的金额
    public int bUseGold; // 买钱包中该物品的数量不够时，是否已经同意用钱购买了余缺的部分
 
    /// <summary>
    /// Reads HoleID[0], so the reply must carry at least one socket id; maxHoleNum, holdStartIndex,
    /// bSureOpen and bUseGold are left unchanged.
    /// </summary>
    public void SetInfo(PBMessage.GM_HoleReturn holeBack)
    {
        this.GMID = holeBack.GMID;
        this.holdEndIndex = holeBack.HoleID[0];
        this.needItemType = holeBack.holertype;
        this.needItemCount = holeBack.needObject;
        this.needGold = holeBack.needGold;
    }
}

/* TypeObj_Gemstone
 * 统一的宝石物品类，包含所需的宝石对象信息
 * gemstoneObj 为数据结构体 GemstoneObj
 * appendObj 为 GemstoneAppend
 * composeObjList 为数据结构体 GemstoneComposeObj 的列表： 如 4级宝石， 15%，70% 为等级为5的列表
 */
public class TypeObj_Gemstone
{
    public BagObject item;  // 如果是字面意义上的“物品”则有
    public GemstoneObj gemstoneObj;  // 宝石基本信息
    public GemstoneAppend appendObj; // 附加属性信息
    /// <summary>
    /// Set from GetGemStoneComposeObjListByID for the gem's rank, so element 0 is always an empty
    /// placeholder.
    /// </summary>
    public List<GemstoneComposeObj> composeObjList;  // 可消耗
    public Type_Object typeObj;
    public bool bGemstoneAble = true;
}

public class GemstoneObj
{    
    public int m_id;                        //宝石ID
    public int m_gemRank;                       //宝石等级
    public int m_colorType;                     //颜色类型
    public int m_gemColor;                      //宝石颜色
    public string m_gemIcon;                      //宝石图标
    public int m_composedGemID;                //初级合成ID
};

public class GemstoneAppend
{
    public int m_id;                            // ID  
    public int m_objectid;                       //宝石ID
    public int m_propertytype;               //1 自身属性  //  2 装备属性
    public int m_propertyindex;              //1 血 2 物防 3 功防....21
    public int m_propertyvalue;               //属性值
    public int m_valuetype;                     //值类型：1：百分比值 2：固定值
}

public class GemstoneComposeObj
{
    public int m_id;                            // 无用
    public int m_composeid;                     //材料合成宝石ID
    public int m_gemrank;                       //宝石等级
    public int m_gemnumber;                     //合成宝石需求数量
    public int m_gempro;                        //合成成功率
	public int m_costsilver;					//合成需要的玉
	public int m_costgold;						//合成需要的粉钻
};

public class GemstoneSet{

    private static GemstoneSet m_Instance;
    /// <summary>
    /// Created on first call and then reused; GemstoneSet holds no other state, and every lookup
    /// queries game.db again.
    /// </summary>
    public static GemstoneSet getInstance()
    {
        if (m_Instance == null)
        {
            m_Instance = new GemstoneSet();
        }
        return m_Instance;
    }

    // 3步取出
    public TypeObj_Gemstone GetGemstone(uint id)
    {
        // Returns null when either the base row or the append row is missing; a missing
        // Type_Object or composition list leaves that field null instead.
        TypeObj_Gemstone typeGem = new TypeObj_Gemstone();
        GemstoneObj baseGemObj = GetGemStoneObjByID(id);
        if(baseGemObj == null)
        {
            return null;
        }
        typeGem.gemstoneObj = baseGemObj;   
        Type_Object typeObj = Local_Type_Object.getInstance().GetObj(id);
        if(typeObj != null )
        {
            typeGem.typeObj = typeObj;
        }
        GemstoneAppend appendObj = GetGemStoneAppendObjByID(id);
        if(appendObj == null )
        {
            return null;
        }
		typeGem.appendObj = appendObj;

        // The composition list is chosen by the gem's rank, not its id, so all gems of one rank
        // share the same rows.
        List<GemstoneComposeObj> composeList = GetGemStoneComposeObjListByID((uint)baseGemObj.m_gemRank);
        if (composeList != null)
        {
            typeGem.composeObjList = composeList;
        }
        return typeGem;
    }

    public GemstoneObj GetGemStoneObjByID(uint id)
    {
        //打开Sqlite数据库
        LocalConifg configer = LocalConifg.getInstance();
        // Each lookup opens game.db itself; if opening fails it logs and returns null.
        if (!configer.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return null;
        }

        //设置查询语句；读取表type_gem的数据
        localItem queryItem;
        string select = "select * from type_gem where id = " + id.ToString();

        if (configer.getLocalItem(select, out queryItem))
        {
            // Only the first matching row is read; no row returns null.
            if (queryItem.read())
            {
                GemstoneObj obj = new GemstoneObj();
                obj.m_id = queryItem.getByColumnName("id", 0);
                obj.m_gemRank = queryItem.getByColumnName("gemrank", 0);
                obj.m_colorType = queryItem.getByColumnName("colortype", 0);
                obj.m_gemColor = queryItem.getByColumnName("gemcolor", 0);
                obj.m_gemIcon = queryItem.getByColumnName("gemicon", string.Empty);
                obj.m_composedGemID = queryItem.getByColumnName("composedgemid", 0);
                //关闭查询
                queryItem.close();
                return obj;
            }
        }
        return null;

    }

    public GemstoneAppend GetGemStoneAppendObjByID(uint id)
    {
        //打开Sqlite数据库
        LocalConifg configer = LocalConifg.getInstance();
        if(!configer.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return null;
        }

        localItem queryItem;
        // Matches the gem id against the objectid column, not the append row's own id.
        string select = "select * from type_gemappend where objectid = " + id.ToString();

        if(configer.getLocalItem(select, out queryItem))
        {
            if(queryItem.read())
            {
                GemstoneAppend obj = new GemstoneAppend();
                obj.m_id = queryItem.getByColumnName("id", 0);
                obj.m_objectid = queryItem.getByColumnName("objectid", 0);
                obj.m_propertytype = queryItem.getByColumnName("propertytype", 0);
                obj.m_propertyindex = queryItem.getByColumnName("propertyindex", 0);
                obj.m_propertyvalue = queryItem.getByColumnName("propertyvalue", 0);
                obj.m_valuetype = queryItem.getByColumnName("valuetype", 0);
                queryItem.close();
                return obj;
            }
        }
        return null;
    }

    public static readonly int commonOpenHoleItem = 1306530036;
    public static readonly int fineOpenHoleItem = 1306530039;
    public List<GemstoneComposeObj> GetGemStoneComposeObjListByID(uint composeid)
    {
        // The list starts with a blank GemstoneComposeObj, so real rows begin at index 1; e.g. two
        // matching rows give Count 3. Despite the parameter name, the filter is on gemrank.
        List<GemstoneComposeObj> outList = new List<GemstoneComposeObj>();

        //打开Sqlite数据库
        LocalConifg configer = LocalConifg.getInstance();
        if (!configer.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return null;
        }

        localItem queryItem;
        string select = "select * from type_gemcompose where gemrank = " + composeid.ToString();
        configer.getLocalItem(select, out queryItem);

        // 加一个空的
        outList.Add(new GemstoneComposeObj());

        while(queryItem.read())
        {
            GemstoneComposeObj obj = new GemstoneComposeObj();
            obj.m_id = queryItem.getByColumnName("id", 0);
            obj.m_composeid = queryItem.getByColumnName("composeid", 0);
            obj.m_gemrank = queryItem.getByColumnName("gemrank", 0);
            obj.m_gemnumber = queryItem.getByColumnName("gemnumber", 0);
            obj.m_gempro = queryItem.getByColumnName("gempro", 0);
            obj.m_costsilver = queryItem.getByColumnName("costsilver", 0);
            obj.m_costgold = queryItem.getByColumnName("costgold", 0);
            outList.Add(obj);
        }
        queryItem.close();
        return outList;
    }

    // 得到和某个已穿宝石同等级，且ID不同的宝石 的拥有的附加属性类型索引
    public List<TypeObj_Gemstone> GetSameRankGemstones(TypeObj_Gemstone tarGem)
    {
        // Lists every same-rank gem except the target's own id, each with its append row and
        // Type_Object, either of which may be null. A null target or gemstoneObj gives an empty
        // list; a failed database open gives null.
        List<TypeObj_Gemstone> thisRankList = new List<TypeObj_Gemstone>();
        if (tarGem != null && tarGem.gemstoneObj != null)
        {
            //打开Sqlite数据库
            LocalConifg configer = LocalConifg.getInstance();
            if (!configer.open("game.db"))
            {
                Helper.LogError("open local game.db failed");
                return null;
            }

            localItem queryItem;
            string select = "select * from type_gem where gemrank = " + tarGem.gemstoneObj.m_gemRank.ToString();

            configer.getLocalItem(select, out queryItem);
            while (queryItem.read())
            {
                GemstoneObj obj = new GemstoneObj();
                obj.m_id = queryItem.getByColumnName("id", 0);
                obj.m_gemRank = queryItem.getByColumnName("gemrank", 0);
                obj.m_colorType = queryItem.getByColumnName("colortype", 0);
                obj.m_gemColor = queryItem.getByColumnName("gemcolor", 0);
                obj.m_gemIcon = queryItem.getByColumnName("gemicon", string.Empty);
                obj.m_composedGemID = queryItem.getByColumnName("composedgemid", 0);

                if (obj.m_id != tarGem.gemstoneObj.m_id)
                {
                    TypeObj_Gemstone newTypeGem = new TypeObj_Gemstone();
                    newTypeGem.gemstoneObj = obj;
                    newTypeGem.appendObj = GetGemStoneAppendObjByID((uint)obj.m_id);
                    newTypeGem.typeObj = Local_Type_Object.getInstance().GetObj((uint)obj.m_id);

                    thisRankList.Add(newTypeGem);
                }
            }
            queryItem.close();
        }
        return thisRankList;
    }


    // 判断需要文本颜色
    public static string GetSuccessColor(int num)
    {
        // Checks thresholds from the top down: 100 and above, 80, 60 and 40 each return their own
        // color. So 75 fails the 100 and 80 checks and returns "ba00ff", while 39 or any negative
        // value returns "FF0000".
        if (num >= 100)
        {
            return "00ee00";
        }
        else if (num >= 80)
        {
            return "00fffc";
        }
        else if (num >= 60)
        {
            return "ba00ff";
        }
        else if (num >= 40)
        {
            return "ff9600";
        }
        else
        {
            return "FF0000";
        }
    }
}
