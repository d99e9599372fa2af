/*
 * Keeps a client-side cache of player records in one dictionary of dictionaries: the outer key is
 * the list type (friends, blacklist, nearby, recommended, search) and the inner key is the player
 * id. The Store methods turn incoming server messages into FriendData and fill a list. The
 * UpdateInfoAfter methods apply the result of a single add, delete or blacklist action, and the
 * state methods patch flags on records already cached. Readers such as GetFriendInfo,
 * GetPlayerDataByID and GetFriendCount query the same shared singleton. The store, add and delete
 * methods recreate a missing list before using it, while the blacklist move and the state updates
 * skip lists that are absent.
 */
using UnityEngine;
using PBMessage;
using System.Collections.Generic;
using ZalveFen;


//玩家数据结构
public class FriendData
{
	public int playerid;                 ///玩家id
	public int title;					 //title
	public string name;                  ///玩家名
	public int profession;               ///职业
	public int level;                    ///等级
	public int experience;				  ///经验
	public int pvplevel;                 ///pvp等级
	public int fight;                    ///战斗力
	/// <summary>
	/// Filled from the server's flag field and later changed in place by UpdateFriendOnlineState.
	/// </summary>
	public int online_flag;              ///在线/离线
	/// <summary>
	/// Filled from the fb field and changed in place by UpdateFriendDungeonState.
	/// </summary>
	public int dungeon_flag;             ///副本标志
}

//好友类
public class FriendManager
{
	//管理类单例
	private static FriendManager m_friendmanager_instance = null;

	//玩家数据列表
	private Dictionary<Friend_layer,Dictionary<int,FriendData>> m_allfriendinfo;

	private FriendManager()
	{
		// Four lists exist from the start; SearchPlayer is created only by StoreSearchPlayerData.
		m_allfriendinfo = new Dictionary<Friend_layer,Dictionary<int,FriendData>>();
		m_allfriendinfo.Add(Friend_layer.MyFriend, new Dictionary<int, FriendData>());
		m_allfriendinfo.Add(Friend_layer.Blacklist, new Dictionary<int, FriendData>());
		m_allfriendinfo.Add(Friend_layer.NearPlayer, new Dictionary<int, FriendData>());
		m_allfriendinfo.Add(Friend_layer.AddPlayerlist, new Dictionary<int, FriendData>());
	}

	public static FriendManager GetInstance()
	{
		// Created lazily on first use and then shared by every caller.
		if (m_friendmanager_instance == null)
		{
			m_friendmanager_instance = new FriendManager();
		}

		return m_friendmanager_instance;
	}

	//返回指定玩家的数据，用于其他系统
	public FriendData GetPlayerDataByID(int player_id)
	{
		// Returns the first record with this id across all lists, in dictionary enumeration order;
		// a player cached in several lists yields only one of those copies.
		foreach(KeyValuePair<Friend_layer,Dictionary<int,FriendData>> layer in m_allfriendinfo)
		{
			foreach(KeyValuePair<int, FriendData> keyvalue in layer.Value)
			{
				if (keyvalue.Value.playerid == player_id)
				{
					return keyvalue.Value;
				}
			}
		}
		return null;
	}

	//分类型保存不同信息
	public void StoreDataByLayer(PBMessage.GM_PlayerFriendPack recdata,Friend_layer layer)
	{
		if (!m_allfriendinfo.ContainsKey(layer))
		{
			Dictionary<int, FriendData> mydic = new Dictionary<int, FriendData>();
			m_allfriendinfo.Add(layer, mydic);
		} 
		

		// Merges into the existing list instead of clearing it, so players missing from this pack
		// stay cached.
		for (int i=0;i < recdata.friends.Count; i++)
		{
			FriendData mydata = new FriendData();
			mydata.playerid = recdata.friends[i].id;
			mydata.title = recdata.friends[i].title;
			mydata.name = recdata.friends[i].name;
			mydata.profession = recdata.friends[i].profession;
			mydata.level = recdata.friends[i].level;
			mydata.experience = recdata.friends[i].experience;
			mydata.pvplevel = recdata.friends[i].pvplevel;
			mydata.fight = recdata.friends[i].fight;
			mydata.online_flag = recdata.friends[i].flag;
			mydata.dungeon_flag = recdata.friends[i].fb;


			if (!m_allfriendinfo[layer].ContainsKey(mydata.playerid))
			{
				m_allfriendinfo[layer].Add(mydata.playerid, mydata);
			}
			else
			{
				// An existing entry is replaced by the newly built record, so any reference to the
				// previous FriendData no longer tracks this list.
				if (m_allfriendinfo[layer].Remove(mydata.playerid))
				{
					m_allfriendinfo[layer].Add(mydata.playerid, mydata);
				}
			}

			//在黑名单里的玩家从附近玩家区域清除
			if (layer == Friend_layer.NearPlayer)
			{
				// Only players in this pack are checked against the blacklist as it stands now;
				// nearby entries stored earlier are not re-filtered.
				if (m_allfriendinfo.ContainsKey(Friend_layer.Blacklist) && m_allfriendinfo[Friend_layer.Blacklist].ContainsKey(mydata.playerid))
				{
					m_allfriendinfo[Friend_layer.NearPlayer].Remove(mydata.playerid);
				}
			}
		}
	}
	
	//保存搜索回来的玩家数据
	public void StoreSearchPlayerData(PBMessage.GM_Friend pdata)
	{
		if (pdata == null)
		{
			return;
		}

		if (!m_allfriendinfo.ContainsKey(Friend_layer.SearchPlayer))
		{
			Dictionary<int, FriendData> mydic = new Dictionary<int, FriendData>();
			m_allfriendinfo.Add(Friend_layer.SearchPlayer, mydic);
		} 
		//每次搜索清除之前的数据
		m_allfriendinfo[Friend_layer.SearchPlayer].Clear();
		FriendData mydata = new FriendData();
		mydata.playerid = pdata.id;
		mydata.title = pdata.title;
		mydata.name = pdata.name;
		mydata.profession = pdata.profession;
		mydata.level = pdata.level;
		mydata.experience = pdata.experience;
		mydata.pvplevel = pdata.pvplevel;
		mydata.fight = pdata.fight;
		mydata.online_flag = pdata.flag;
		mydata.dungeon_flag = pdata.fb;

		m_allfriendinfo[Friend_layer.SearchPlayer].Add(mydata.playerid, mydata);
	}
	
	//保存推荐加好友列表
	public void StoreAddPlayerData(PBMessage.GM_PlayerDataList pdatalist, Friend_layer layer)
	{
		if (!m_allfriendinfo.ContainsKey(layer))
		{
			Dictionary<int, FriendData> mydic = new Dictionary<int, FriendData>();
			m_allfriendinfo.Add(layer, mydic);
		} 
		// Unlike StoreDataByLayer, this replaces the whole list.
		m_allfriendinfo[layer].Clear();

		for (int i=0;i < pdatalist.datalist.Count; i++)
		{
			FriendData mydata = new FriendData();
			mydata.playerid = pdatalist.datalist[i].playerid;
			// The recommendation message supplies only id, name, profession and level; the other
			// fields are zeroed.
			mydata.title = 0;
			mydata.name = pdatalist.datalist[i].name;
			mydata.profession = pdatalist.datalist[i].profession;
			mydata.level = pdatalist.datalist[i].level;
			mydata.experience = 0;
			mydata.pvplevel = 0;
			mydata.fight = 0;
			mydata.online_flag = 0;
			mydata.dungeon_flag = 0;
			
			// If an id repeats, the first entry from the message is kept.
			if (!m_allfriendinfo[layer].ContainsKey(mydata.playerid))
			{
				m_allfriendinfo[layer].Add(mydata.playerid, mydata);
			}
		}

		// Every call opens the add-friend window, even when the received list is empty.
		FriendManager.GetInstance().OpenAddFriendUI();
	}

	//根据类型获取玩家数据
	public Dictionary<int,FriendData> GetFriendInfo(int friendflag)
	{
		// The int is cast straight to Friend_layer, so callers pass the enum value as an int.
		Friend_layer type = (Friend_layer)friendflag;
		if (m_allfriendinfo.ContainsKey(type))
		{
			// An empty list is reported as null, the same as a missing one, so callers need only a
			// null check.
			if (m_allfriendinfo[type].Count != 0)
			{
				return m_allfriendinfo[type];
			}
			else
			{
				return null;
			}
		}

		return null;
	}

	public int GetFriendCount()
	{
		Friend_layer friendflag = Friend_layer.MyFriend;
		if (m_allfriendinfo.ContainsKey(friendflag))
		{
			// Counts only MyFriend entries, and gives 0 after ClearAllFriendLayerInfo.
			int count = m_allfriendinfo[friendflag].Count;
			return count;
		}
		
		return 0;
	}

	//添加好友会返回该玩家的信息
	public void UpdateInfoAfterAddFriend(PBMessage.GM_Friend pdata)
	{

		FriendData mydata = new FriendData();
		mydata.playerid = pdata.id;
		mydata.title = pdata.title;
		mydata.name = pdata.name;
		mydata.profession = pdata.profession;
		mydata.level = pdata.level;
		mydata.experience = pdata.experience;
		mydata.pvplevel = pdata.pvplevel;
		mydata.fight = pdata.fight;
		mydata.online_flag = pdata.flag;
		mydata.dungeon_flag =pdata.fb;

		if (!m_allfriendinfo.ContainsKey(Friend_layer.MyFriend))
		{
			m_allfriendinfo.Add(Friend_layer.MyFriend, new Dictionary<int, FriendData>());  
		} 

		// Adding a friend who is already listed overwrites the old record instead of throwing.
		if (m_allfriendinfo[Friend_layer.MyFriend].ContainsKey(pdata.id))
		{
			m_allfriendinfo[Friend_layer.MyFriend][pdata.id] = mydata;
		}
		else
		{
			m_allfriendinfo[Friend_layer.MyFriend].Add(mydata.playerid, mydata);
		}
	}

	//添加黑名单后，改变对应的玩家信息从对应的类型中进入黑名单类型
	public void UpdateInfoAfterAddBlacklist(int player_id)
	{
		FriendData fdata;
		// Both lists must exist; after ClearAllFriendLayerInfo nothing moves until they are
		// recreated.
		if (m_allfriendinfo.ContainsKey(Friend_layer.MyFriend) && m_allfriendinfo.ContainsKey(Friend_layer.Blacklist))
		{
			if (m_allfriendinfo[Friend_layer.MyFriend].TryGetValue(player_id, out fdata))
			{
				if (m_allfriendinfo[Friend_layer.Blacklist].ContainsKey(player_id))
				{
					m_allfriendinfo[Friend_layer.Blacklist][player_id] = fdata;
				}
				else
				{
					m_allfriendinfo[Friend_layer.Blacklist].Add(player_id, fdata);
				}
				
				//转移了以后把在我的好友列表中删掉
				m_allfriendinfo[Friend_layer.MyFriend].Remove(player_id);
			}
		}

		// The nearby list is also checked, so a player in both lists is removed from both, and the
		// blacklist keeps the nearby copy because it is written second.
		if (m_allfriendinfo.ContainsKey(Friend_layer.NearPlayer) && m_allfriendinfo.ContainsKey(Friend_layer.Blacklist))
		{
			if (m_allfriendinfo[Friend_layer.NearPlayer].TryGetValue(player_id, out fdata))
			{
				if (m_allfriendinfo[Friend_layer.Blacklist].ContainsKey(player_id))
				{
					m_allfriendinfo[Friend_layer.Blacklist][player_id] = fdata;
				}
				else
				{
					m_allfriendinfo[Friend_layer.Blacklist].Add(player_id, fdata);
				}

				//转移了以后把在附近玩家列表中删掉
				m_allfriendinfo[Friend_layer.NearPlayer].Remove(player_id);
			}
		}
	}

	//删除好友后
	public void UpdateInfoAfterDeleteFriend(int player_id)
	{
		// Recreates the list if it is missing so the lookup below cannot fail; removing an unknown
		// id does nothing.
		if (!m_allfriendinfo.ContainsKey(Friend_layer.MyFriend))
		{
			m_allfriendinfo.Add(Friend_layer.MyFriend, new Dictionary<int, FriendData>());  
		} 

		if (m_allfriendinfo[Friend_layer.MyFriend].ContainsKey(player_id))
		{
			
			m_allfriendinfo[Friend_layer.MyFriend].Remove(player_id);
		}	
	}

	//删除黑名单后
	public void UpdateInfoAfterDeleteBlacklist(int player_id)
	{
		if (!m_allfriendinfo.ContainsKey(Friend_layer.Blacklist))
		{
			m_allfriendinfo.Add(Friend_layer.Blacklist, new Dictionary<int, FriendData>());  
		} 

		if (m_allfriendinfo[Friend_layer.Blacklist].ContainsKey(player_id))
		{
			m_allfriendinfo[Friend_layer.Blacklist].Remove(player_id);
		}
	}

	//玩家上线/下线
	public void UpdateFriendOnlineState(PBMessage.GM_FriendLoginState pdata)
	{
		// Only the first matching record is updated; copies of the same player in other lists keep
		// their previous flag.
		foreach(KeyValuePair<Friend_layer,Dictionary<int,FriendData>> layer in m_allfriendinfo)
		{
			foreach(KeyValuePair<int, FriendData> keyvalue in layer.Value)
			{
				if (keyvalue.Value.playerid == pdata.friendid)
				{
					keyvalue.Value.online_flag = pdata.online;
					return;
				}
			}
		}
	}
	
	//玩家进入副本的状态
	public void UpdateFriendDungeonState(PBMessage.GM_FriendFBState pdata)
	{
		// Uses the same first-match rule as UpdateFriendOnlineState.
		foreach(KeyValuePair<Friend_layer,Dictionary<int,FriendData>> layer in m_allfriendinfo)
		{
			foreach(KeyValuePair<int, FriendData> keyvalue in layer.Value)
			{
				if (keyvalue.Value.playerid == pdata.friendid)
				{
					keyvalue.Value.dungeon_flag = pdata.infb;
					return;
				}
			}
		}
	}

	public bool JudgeIsMyFriendByPlayerId(int player_id)
	{
		if (m_allfriendinfo.ContainsKey(Friend_layer.MyFriend))
		{
			// Linear scan over the keys; the result equals a key lookup in MyFriend.
			foreach (KeyValuePair<int, FriendData> keyvalue in m_allfriendinfo[Friend_layer.MyFriend])
			{
				if (keyvalue.Key == player_id)
				{
					return true;
				}
			}
			return false;
		}
		return false;
	}

	//显示添加好友界面
	public void OpenAddFriendUI()
	{
		GTScene curScene = GTSceneManager.GetManager().GetCurrentScene();
	
		// Opens the prefab at this path in the current scene on the GrandsonWindow layer, wrapped
		// as an FTRuggednessWindow.
		GTWindowManager.OpenWindow(curScene, "ui/scene_friend/add_friend", GTWindow.WindowLayer.GrandsonWindow, typeof(FTRuggednessWindow));
	}

	//清空所有保存的好友信息(返回登录界面时调用）
	public void ClearAllFriendLayerInfo()
	{
		if (m_allfriendinfo != null)
		{
			// Removes the lists themselves, not just their entries, so the four preset lists are
			// also gone until a writer recreates them.
			m_allfriendinfo.Clear();
		}
	}
}
