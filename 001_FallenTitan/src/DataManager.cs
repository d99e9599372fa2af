/*
 * Stores the activity and reward data the client receives from the server and hands it to callers
 * through the single ActiveManager instance. Protobuf charge messages are turned into RewardInfo
 * entries with RewardObj items under three charge keys. Gift and online-countdown activities are
 * first registered as keys with empty bags, and those bags are filled in later. The manager also
 * keeps per-activity claim counts, a list of daily online rewards and a set of festival dates.
 * ClearCache empties the server-fed caches, while claim counts and daily rewards are cleared by
 * their own methods.
 */
using System;
using System.Collections.Generic;


/*-------------------------------------------------
 * 作 用:活动专用数据类
 --------------------------------------------------*/

public class GiftBag
{
    public int activityID;        //活动
    public int count;      //每人能领的数量

    /// <summary>
    /// Rewards of this activity. The constructor makes it an empty list, so GetGiftNum returns 0
    /// rather than failing unless the field is later set to null.
    /// </summary>
    public List<GiftBagInfo> activityReward;
    public string activityTime;     //活动时间
    public string activityDescribe; //活动描述

    /// <summary>
    /// NeedStartTimer reads this: only a value above zero starts a countdown, so 0 and negative
    /// values mean no timer.
    /// </summary>
    public int downTime;    //倒计时：总共还剩多少秒

    public GiftBag()
    {
        activityReward = new List<GiftBagInfo>();
    }

    /// <summary>
    /// 在线奖励活动，活动礼包的个数
    /// </summary>
    public int GetGiftNum()
    {
        if(activityReward == null)
        {
            return 0;
        }
        return activityReward.Count;//每种可领奖励的个数
    }

    public bool NeedStartTimer()
    {
        if(downTime > 0)
        {
            return true;
        }
        return false;
    }
}

/// <summary>
/// Reward entry inside a gift bag. It inherits rewardObjList from Active, and unlike RewardInfo its
/// constructor leaves that list null.
/// </summary>
public class GiftBagInfo : Active
{
    public long giftBagId;  //礼包的ID（后台统一）
	public string bagName;      //每个奖励名字
    public int level;       //等级达到这个奖励
    public long num;        //剩余数量
    public int getRewardTime;   //剩余领取时间

    public GiftBagInfo()
    {

    }

    /// <summary>
    /// 返回该物品在礼包奖励中的位置
    /// </summary>
    public int GetObjectAtGiftPos(int objectId)
    {
        // Counts up from -1 while scanning and stops on the first item whose TypeId matches. With
        // items 101, 202, 303 and objectId 202, pos goes 0, 1, then breaks and returns 1. An empty
        // list returns -1.
        int pos = -1;
        foreach (RewardObj obj in rewardObjList)
        {
            pos++;
            if (objectId == obj.TypeId)
            {
                break;
            }
        }
        return pos;
    }
}


/// <summary>
/// Singleton cache of activity data. Callers reach it only through GetInstance because the
/// constructor is private.
/// </summary>
public class ActiveManager
{
    private int totalChargerMoney; //玩家充值的钱数

    private int onlineTime;  //第几次领取活动的倒计时
    private Dictionary<int, GiftBagInfo> onlineDic; //倒计时内的各种奖励物品
	private List<int> onlineIdList;   //各种礼包的ID

    private Dictionary<ActivityEnum, ChargeActive> chargeActiveDic;//充值活动
    private Dictionary<ActivityEnum, GiftBag> giftActiveDic;       //符合条件的所有礼包类活动（未领取）
    private Dictionary<ActivityEnum, GiftBag> onlineActiveDic;     //符合的倒计时活动

    private List<ActivityEnum> allActiveList;           //后台返回的所有活动（包括已领取）
    /// <summary>
    /// Claim count per activity, where 0 means not claimed. It is created lazily by
    /// UpdateHasReceiveActive, so every reader checks it for null first.
    /// </summary>
    private Dictionary<ActivityEnum, int> hasReceiveDic;    //是否已领取(默认0，已领取1,一次性的类型保存在此)

    private List<DateTime> festivalList;            //节日集
    /// <summary>
    /// Daily online rewards in the order the server sends them. The list stays null until the first
    /// AddOnlineReward call.
    /// </summary>
    private List<RewardObj> onlineRewardList;       //周一到周日的奖励

    private static ActiveManager instance;

    /// <summary>
    /// hasReceiveDic and onlineRewardList are not created here. They are built on first write, and
    /// all their readers accept null.
    /// </summary>
    private ActiveManager()
    {
        onlineDic = new Dictionary<int, GiftBagInfo>();
        onlineIdList = new List<int>();
		chargeActiveDic = new Dictionary<ActivityEnum, ChargeActive>();
        giftActiveDic = new Dictionary<ActivityEnum, GiftBag>();
        onlineActiveDic = new Dictionary<ActivityEnum, GiftBag>();

        festivalList = new List<DateTime>();

        if (allActiveList == null)
        {
            allActiveList = new List<ActivityEnum>();
        }
    }

    public int TotalChargeMoney
    {
        get { return totalChargerMoney; }
    }

    public int OnlineTime
    {
        get { return onlineTime; }
        set { onlineTime = value; }
    }

    public Dictionary<int, GiftBagInfo> OnlineDic
    {
        get { return onlineDic; }
    }

	public List<int> OnlineIdList
	{
		get{return onlineIdList;}
	}

	public List<ActivityEnum> AllActiveList
    {
        get { return allActiveList; }
    }

    public List<DateTime> FestivalList
    {
        get { return festivalList; }
    }

    public List<RewardObj> OnlineRewardList
    {
        get { return onlineRewardList; }
    }

    /// <summary>
    /// Only claim counts are reset here. ClearCache leaves this dictionary alone, so both calls are
    /// needed for a full reset.
    /// </summary>
    public void ClearAllReceiveActive()
    {
        if (hasReceiveDic != null)
        {
            hasReceiveDic.Clear();
        }
    }

    #region 清除所有内存
    /// <summary>
    /// Resets the charge, gift and online caches, the charge total, festivals and the server
    /// activity list. Claim counts, onlineRewardList and onlineTime survive; use
    /// ClearAllReceiveActive and ClearOnLineData for those.
    /// </summary>
    public void ClearCache()
    {
        ClearChargeCache();
        ClearGiftCache();
        ClearOnlineCache();

        totalChargerMoney = 0;

        festivalList.Clear();

        if (allActiveList != null)
        {
            allActiveList.Clear();
        }

    }

	public void ClearChargeCache()
	{
		chargeActiveDic.Clear();
	}

    public void ClearGiftCache()
    {
        giftActiveDic.Clear();
    }

    /// <summary>
    /// 请求完后台数据再清除一次在线领取的内存数据（onlineList，onlineDic）
    /// </summary>
    public void ClearOnlineCache()
    {
        onlineDic.Clear();
		onlineIdList.Clear();
        onlineActiveDic.Clear();
    }

    //清缓存数据，不清除一次性请求
    public void ClearOnLineData()
    {
        // The list object is kept and only emptied, so AddOnlineReward keeps appending to the same
        // instance.
        if (OnlineRewardList != null)
        {
            OnlineRewardList.Clear();
        }
        onlineTime = 0;
    }

    #endregion

    /// <summary>
    /// The instance is created on the first call, and every later call returns that same object
    /// with its cached data.
    /// </summary>
    public static ActiveManager GetInstance()
    {
        if (instance == null)
        {
            instance = new ActiveManager();
        }
        return instance;
    }

	#region HandlerSocket（见ActiveListPanel的jsonReader部分）

    //后台数据查找符合领取要求的活动
    public bool FindActive(ActivityEnum request)
    {
		// True only if AddActive has recorded this activity since the last ClearCache.
		if (!allActiveList.Contains(request))
        {
            return false;
        }
        return true;
    }

	public void AddActive(ActivityEnum request)
    {
		// The Contains check keeps each activity in the list at most once, however often the
		// server repeats it.
		if (!allActiveList.Contains(request))
			
		{
			allActiveList.Add(request);
		}
    }
 
    #endregion

	#region 临时数据

    //查找是否已经领取，没有则返回false
    public bool FindHasReceiveActive(ActivityEnum request)
    {
        // A missing or empty dictionary counts as not claimed.
        if (hasReceiveDic == null || hasReceiveDic.Count == 0)
        {
            return false;
        }

        if (!hasReceiveDic.ContainsKey(request))
        {
            return false;
        }

        // Only a count above zero means claimed. UpdateHasReceiveActive clamps negative counts to
        // 0, so a stored entry is never below zero.
        if (hasReceiveDic[request] <= 0)
        {
            return false;
        }
        return true;
    }

    public int FindHasReceiveActiveNum(ActivityEnum request)
    {
        if (hasReceiveDic == null || hasReceiveDic.Count == 0)
        {
            return 0;
        }

        if (!hasReceiveDic.ContainsKey(request))
        {
            return 0;
        }
        return hasReceiveDic[request];
    }

    public void AddHasReceiveActive(ActivityEnum request, int num)
    {
        // Adds to the stored count; a missing entry counts as 0. With 2 stored and num 3, 5 is
        // written.
        num += FindHasReceiveActiveNum(request);
        UpdateHasReceiveActive(request, num);
    }

    public void ReduceHasReceiveActive(ActivityEnum request, int num)
    {
        // Subtracts from the stored count. With 1 stored and num 3 the result is -2, and
        // UpdateHasReceiveActive stores 0.
        num = FindHasReceiveActiveNum(request) - num;
		UpdateHasReceiveActive(request, num);
    }

    //领取活动之后自动记录到字典
    public void UpdateHasReceiveActive(ActivityEnum request, int num)
    {
        if (hasReceiveDic == null)
        {
            hasReceiveDic = new Dictionary<ActivityEnum, int>();
        }

        // Clamps negatives so counts never drop below zero.
        if (num < 0)
            num = 0;

        if (!hasReceiveDic.ContainsKey(request))
        {
            hasReceiveDic.Add(request, num);
        }
        else
        {
            hasReceiveDic[request] = num;
        }

        // The online-time activity is capped at 1 after the write, so adding 3 to it stores 1 and
        // it acts as a claimed flag.
        if (request == ActivityEnum.ONLINETIME_REQUEST && num > 1)
        {
            hasReceiveDic[request] = 1;
        }
    }

    public void DeleteHasReceiveActive(ActivityEnum request)
    {
        // Removing from a dictionary that was never created is a no-op.
        if (hasReceiveDic == null) return;

        if (hasReceiveDic.ContainsKey(request))
        {
            hasReceiveDic.Remove(request);
        }
    }
    #endregion

	#region 获取充值活动

	public ChargeActive GetChargeActive(ActivityEnum request)
	{
		// Returns null both when no charge data has been loaded and when the key is absent.
		if(chargeActiveDic==null ||chargeActiveDic.Count == 0)
		{
			return null;
		}
		
		if(chargeActiveDic.ContainsKey(request))
		{
			return chargeActiveDic[request];
		}
		return null;
	}

	public void AddChargeActive(PBMessage.GM_ChargeInfo pdata)
	{
		// Each server message replaces all charge data; clearing first also stops the three Add
		// calls below from hitting duplicate keys.
		chargeActiveDic.Clear();

		#region 首冲转化
		List<RewardInfo> fList = new List<RewardInfo>();
		// j counts only non-null entries. It becomes each RewardInfo's id and, in the single and
		// total sections, the index into the matching state array.
		int j = 0;
		foreach (PBMessage.GM_RewardInfo info in pdata.firstcharge)
		{
			if (info != null)
			{
				RewardInfo ri = new RewardInfo();
				ri.id = j;
				ri.rewardType = ActivityEnum.FIRSTCHARGE_REQUEST;
				// First charge has a single state value, and every first-charge tier copies it.
				ri.chargeState = pdata.firstchargedata;
				ri.chargeCount = info.chargecount;
				ri.giftBagId = info.giftbag_objid;

				j++;
				List<RewardObj> rList = new List<RewardObj>();
				foreach (PBMessage.GM_RewardObj PBrewardObj in info.objs)
				{
					if (PBrewardObj != null)
					{
						RewardObj rb = new RewardObj(PBrewardObj.objid, PBrewardObj.count);
						rList.Add(rb);
						// The same rList is assigned on each pass. If info.objs has no non-null
						// item, ri keeps the empty list made by the RewardInfo constructor.
						ri.rewardObjList = rList;
					}
				}
				fList.Add(ri);
			}
		}
		ChargeActive fReward = new ChargeActive();
		fReward.activityTime = pdata.firsttxt1;
		fReward.activityDescribe = pdata.firsttxt2;
		fReward.list = fList;
		chargeActiveDic.Add(ActivityEnum.FIRSTCHARGE_REQUEST, fReward);

		#endregion

		#region 单笔转化
		
		List<RewardInfo> onceList = new List<RewardInfo>();
		j = 0;
		foreach (PBMessage.GM_RewardInfo info in pdata.oncecharge)
		{
			if (info != null)
			{
				RewardInfo ri = new RewardInfo();
				ri.id = j;
				ri.rewardType = ActivityEnum.ONECHAGE_REQUEST;
				// Reads the state at position j, the id of this entry, so the state array lines up
				// with non-null single-charge entries.
				ri.chargeState = pdata.oncechargedata[j];
				ri.chargeCount = info.chargecount;
				ri.giftBagId = info.giftbag_objid;

				j++;
				List<RewardObj> rList = new List<RewardObj>();
				foreach (PBMessage.GM_RewardObj PBrewardObj in info.objs)
				{
					if (PBrewardObj != null)
					{
						RewardObj rb = new RewardObj(PBrewardObj.objid, PBrewardObj.count);
						rList.Add(rb);
						ri.rewardObjList = rList;
					}
				}
				onceList.Add(ri);
			}
		}
		ChargeActive onceReward = new ChargeActive();
		onceReward.activityTime = pdata.oncetxt1;
		onceReward.activityDescribe = pdata.oncetxt2;
		onceReward.list = onceList;
		chargeActiveDic.Add(ActivityEnum.ONECHAGE_REQUEST, onceReward);
		#endregion

		#region 总笔转化
		List<RewardInfo> totalList = new List<RewardInfo>();
		j = 0;
		foreach (PBMessage.GM_RewardInfo info in pdata.totalcharge)
		{
			if (info != null)
			{
				RewardInfo ri = new RewardInfo();
				ri.id = j;
				ri.rewardType = ActivityEnum.SUMCHARGE_REQUEST;
				// The total-charge state is looked up by j in the same way as the single-charge
				// one.
				ri.chargeState = pdata.totalchargedata[j];
				ri.chargeCount = info.chargecount;
				ri.giftBagId = info.giftbag_objid;

				j++;
				List<RewardObj> rList = new List<RewardObj>();
				foreach (PBMessage.GM_RewardObj PBrewardObj in info.objs)
				{
					if (PBrewardObj != null)
					{
						RewardObj rb = new RewardObj(PBrewardObj.objid, PBrewardObj.count);
						rList.Add(rb);
						ri.rewardObjList = rList;
					}
				}
				totalList.Add(ri);
			}
		}
		ChargeActive totalReward = new ChargeActive();
		totalReward.activityTime = pdata.totaltxt1;
		totalReward.activityDescribe = pdata.totaltxt2;
		totalReward.list = totalList;
		chargeActiveDic.Add(ActivityEnum.SUMCHARGE_REQUEST, totalReward);
		#endregion
	}

	#endregion

	#region 获取礼包
	public GiftBag GetGiftActive(ActivityEnum request)
    {
        if (giftActiveDic == null || giftActiveDic.Count == 0)
        {
            return null;
        }

        if (giftActiveDic.ContainsKey(request))
        {
            return giftActiveDic[request];
        }
        return null;
    }

    public void AddGiftActive(List<PBMessage.GM_OtherActivity> list)
    {
        // Registers only the keys sent by the server and maps each to null. The bags arrive later
        // through UpdateGiftActive.
        giftActiveDic.Clear();
        foreach(PBMessage.GM_OtherActivity activity in list)
        {
            ActivityEnum key = (ActivityEnum)(activity.activityid);
            if (!giftActiveDic.ContainsKey(key))
            {
                // A null value marks a registered activity with no bag data yet, so GetGiftActive
                // returns null for it as it does for an unknown key.
                giftActiveDic.Add(key, null);
            }
        }
    }

    //每次领取后自动更新已领取信息
    public void UpdateGiftActive(GiftBag bag)
    {
        // Writes a bag under the key cast from bag.activityID. It replaces an existing entry or
        // adds one, even for a key the server list did not register.
        if (bag == null) 
            return;

        if (giftActiveDic == null)
        {
            giftActiveDic = new Dictionary<ActivityEnum, GiftBag>();
        }

        ActivityEnum key = (ActivityEnum)(bag.activityID);
        if (giftActiveDic.ContainsKey(key))
        {
            giftActiveDic[key] = bag;
        }
        else
        {
            giftActiveDic.Add(key, bag);
        }
    }
	#endregion

	#region 获取倒计时活动
	/// <summary>
	/// Returns null for no data, an unknown key, or a key registered by AddOnlineActive but not yet
	/// filled by UpdateOnlineActive.
	/// </summary>
	public GiftBag GetOnlineActive(ActivityEnum request)
    {
        if (onlineActiveDic == null || onlineActiveDic.Count == 0)
        {
            return null;
        }

        if (onlineActiveDic.ContainsKey(request))
        {
            return onlineActiveDic[request];
        }
        return null;
    }

    public void AddOnlineActive(List<PBMessage.GM_OtherActivity> list)
    {
        // Same scheme as AddGiftActive: clear, then register each activity id with a null bag.
        onlineActiveDic.Clear();
        foreach (PBMessage.GM_OtherActivity activity in list)
        {
            ActivityEnum key = (ActivityEnum)(activity.activityid);
            if (!onlineActiveDic.ContainsKey(key))
            {
                onlineActiveDic.Add(key, null);
            }
        }
    }

    //每次领取后自动更新已领取信息
    public void UpdateOnlineActive(GiftBag bag)
    {
        if (bag == null)
            return;

        if (onlineActiveDic == null)
        {
            onlineActiveDic = new Dictionary<ActivityEnum, GiftBag>();
        }

        ActivityEnum key = (ActivityEnum)(bag.activityID);
        if (onlineActiveDic.ContainsKey(key))
        {
            onlineActiveDic[key] = bag;
        }
        else
        {
            onlineActiveDic.Add(key, bag);
        }
    }

    #endregion

    //充值返回的接口，记录玩家当前充值的总数
    public void UpdateCharge(PBMessage.GM_ChargeInfo info)
    {
        // Overwrites the stored total with the server value rather than adding to it.
        totalChargerMoney = info.totalchargecount;
    }

    /// <summary>
    /// 每天的倒计时奖励
    /// </summary>
    public void AddOnlineReward(PBMessage.GM_RewardObject obj)
    {
        if (obj != null)
        {
            if (onlineRewardList == null)
            {
                onlineRewardList = new List<RewardObj>();
            }

            // Appends without checking for duplicates, so the list order is the order of calls.
            // The count is cast to int.
            RewardObj reward = new RewardObj(obj.objectid, (int)(obj.count));
            onlineRewardList.Add(reward);
        }
    }

    /// <summary>
    /// 根据typeId找
    /// </summary>
    public int FindIndexOnlineReward(int typeId)
    {
        // The result is 1-based, and 0 means no data or no match.
        if (onlineRewardList == null || onlineRewardList.Count == 0)
        {
            return 0;
        }

        for (int i = 0; i < onlineRewardList.Count; i++)
        {
            if (onlineRewardList[i] == null) continue;
            if (onlineRewardList[i].TypeId == typeId)
            {
                // Returns position plus one, so a match at index 0 gives 1. Subtract 1 before
                // passing it to FindOnlineRewardCountByIndex, which takes a 0-based index.
                return i + 1;
            }
        }
        return 0;
    }
    
    /// <summary>
    /// 根据索引找
    /// </summary>
    public int FindOnlineRewardCountByIndex(int index)
    {
        if (onlineRewardList == null || onlineRewardList.Count == 0)
        {
            return -1;
        }

        // Valid range is 0 to Count-1. Empty list, out-of-range index and null entry all return
        // -1.
        if (index < 0 || index >= onlineRewardList.Count)
        {
            Helper.Log("array is out of range!");
            return -1;
        }

        RewardObj reward = onlineRewardList[index];
        if (reward == null)
        {
            return -1;
        }

        return reward.Count;//this reward's count 
    }

    /// <summary>
    /// 从GMevent返回时调用，添加一次月度节日
    /// </summary>
    public void AddFestival(int year, int month, List<int> dayList)
    {
        if (dayList == null || dayList.Count == 0)
        {
            return;
        }

        for (int i = 0; i < dayList.Count; i++)
        {
            // Dates are built at midnight. The DateTime constructor throws
            // ArgumentOutOfRangeException for an invalid day, for example day 30 in February.
            DateTime dt = new DateTime(year, month, dayList[i]);
            // Skips dates already stored, so repeated calls for the same month add nothing twice.
            if (!festivalList.Contains(dt))
            {
                festivalList.Add(dt);
            }
        }
    }

    public List<int> FindFestival(int year, int month)
    {
        // Returns null when no festivals are stored at all, but an empty list when festivals exist
        // only in other months.
        if (festivalList==null || festivalList.Count == 0)
        {
            return null;
        }

        List<int> dayList = new List<int>();
        foreach (DateTime dt in festivalList)
        {
            if (year == dt.Year && month == dt.Month)
            {
                dayList.Add(dt.Day);
            }
        }
        return dayList;
    }

    public bool FindFestival(DateTime dt)
    {
        if (festivalList.Count == 0)
        {
            return false;
        }

        // DateTime equality includes the time of day. Stored dates are at midnight, so passing
        // DateTime.Now instead of its Date part will not match.
        if (festivalList.Contains(dt))
        {
            return true;
        }

        return false;
    }
}


/*-------------------------------------------------
 * 活动数据基础类
 --------------------------------------------------*/
public class Active
{
    public List<RewardObj> rewardObjList;

    public int chargeState;

    public Active()
    {
    }

    /// <summary>
    /// Returns the number of reward items, or 0 when the list is null.
    /// </summary>
    public virtual int GetGoodsType()
    {
        int count = 0;

        if (rewardObjList != null)
        {
            count += rewardObjList.Count;
        }

        return count;
    }

}


public class ChargeActive
{
    public string activityTime;     //活动时间
    public string activityDescribe; //活动描述

    public List<RewardInfo> list;

    public ChargeActive()
    {

    }
}


public class OtherActive
{
    public string activityTime;     //活动时间
    public string activityDescribe; //活动描述

    public OtherActive()
    {

    }
}

/// <summary>
/// One tier of a charge activity. AddChargeActive sets id to its position among the non-null server
/// entries.
/// </summary>
public class RewardInfo : Active
{
    public int id;
	public ActivityEnum rewardType;

    public int chargeCount;   //玩家充值的钱数
    public int giftBagId;     //每笔礼包对应的奖励

    public RewardInfo()
    {
        // Starts with an empty list so tiers without reward items still have a non-null list.
        rewardObjList = new List<RewardObj>();
    }
}


public class RewardObj
{
    int typeId;
    int count;

    public RewardObj()
    {

    }

    public RewardObj(int typeId, int count)
    {
        this.typeId = typeId;
        this.count = count;
    }

    public int TypeId
    {
        set { typeId = value; }
        get { return typeId; }
    }

    /// <summary>
    /// Count is read-only after construction, while TypeId can still be changed through its setter.
    /// </summary>
    public int Count
    {
        get { return count; }
    }
}

public class LoginRewardInfo
{
    public List<uint> cardInfo; //月卡信息
    public List<uint> packageInfo;  //每日礼包标志
    public uint cardTime;
    public uint weekLoginCount;//周签到天数
    public LoginRewardInfo()
    {
        cardInfo = new List<uint>();
        packageInfo = new List<uint>();
    }
}

public class RequestGetReward
{
    public ActivityEnum type;
    public int whichOne;
    public uint remainCount;
    public int result;
    public long giftBagId;

    public RequestGetReward()
    {
        // A new request starts as GM_ZERO with a remaining count of 0 until the caller sets them.
        type = ActivityEnum.GM_ZERO;
        remainCount = 0;
    }
}
