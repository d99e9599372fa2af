/*
 * Keeps minimap markers in step with character events. A create event clones the hidden template
 * marker and places it at the character's world x and z times 4; a move event repositions it;
 * death or destroy removes it. Markers live in map_list, keyed by typeId for NPCs and by id for
 * everyone else, so NPCs of one type share a marker. Update asks the scene to refresh the map
 * every 0.1 seconds and rewrites NPC task icons every 2 seconds.
 */
using System;
using UnityEngine;
using FallenTitan;
using System.Collections.Generic;

public class SmallMap_Listen : MonoBehaviour
{
	/// <summary>
	/// 缩放倍数
	/// </summary>
	private const float m_scale = 4f;
	//地图上对象模板点
	private GameObject template;
	//地图中对象的别表
	private Dictionary<int, GameObject> map_list;
	
	/// <summary>
	/// Seconds elapsed since the last scene map refresh.
	/// </summary>
	private float updateMap;
	/// <summary>
	/// Seconds elapsed since the last task icon refresh.
	/// </summary>
	private float updateSmall;
	private GameObject smallMap_obj;
	
	//初始化地图的标点
	void Start () 
	{
		map_list = new Dictionary<int, GameObject>();
		template = transform.Find("map/Panel map/smallmap/AllPoint/red").gameObject;
		smallMap_obj = transform.Find("map/Panel map/smallmap").gameObject;
		// On failure this returns before any event is registered, so no markers are ever made.
		if(template == null || smallMap_obj == null)
		{
			Helper.LogError("SmallMap_Listen.cs  template is null ..!!");
			return ;
		}
		template.SetActive(false);
		
		ClientEvent.singleton().registerEvent(EventId.RoleCreate, EventCrateCharacter);
		ClientEvent.singleton().registerEvent(EventId.RoleDie, EventDestroyCharacter);
		
		ClientEvent.singleton().registerEvent(EventId.RoleDestroy, EventDestroyCharacter);
		ClientEvent.singleton().registerEvent(EventId.RoleMove, EventDelegate);
	}
	
	void OnDestroy()
	{
		ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, EventCrateCharacter);	
		ClientEvent.singleton().unregisterEvent(EventId.RoleDie, EventDestroyCharacter);		
		
		ClientEvent.singleton().unregisterEvent(EventId.RoleDestroy, EventDestroyCharacter);	
		ClientEvent.singleton().unregisterEvent(EventId.RoleMove, EventDelegate);				
		
	}

	void Update ()
	{
		updateMap += Time.deltaTime;
		if(updateMap >= 0.1f)
		{
			updateMap = 0;
			//角色对象位置
			if(FTCharacterManager.GetManager().GetScene() != null)
				FTCharacterManager.GetManager().GetScene().UpdateMap();//得到角色的坐标 
		}
		
		updateSmall += Time.deltaTime;
		if(updateSmall >= 2f)
		{
			updateSmall = 0;
			//task
			if(FTCharacterManager.GetManager().GetScene() != null)
			{
				// The scene's minimap angle is negated and becomes each marker's z rotation.
				var angle = - FTCharacterManager.GetManager().GetScene().smallMap_angle;
				UpdateTaskNPC(angle);
			}
		}
	}
	
	/// <summary>
	/// 更新任务标志
	/// </summary>
	/// <param name="angle"></param>
	public void UpdateTaskNPC(float angle)
	{
		// Skipped while a battle singleton exists or no task data is loaded. Task icons are first
		// reset to npc. Each task then relabels an npc marker keyed by its accept or commit NPC:
		// question when not accepted, task_not when accepted, task_end when accomplished. Only npc
		// sprites change, so the first matching task wins.
		if( null != BattleBase.singleton() ||
			TaskModel.m_task_data == null ||
		    TaskModel.m_task_data.m_all_task == null)
			return ;
		setAllNpc();
		List<PBMessage.GMTask> tasklist = TaskModel.m_task_data.m_all_task;
		for( int i = 0; i < tasklist.Count;i ++ )
		{
			PBMessage.GMTask taskinfo = tasklist[i];
			foreach(KeyValuePair<int, GameObject> map in map_list)
			{
				GameObject temp = map.Value;
				UISprite uis = temp.GetComponent<UISprite>();
				if(uis == null)
					continue;
				if(map.Key == (long)taskinfo.m_AcceptNPC && taskinfo.m_State == (uint)Task_State.No_Accept && uis.spriteName.Equals("npc"))
				{
					uis.spriteName = "question";
				}
				//1:TaskState.TaskState_NeedCommit
				else if(map.Key == (long)taskinfo.m_CommitNPC && taskinfo.m_State == (uint)Task_State.Has_Accepted && uis.spriteName.Equals("npc"))
				{
					uis.spriteName = "task_not";
				}
				else if(map.Key == (long)taskinfo.m_CommitNPC && taskinfo.m_State == (uint)Task_State.Accomplished && uis.spriteName.Equals("npc"))
				{
					uis.spriteName = "task_end";
				}
				
				// Every marker gets the rotation, not just the task NPCs.
				temp.transform.localEulerAngles = new Vector3(0,0,angle);
				uis.MakePixelPerfect();
			}
		}
	}
	
	/// <summary>
	/// 是否有待接取的任务
	/// </summary>
	/// <returns><c>true</c> if this instance is 副本任务中为接 the specified npcId; otherwise, <c>false</c>.</returns>
	/// <param name="npcId">Npc identifier.</param>
	private bool getNowTaskState_1(uint npcId)
	{
		// True when any task with this accept NPC is still not accepted.
		if(TaskModel.m_task_data == null || TaskModel.m_task_data.m_all_task == null)
			return false;
		List<PBMessage.GMTask> tasklist = TaskModel.m_task_data.m_all_task;
		for( int i = 0; i < tasklist.Count;i ++ )
		{
			PBMessage.GMTask taskinfo = tasklist[i];
			if(taskinfo.m_AcceptNPC == npcId && taskinfo.m_State == (uint)Task_State.No_Accept)
			{
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// 是否完成
	/// </summary>
	/// <returns><c>true</c> if this instance is 副本中任务已完成 the specified npcId; otherwise, <c>false</c>.</returns>
	/// <param name="npcId">Npc identifier.</param>
	private bool getNowTaskState_2(uint npcId)
	{
		// True when any task with this commit NPC is accomplished.
		if(TaskModel.m_task_data == null || TaskModel.m_task_data.m_all_task == null)
			return false;
		List<PBMessage.GMTask> tasklist = TaskModel.m_task_data.m_all_task;
		for( int i = 0; i < tasklist.Count;i ++ )
		{
			PBMessage.GMTask taskinfo = tasklist[i];
			if(taskinfo.m_CommitNPC == npcId && taskinfo.m_State == (uint)Task_State.Accomplished)
			{
				return true;
			}
		}
		return false;
	}
	
	private void setAllNpc()
	{
		// Puts the plain npc sprite back on markers that show any of the three task icons.
		foreach(KeyValuePair<int,GameObject> map in map_list)
		{
			GameObject temp = map.Value;
			UISprite uis = temp.GetComponent<UISprite>();
			if(uis.spriteName.Equals("question") ||uis.spriteName.Equals("task_not")||uis.spriteName.Equals("task_end"))
			{
				uis.spriteName = "npc";
			}
		}
	}
	
	/// <summary>
	/// 创建了角色
	/// </summary>
	/// <param name="eve">EventId</param>
	/// <param name="eveData">EventData</param>
	private void EventCrateCharacter(EventId eve, EventBase eveData)
	{
		// No marker is made for obstacles, machines, summons, the local player, types with no
		// sprite, typeIds 1700055 to 1700058, or id 0.
		if(EventId.RoleCreate != eve ||
			eveData.ch.type == CharacterType.CT_Obstacles ||
			eveData.ch.type == CharacterType.CT_Machine||
		   eveData.ch.type == CharacterType.CT_Summoning )   //召唤物
			return ;
		Character ch = eveData.ch;
		if(ch.id == FTPlayerLocal.roleInfo.m_RoleID)
			return ;
		string type = getPlayerPosition (ch);
		if(type == string.Empty)
			return ;
		if(ch.typeId >= 1700055 && ch.typeId <=1700058 || ch.id == 0)
			return ;
		GameObject red = Instantiate(template) as GameObject;  //实例化
		red.SetActive(true);
		red.transform.parent = template.transform.parent;
		red.transform.localScale = template.transform.localScale;
		red.transform.position = template.transform.position;
		int id = 0;
		// NPC markers use typeId as their key, which is the value UpdateTaskNPC compares with the
		// accept and commit NPC ids.
		if(ch.type == CharacterType.CT_Npc)
			id = ch.typeId;
		else
			id = ch.id;
		red.name =id.ToString() ;
		UISprite _UIS = red.GetComponent<UISprite>();
		if(_UIS == null)
			return ;
		_UIS.spriteName = type;
		_UIS.MakePixelPerfect();
		Vector3 pos = new Vector3(ch.pos.x, ch.pos.z, 0)*m_scale;
		red.transform.localPosition = pos;
		// A key that already has a marker, such as a second NPC of the same typeId, keeps its
		// existing marker.
		if(map_list.ContainsKey(id))
		{
			Destroy(red);
			return ;
		}
		map_list.Add(id,red);
	}
	
	/// <summary>
	/// 从地图移除角色
	/// </summary>
	/// <param name="eve"></param>
	/// <param name="eveData"></param>
	private void EventDestroyCharacter(EventId eve, EventBase eveData)
	{
		// Handles both death and destroy; a key that is not present is ignored, so the second of
		// the two events does nothing.
		if((eve != EventId.RoleDie) && (eve != EventId.RoleDestroy))
			return ;
		
		int index;
		//判断是否是NPC
		if(eveData.ch.type == CharacterType.CT_Npc)
			index = eveData.ch.typeId;
		else
			index = eveData.ch.id;
		//销毁小地图标点
		GameObject red = null;
		if(map_list.TryGetValue(index, out red))
		{
			Destroy(red);
			map_list.Remove(index);
		}
	}
	
	/// <summary>
	/// 角色移动
	/// </summary>
	/// <param name="eve"></param>
	/// <param name="eveData"></param>
	private void EventDelegate(EventId eve, EventBase eveData)
	{
		if(eve != EventId.RoleMove) //RoleMove
			return ;
		Vector3 pos = eveData.ch.pos;
		int index;
		//判断是否是npc
		if(eveData.ch.type == CharacterType.CT_Npc)
			index = eveData.ch.typeId;
		else
			index = eveData.ch.id;
		//对象位置移动
		GameObject red  = null;
		if(map_list.TryGetValue(index,out red))
		{
			// Only characters that already have a marker are moved.
			Vector3 model_pos = new Vector3(pos.x, pos.z, 0) *m_scale; 
			red.transform.localPosition = model_pos;
		}
	}
	
	/// <summary>
	/// 根据角色类别标志
	/// </summary>
	/// <returns>The player position.</returns>
	private string getPlayerPosition(Character ch)
	{
		// Maps a character to its marker sprite: boss for boss monsters, otherwise monster, npc or
		// player. Machines, obstacles and unlisted types get an empty name, which
		// EventCrateCharacter treats as no marker.
		CharacterType ctype = ch.type;
		string player_state = string.Empty;
		switch(ctype)
		{
		case CharacterType.CT_Machine:
			break; 
		case CharacterType.CT_Monster:
			player_state = "monster";
			if(ch.monsterType == MonsterType.MT_BOSS)
				player_state = "boss";
			break;
		case CharacterType.CT_Npc:
			player_state = "npc";
			break;
		case CharacterType.CT_Obstacles:
			break;
		case CharacterType.CT_Player:
			player_state = "player";
			break;
			
		}
		return player_state;
	}
}
