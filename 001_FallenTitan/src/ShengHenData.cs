/*
 * Plain serializable containers for the blessing feature's server replies and item data.
 * ShengHenModel copies protobuf replies into them and passes them to the views through updateView.
 * BlessInfo also carries the bag object chosen in the UI, and CBlessData entries are cached by
 * gmid and handed out as copies through Clone.
 */
using FallenTitan;
using ZalveFen;
using System;
using System.Collections.Generic;
using UnityEngine;
using ProtoBuf;


[Serializable]
//神魂，服务器信息
public class CAngelData
{
    public int blessangel;
    public int blessdebris;
    public int result;
    public int pos;
    public int freebless;
    public List<int> blesslist;
    public List<CBlessData> costblesslist;
}

//作用神魂概率之后返回的数据
[Serializable]
public class CAngelBlessReturn
{
    public int result;//神魂的结果
    public int angel;//当前的炼化值
    public int blesstype;//得到的神魂
    public int last_angel;//上次炼化
    public int freebless;
}

//用神魂晶体兑换神魂之后服务器返回的数据。
[Serializable]
public class CAngelVipReturn
{
    public int result;//兑换的结果
    public int angel;//当前的炼化值
}

//神魂对应的数据
[Serializable]
public class CBlessData
{
    /// <summary>
    /// Key of the model's m_all_bless cache and of the lock, unlock and eat replies.
    /// </summary>
    public long gmid;
    public int level;
    public int exp;
    public int color;
    public int islock;
    public int pos;
    public int typeid;
    /// <summary>
    /// MemberwiseClone copies every field, and all fields are value types, so the copy shares
    /// nothing with the original.
    /// </summary>
    public object Clone()
    {
        return this.MemberwiseClone();
    }
}

[Serializable]
public class CBlessEatResoult
{
    public CBlessData food_bless;//作为素材吃掉其他神魂
    public CBlessData eat_bless;//作为材料吃神魂
}

//神魂强化之后返回的数据
[Serializable]
public class CBlessEatReturn
{
    public int result;
    public CBlessData bless_data;
}

//神魂兑换返回的数据
[Serializable]
public class CDebrisWxchItem
{
    public int blesstype;
    public int debrisnum;
}

//兑换神魂的数据
[Serializable]
public class CDebrisExchlist
{
    public int count;
    public List<CDebrisWxchItem> items;
}

//兑换神魂返回的数据
[Serializable]
public class CExchangeBlessReturn
{
    public int result;
    public int blesstype;
    public int debrisnum;
}

//服务器发出来的
public class BlessInfo
{
    public int color;//神魂的颜色
    public int propertyindex;//加成的类型
    /// <summary>
    /// The server code, 0 on success. The model reuses one instance for lock and unlock replies and
    /// overwrites result and bless_data each time.
    /// </summary>
    public int result;//加成
    public CBlessData bless_data;
    public BagObject bag_obj;       //打开神魂详细信息背包中的数据
}
