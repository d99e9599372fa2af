/*
 * Tracks every character in the current scene by a type-and-id key, creates them from server entry
 * packets or scene prefab events, and applies network updates to them. Message handlers registered
 * through RegisterLogicMessageHandler either apply a packet at once or park it in a per-key
 * buffer. Update then drains those buffers each frame in a fixed order, and any entry whose
 * character is not loaded yet stays buffered for a later frame. The scene reference set by
 * OnSceneMainLoadComplete and the ground bounds set by LoadPlayerLocal decide which buffered
 * packets belong here and how server coordinates map to world positions. A single lazily created
 * instance shared through GetManager holds all of this state.
 */
using ZalveFen;
using Object = UnityEngine.Object;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PBMessage;

namespace FallenTitan
{
	public class FTCharacterManager
	{
        /// <summary>
        /// Callback used by foreachCharacter: it is called once per non-null character, with the
        /// caller's userData passed back unchanged.
        /// </summary>
        public delegate void CharacterDelegate(Character ch, object userData);
		/// <summary>
		/// Callback for addCharacter, called only after the new character has been stored in the
		/// character map.
		/// </summary>
		public delegate void AddRoleEndDelegate(Character ch);

		/// <summary>
		/// Lazily created shared instance returned by GetManager.
		/// </summary>
		private static FTCharacterManager mManager;
		/// <summary>
		/// Set from the switch-card notification in a dungeon; each new notification replaces the
		/// previous one.
		/// </summary>
		private plateinfo plate;
		/// <summary>
		/// Live characters of the scene keyed by type and id. Getters, per-frame handlers and
		/// counters all read this map.
		/// </summary>
		private Dictionary<CharacterKey, Character> m_Charaters;
		/// <summary>
		/// Characters queued by destoryCharacter. Update removes them from the map and destroys
		/// them at the start of the next frame.
		/// </summary>
		private List<Character> m_CharacterTrack;
		private Dictionary<CharacterKey, GM_SetAttack> m_TargetPackBuff;
		/// <summary>
		/// Latest action per character that could not be applied because its scene or character was
		/// not loaded; a newer action for the same key replaces the older one.
		/// </summary>
		private Dictionary<CharacterKey, GM_NetRoleAction> m_ActionPackBuff;
		/// <summary>
		/// Entry packets for characters that arrived before their scene was ready. LoadPlayerLocal,
		/// handleNetPackBuff and loadAllAppendPack load them and then remove them.
		/// </summary>
		public Dictionary<CharacterKey, GM_RoleEntryInfo> m_NewRolePackBuff;
		private Dictionary<CharacterKey, GM_NotifyDie> m_DiePackBuff;
		private Dictionary<CharacterKey, GM_LeaveBattle> m_LeavePackBuff;
		/// <summary>
		/// Damage packets in arrival order. Unlike the keyed buffers, several packets for one
		/// character are all kept.
		/// </summary>
		private List<GM_Damage> m_DamagePackBuff;
		/// <summary>
		/// Team model looked up on each city dungeon request and told the chosen chapter, level and
		/// scene.
		/// </summary>
		private BaseModel teaminfomodel;
		/// <summary>
		/// Keys whose creation coroutine is still running. addCharacter checks it so that two
		/// overlapping requests for one key cannot create the character twice.
		/// </summary>
		private Dictionary<CharacterKey, Character> m_LoadingKey = new Dictionary<CharacterKey, Character>(new CharacterKeyComparer());
		public FTCharacterManager()
		{
            // Every keyed dictionary uses CharacterKeyComparer, so lookups depend on that
            // comparer's notion of equal keys.
            m_Charaters = new Dictionary<CharacterKey, Character>(new CharacterKeyComparer());
            m_TargetPackBuff = new Dictionary<CharacterKey, GM_SetAttack>(new CharacterKeyComparer());
            m_ActionPackBuff = new Dictionary<CharacterKey, GM_NetRoleAction>(new CharacterKeyComparer());
            m_NewRolePackBuff = new Dictionary<CharacterKey, GM_RoleEntryInfo>(new CharacterKeyComparer());
            m_DiePackBuff = new Dictionary<CharacterKey, GM_NotifyDie>(new CharacterKeyComparer());
            m_DamagePackBuff = new List<GM_Damage>();
            m_LeavePackBuff = new Dictionary<CharacterKey, GM_LeaveBattle>(new CharacterKeyComparer());
            m_CharacterTrack = new List<Character>();

            // These registrations happen once per instance; GetManager makes sure only one
            // instance is normally built.
            UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_COLOSSEUM, gotoTempPvp);
            ClientEvent.singleton().registerEvent(EventId.CE_CREATE_NPC, onPrefabNpcCreate);
            ClientEvent.singleton().registerEvent(EventId.CE_CREATE_Organ, onPrefabObstacleCreate);
		}

        /// <summary>
        /// Messages handled by OnRecvMessage once RegisterLogicMessageHandler has run.
        /// </summary>
        private static GameMessage[] COMMANDS = new GameMessage[]
        {
            GameMessage.GM_LOGIN_SCENE_RETURN,
            GameMessage.GM_NOTIFY_ROLE_LEAVESIGHT,
        };

        /// <summary>
        /// Dungeon and battle messages, all handled by OnRecvMessageDungeon.
        /// </summary>
        private static GameMessage[] COMMANDS_DUNGEON = new GameMessage[]
        {
            GameMessage.GM_FBSERVERINFO_RETURN,
            GameMessage.GM_LOGINFB_RETURN,
            GameMessage.GM_REQUEST_PVEBATTLE_RETURN,
            GameMessage.GM_BROADCAST_BATTLESCENE_LEAVE,
            GameMessage.GM_ATTACK_RETURN,
            GameMessage.GM_NOTIFY_DIE,
            GameMessage.GM_MONSTER_SELTARGET,
            GameMessage.GM_GOLDDROP_MSG,
            GameMessage.GM_OBJ_DROP_MSG,
            GameMessage.GM_GOLDPICKUP,
            GameMessage.GM_OBJ_PICKUP,
            GameMessage.GM_FB_NOTIFYSTARTSWITCHCARD,
            GameMessage.GM_NOTIFY_RESULT,
            GameMessage.GM_NOTIFY_EXTEND_RESULT,
        };

        /// <summary>
        /// Attribute changes per character. A later packet for the same key appends its items to
        /// the stored list instead of replacing it.
        /// </summary>
        private Dictionary<CharacterKey, List<GM_FightDataChangeItem>> m_AttriCHangePackBuff = new Dictionary<CharacterKey, List<GM_FightDataChangeItem>>(new CharacterKeyComparer());
        /// <summary>
        /// Pending buff additions per character. A removal for the same key cancels this list (see
        /// recieveRemoveBuffPack).
        /// </summary>
        private Dictionary<CharacterKey, List<GM_Buff>> m_AddBuffPackBuff = new Dictionary<CharacterKey, List<GM_Buff>>(new CharacterKeyComparer());
        private Dictionary<CharacterKey, List<GM_Buff>> m_RemoveBuffPackBuff = new Dictionary<CharacterKey, List<GM_Buff>>(new CharacterKeyComparer());
        /// <summary>
        /// HP/MP changes coalesced by change type, role id and character type, so only the newest
        /// value of each kind is applied.
        /// </summary>
        private List<GM_NotifyHPMPChange> m_HpMpChangePackBuff = new List<GM_NotifyHPMPChange>();
        /// <summary>
        /// Appearance, name, title and guild changes keep only the newest packet per character
        /// until that character is a loaded player.
        /// </summary>
        private Dictionary<CharacterKey, GM_RoleShowChange> m_RoleShowChangeBuff = new Dictionary<CharacterKey, GM_RoleShowChange>(new CharacterKeyComparer());
        private Dictionary<CharacterKey, GM_RoleNameChange> m_RoleNameChangeBuff = new Dictionary<CharacterKey, GM_RoleNameChange>(new CharacterKeyComparer());
        private Dictionary<CharacterKey, GM_RoleTitleChange> m_RoleTitleChangeBuff = new Dictionary<CharacterKey, GM_RoleTitleChange>(new CharacterKeyComparer());
        private Dictionary<CharacterKey, GM_RoleGangChange> m_RoleGangChangeBuff = new Dictionary<CharacterKey, GM_RoleGangChange>(new CharacterKeyComparer());
		/// <summary>
		/// Queues a buff addition. A role id of 0 means the local player, so the key is rebuilt
		/// from the local role id and type. If removals are already pending for that key, the whole
		/// removal list for it is dropped and this addition is not queued. Example: a remove then
		/// an add for the same key within one frame leave neither buffer holding that key.
		/// </summary>
		private void recieveAddBuffPack(PBMessage.GM_Buff pack)
		{
			CharacterKey key = new CharacterKey((int)pack.roleID, (int)pack.roleType);
			if (pack.roleID == 0)
			{
				key = new CharacterKey(FTPlayerLocal.roleInfo.m_RoleID, (int)FTPlayerLocal.Instance().type);
			}
			if (m_RemoveBuffPackBuff.ContainsKey(key))
			{
				m_RemoveBuffPackBuff.Remove(key);
			}
			else
			{
				List<PBMessage.GM_Buff> data = null;
				if (m_AddBuffPackBuff.TryGetValue(key, out data))
				{
					data.Add(pack);
				}
				else
				{
					data = new List<PBMessage.GM_Buff>();
					data.Add(pack);
					m_AddBuffPackBuff.Add(key, data);
				}
			}
		}
		/// <summary>
		/// Mirror of recieveAddBuffPack: a pending addition list for the same key is dropped and
		/// this removal is not queued; otherwise the removal joins that key's list.
		/// </summary>
		private void recieveRemoveBuffPack(PBMessage.GM_Buff pack)
		{
			CharacterKey key = new CharacterKey((int)pack.roleID, (int)pack.roleType);
			if (pack.roleID == 0)
			{
				key = new CharacterKey(FTPlayerLocal.roleInfo.m_RoleID, (int)FTPlayerLocal.Instance().type);
			}
			if (m_AddBuffPackBuff.ContainsKey(key))
			{
				m_AddBuffPackBuff.Remove(key);
			}
			else
			{
				List<PBMessage.GM_Buff> data = null;
				if (m_RemoveBuffPackBuff.TryGetValue(key, out data))
				{
					data.Add(pack);
				}
				else
				{
					data = new List<PBMessage.GM_Buff>();
					data.Add(pack);
					m_RemoveBuffPackBuff.Add(key, data);
				}
			}
		}
		/// <summary>
		/// Applies queued buff additions, then removals, to loaded characters. Each pass walks a
		/// copy so entries can be removed from the real dictionary during the loop. Keys whose
		/// character is not loaded are kept and tried again next frame.
		/// </summary>
		private void handleBuffPackBuff()
		{
			if (m_AddBuffPackBuff.Count > 0)
			{
				Dictionary<CharacterKey, List<PBMessage.GM_Buff>> copy = new Dictionary<CharacterKey, List<PBMessage.GM_Buff>>(m_AddBuffPackBuff);
				foreach (var item in copy)
				{
					Character ch = getCharacter(item.Key);
					if (ch == null)
						continue;
					foreach (GM_Buff buff in item.Value)
						ch.addBuff(buff);
					m_AddBuffPackBuff.Remove(item.Key);
				}
			}
			if (m_RemoveBuffPackBuff.Count > 0)
			{
				Dictionary<CharacterKey, List<PBMessage.GM_Buff>> copy = new Dictionary<CharacterKey, List<PBMessage.GM_Buff>>(m_RemoveBuffPackBuff);
				foreach (var item in copy)
				{
					Character ch = getCharacter(item.Key);
					if (ch == null)
						continue;
					foreach (GM_Buff buff in item.Value)
						ch.removeBuff(buff);
					m_RemoveBuffPackBuff.Remove(item.Key);
				}
			}
		}
		/// <summary>
		/// Creates the manager on first call. The constructor registers UI and event callbacks, so
		/// they start working then.
		/// </summary>
		public static FTCharacterManager GetManager()
		{
			if (mManager == null)
			{
				mManager = new FTCharacterManager();
			}
			return mManager;
		}
		#region 动态实例场景移动点
		/// <summary>
		/// Ground marker shown where the player tapped; LoadPlayerLocal finds it under the scene as
		/// "scene/move target".
		/// </summary>
		private GameObject mMoveTarget;
		public GameObject MoveTarget
		{
			get { return mMoveTarget; }
		}

		#region 事件设置
        /// <summary>
        /// Prefab NPC creation runs as a coroutine on the scene manager because this class is not a
        /// MonoBehaviour.
        /// </summary>
        private void onPrefabNpcCreate(EventId eveId, EventBase data)
        {
            PrefabNpcCreate npcCreateData = data as PrefabNpcCreate;
            FTSceneManager.GetManager().StartCoroutine(createNpc(npcCreateData));
        }
        private void onPrefabObstacleCreate(EventId eveId, EventBase data)
        {
            PrefabOrganCreate npcCreateData = data as PrefabOrganCreate;
            FTSceneManager.GetManager().StartCoroutine(createObstacle(npcCreateData));
        }

        /// <summary>
        /// Builds an obstacle through a holder that the creation coroutine fills, then registers it
        /// under its own key. A key that is already present is not overwritten.
        /// </summary>
        IEnumerator createObstacle(PrefabOrganCreate data)
        {
            Character.Holder holder = new Character.Holder();
            Transform parent = characterHolder();

            yield return FTSceneManager.GetManager().StartCoroutine(
                Obstacles.createObstacle(holder, parent, data));

            if (!m_Charaters.ContainsKey(holder.ch.key))
            {
                m_Charaters.Add(holder.ch.key, holder.ch);
            }
        }

		#endregion
		#region create NPC

		/// <summary>
		/// Shared parent transforms, built on first use under the scene manager's transform.
		/// </summary>
		private static Transform s_NpcGroupHolder = null;
		private static Transform s_CharacterHolder = null;
		public Bounds groundBounds
		{
			get { return mGroundBounds; }
		}
		/// <summary>
		/// Lazily builds the NPC parent at the scene manager's local origin and attaches the quest
		/// state component once, when the holder is created.
		/// </summary>
		public Transform npcGroup()
		{
			if (s_NpcGroupHolder == null)
			{
				s_NpcGroupHolder = new GameObject("NpcHolder").transform;
				s_NpcGroupHolder.parent = FTSceneManager.GetManager().transform;
				s_NpcGroupHolder.transform.localPosition = Vector3.zero;
				s_NpcGroupHolder.transform.localRotation = Quaternion.identity;
				
				s_NpcGroupHolder.gameObject.AddComponent<FTServicerQuestState>();
			}

			return s_NpcGroupHolder;
		}
		/// <summary>
		/// Lazily builds the parent for network characters and obstacles at the scene manager's
		/// local origin.
		/// </summary>
		Transform characterHolder()
		{
			if (s_CharacterHolder == null)
			{
				s_CharacterHolder = new GameObject("characterHolder").transform;
				s_CharacterHolder.parent = FTSceneManager.GetManager().transform;
				s_CharacterHolder.transform.localPosition = Vector3.zero;
				s_CharacterHolder.transform.localRotation = Quaternion.identity;
			}
			
			return s_CharacterHolder;
		}

		/// <summary>
		/// Returns a new list on each call holding every character whose type is CT_Npc; the list
		/// is empty if there are none.
		/// </summary>
		public List<Npc> getNpcs()
		{
			List<Npc> result = new List<Npc>();
			foreach (Character c in m_Charaters.Values)
			{
				if (c.type == CharacterType.CT_Npc)
					result.Add(c as Npc);
			}
			return result;
		}

		/// <summary>
		/// Same pattern as createObstacle: wait for the prefab NPC to be built, then register it
		/// unless its key already exists.
		/// </summary>
		IEnumerator createNpc(PrefabNpcCreate data)
		{
            Character.Holder holder = new Character.Holder();
            Transform parent = npcGroup();

            yield return FTSceneManager.GetManager().StartCoroutine(
                Npc.createNpc(holder, parent, data.Obj, data.NPCID, data.Audio));
           

			if (!m_Charaters.ContainsKey(holder.ch.key))
			{
				m_Charaters.Add(holder.ch.key, holder.ch);
			}
		}
		#endregion
		#region 匹配按钮
		/// <summary>
		/// Sends a join request with a fixed fb id of 10000; the reply is handled by the dungeon
		/// message handlers.
		/// </summary>
		public void gotoTempPvp()
		{
			GM_RequestPVP pack = new GM_RequestPVP();
			pack.fbID = 10000;
			FTClientManager.GetManager().SendProtoBuf<GM_RequestPVP>(GameMessage.GM_REQUEST_JOIN_QUNPI, pack);
		}
		#endregion
		#endregion
		#region create npc and local player
		
		/// <summary>
		/// Registers an already created character. Returns false without replacing anything if its
		/// key is already used.
		/// </summary>
		public bool addLocalCharacter(Character ch)
		{
			CharacterKey key = ch.key;
			if (m_Charaters.ContainsKey(key))
			{
				return false;
			}
			m_Charaters.Add(key, ch);
			return true;
		}
		/// <summary>
		/// Overload without a callback that waits for the full version to finish.
		/// </summary>
		public IEnumerator addCharacter(GM_RoleEntryInfo data)
		{
			yield return FTSceneManager.GetManager().StartCoroutine(addCharacter(data, null));
		}
		/// <summary>
		/// Creates a character from a server entry. A zero id is replaced by the packet object's
		/// hash code, so such entries get a key that differs between packet objects. The call ends
		/// early if the key is already live or already loading. The key is marked as loading while
		/// the model is built.
		/// </summary>
		public IEnumerator addCharacter(GM_RoleEntryInfo data, AddRoleEndDelegate callBack)
		{
			if (data.id == 0)
				data.id = data.GetHashCode();
			CharacterKey key = new CharacterKey(data.id, data.type);
			if (getCharacter(key) != null)
				yield break;
			if (m_LoadingKey.ContainsKey(key))
				yield break;

			Character.Holder holder = new Character.Holder();
			Transform parent = characterHolder();

			m_LoadingKey.Add(key, null);

			FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();
			if (mainScene == null)
				yield break;

			// The scene may change while this waits, so the scene captured before the wait is
			// compared afterwards.
			yield return FTSceneManager.GetManager().StartCoroutine(Character.createCharater(holder, data, parent));

			m_LoadingKey.Remove(key);
			

			if (holder.ch != null && !m_Charaters.ContainsKey(key))
			{
				// A character finished after a scene switch belongs to the old scene, so it is
				// destroyed instead of being registered.
				if (mainScene == null || FTSceneManager.GetManager().getMainScene() != mainScene)
				{
					holder.ch.destory();
					Object.Destroy(holder.ch.gameObject);
					yield break;
				}
				m_Charaters.Add(key, holder.ch);

				// The callback runs only if its target is non-null and the target's ToString is
				// not the text "null".
				if (callBack != null && callBack.Target!=null&& callBack.Target.ToString() != "null")
				{
					callBack(holder.ch);

				}
					

			}
		}
		#endregion
		#region get character
		/// <summary>
		/// Lookup by full key; returns null when the key is absent.
		/// </summary>
		public Character getCharacter(CharacterKey key)
		{
			Character result;
			if (!m_Charaters.TryGetValue(key, out result))
				return null;
			return result;
		}
		/// <summary>
		/// Linear search by type id that returns the first match in dictionary order, or null.
		/// Which of several matching characters is returned is not defined.
		/// </summary>
		public Character getCharacter(int type_id) 
		{
			if (null == m_Charaters)
				return null;

			foreach (Character character in m_Charaters.Values) 
			{
				if (null == character)
					continue;

				if (character.typeId == type_id)
					return character;
            }
            return null;
		
		}
        /// <summary>
        /// Counts characters on the local player's side when is_self is true and on other sides
        /// when false. The local player itself counts toward its own side if it is in the map.
        /// </summary>
        public int  getPlayerNum(bool is_self)
        {
            int count = 0;
            foreach (Character character in m_Charaters.Values)
            {
                if (null == character)
                    continue;
                if (character.standPoint==FTPlayerLocal.Instance().standPoint&&is_self)
                {
                    count++;
                }
                else if (character.standPoint != FTPlayerLocal.Instance().standPoint && !is_self)
                {
                    count++;
                }
            }
            return count;
        }
		#endregion
		#region destory character
		
		/// <summary>
		/// Only queues the character for removal; Update removes and destroys it next frame.
		/// Returns false if the character is not in the map.
		/// </summary>
		public bool destoryCharacter(Character ch)
		{
			foreach (KeyValuePair<CharacterKey, Character> data in m_Charaters)
			{
				if (data.Value == ch)
				{
					m_CharacterTrack.Add(ch);
					return true;
				}
			}
			return false;
		}
		#endregion
		#region login
		/// <summary>
		/// Fills the local player from the login info, then initialises experience data and model
		/// managers. The battle id is set from the same info.
		/// </summary>
		public void OnPlayerLocalLogin(GM_CheckRoleInfo info)
		{
			FTPlayerLocal.Instance().parseRoleBaseInfo(info);
            LocalExpInfo.getinstance().Init();
			FTPlayerLocal.Instance().battleId = info.id;
			Helper.Log("player login " + info.name);
            ModelManager.GetModelManager().OnPlayerLogin();
		}
		/// <summary>
		/// Applies the local player's dungeon action right away if its scene is loaded; otherwise
		/// keeps the newest one per key in the action buffer.
		/// </summary>
		public void OnPlayerLocalDungeonLogin(GM_NetRoleAction info)
		{
			if (null != mScene && info.sceneID == mScene.id)
			{
				handleActionNetPack(info);
			}
			else
			{
				CharacterKey key = new CharacterKey(info.id, info.type);
				if (m_ActionPackBuff.ContainsKey(key))
				{
					m_ActionPackBuff[key] = info;
				}
				else
				{
					m_ActionPackBuff.Add(key, info);
				}
			}
		}
		
		FTSceneMain mScene = null;
		/// <summary>
		/// Stores the loaded scene and clears the flag, so handleNetPackBuff processes entries
		/// buffered for this scene once.
		/// </summary>
		public void OnSceneMainLoadComplete(FTSceneMain scene)
		{
			mScene = scene;
			FTSceneManager.GetManager().StartCoroutine(FTPlayerLocal.Instance().ContinueFind());
			m_HasHandleAppendPack = false;
		}
		Bounds mGroundBounds;
		/// <summary>
		/// Needs to run after the scene is loaded. It caches the room's ground bounds, which the
		/// coordinate conversions depend on, and finds the move marker. It then loads the local
		/// player and buffered type-0 entries for this scene.
		/// </summary>
		public IEnumerator LoadPlayerLocal(FTSceneMain scene)
		{
			FTGameScene gameScene = scene.GetComponentInChildren<FTGameScene>();
			
			mGroundBounds = gameScene.currentRoom.GetBounds();
			mMoveTarget = scene.transform.Find("scene/move target").gameObject;
			if (!BattleBase.localBattle())
			{
				// In a networked battle the local player comes from the server entry buffered
				// under its key; if none has arrived, no local character is created here.
				GM_RoleEntryInfo localRolePack = null;
				if (m_NewRolePackBuff.TryGetValue(FTPlayerLocal.Instance().key, out localRolePack))
				{
					m_NewRolePackBuff.Remove(FTPlayerLocal.Instance().key);
					yield return FTSceneManager.GetManager().StartCoroutine(addCharacter(localRolePack));
				}
			}
			else
			{
				// In a local battle the entry is built by hand from the start point and the scene
				// manager's selected role, pet, weapon and fashion.
				FTStartPoint startPoint = gameScene.GetComponentInChildren<FTStartPoint>();
				Vector2 pos = PosWorldToServer(startPoint.transform.position);
				GM_RoleEntryInfo entry = new GM_RoleEntryInfo();
				int typeId = RoleConfigData.stringToTypeid(FTSceneManager.GetManager().roleName);
				entry.posX = pos.x;
				entry.posy = pos.y;
				entry.id = FTPlayerLocal.Instance().id;
				entry.type = 0;
				entry.typeId = RoleConfigData.stringToTypeid(FTSceneManager.GetManager().roleName);
				entry.standPoint = 0;
				entry.petTypeID = FTSceneManager.GetManager().petId;
				entry.equipId = FTSceneManager.GetManager().weaponId;
				entry.equiplevel = FTSceneManager.GetManager().stengthLv;
                // Fashion slots are always four: missing slots are filled with 0 and extra ones
                // are ignored. Example: two configured values a, b give a, b, 0, 0.
                for (int i = 0; i != 4; i++)
				{
					if (i < FTSceneManager.GetManager().fashionInfo.Length)
					{
						entry.fashionInfo.Add(FTSceneManager.GetManager().fashionInfo[i]);
					}
					else
					{
						entry.fashionInfo.Add(0);
					}
				}
				for (int i = 0; i != FTSceneManager.GetManager().skillData.Count; i++)
				{
					entry.skillData.Add(FTSceneManager.GetManager().skillData[i]);
				}
				GM_BattleRoleInfo details = null;
				// A role type of 0 gets player details from the profession and level; other types
				// get monster details by type id.
				if (RoleConfigData.getAssertRoleType(entry.typeId) == 0)
				{
					Character.getLocalPlayerDetails((int)FTSceneManager.GetManager().profession, FTSceneManager.GetManager().seeRoleLv, out details);
				}
				else
				{
					Character.getLocalMonsterDetails(entry.typeId, out details);
				}
				if (details != null)
				{
					entry.fullInfo.Add(details);
					entry.name = details.name;
				}
				yield return FTSceneManager.GetManager().StartCoroutine(GetManager().addCharacter(entry));
			}
			if (m_NewRolePackBuff.Count > 0 && BattleBase.singleton() != null)
			{
				List<CharacterKey> tmpRemove = new List<CharacterKey>();
				foreach (var data in new List<KeyValuePair<CharacterKey, GM_RoleEntryInfo>>(m_NewRolePackBuff))
				{
                    GM_RoleEntryInfo entryInfo = data.Value;
					// Only type-0 entries for the current scene are loaded here. Others stay in
					// m_NewRolePackBuff. Keys are collected and removed after the loop.
					if (mScene.id == entryInfo.sceneID && entryInfo.type == 0)
					{
						// The loop walks a copy, so changes to m_NewRolePackBuff while this yields
						// do not affect the enumeration above.
						yield return FTSceneManager.GetManager().StartCoroutine(addCharacter(entryInfo));

						tmpRemove.Add(data.Key);
					}
				}
				if (tmpRemove.Count > 0)
				{
					for (int i = 0; i != tmpRemove.Count; i++)
					{
						m_NewRolePackBuff.Remove(tmpRemove[i]);
					}
				}
			}
		}
		#endregion

		#region tools
		/// <summary>
		/// Counts living players other than the local one; returns 0 when the map is null or empty.
		/// </summary>
		public int getPlayerNum()
		{
			//遍历角色管理器中的characters
			int count = 0;
			if (null == m_Charaters || m_Charaters.Values.Count == 0)
			{
				return count;
			}
			foreach (Character character in m_Charaters.Values)
			{
				if (character != FTPlayerLocal.Instance()
					&& character.type == CharacterType.CT_Player
					&& !character.hasBodyState(BodyState.BS_Die))
				{
					count++;
				}
			}

			return count;

		}

        /// <summary>
        /// Returns the id-th living player that is not the local one, counting from 1 in dictionary
        /// order. Example: with three such players, id 2 returns the second found; id 0 or 4
        /// returns null.
        /// </summary>
        public Character getOnRandomplayer(int id)
        {
            int j = 0;
            foreach (Character character in m_Charaters.Values)
            {
                if (character == FTPlayerLocal.Instance())
                {
                    continue;
                }
                if (null == character || character.type != CharacterType.CT_Player || character.hasBodyState(BodyState.BS_Die))
                {
                    continue;
                }
                j++;
                if (id == j && character != null)
                    return character;
            }
            return null;
        }
		#endregion
		/// <summary>
		/// Clears the map before destroying anything, so lookups made during teardown find nothing.
		/// The local player is destroyed first and skipped in the loop so it is not destroyed
		/// twice. New-role entries stay buffered, so they can still be loaded once the next scene
		/// is ready.
		/// </summary>
		public void UnloadPlayers()
		{
			SceneObjPickEff.singleton().cleanup();
			if (m_CharacterTrack.Count > 0)
			{
				m_CharacterTrack.Clear();
			}
			Dictionary<CharacterKey, Character> copy = new Dictionary<CharacterKey, Character>(m_Charaters);
			m_Charaters.Clear();
			FTPlayerLocal.Instance().destory();
			foreach (var data in copy)
			{
				if (null != data.Value && data.Value != FTPlayerLocal.Instance())
				{
					data.Value.destory();
				}
			}
			m_ActionPackBuff.Clear();
			m_DiePackBuff.Clear();
			m_DamagePackBuff.Clear();
			m_LeavePackBuff.Clear();
			m_LoadingKey.Clear();
			m_AttriCHangePackBuff.Clear();
			m_RoleShowChangeBuff.Clear();
			m_RoleTitleChangeBuff.Clear();
			m_RoleNameChangeBuff.Clear();
			m_RoleGangChangeBuff.Clear();
		}
		#region update
		/// <summary>
		/// Scratch list of handled damage packets, emptied after each pass.
		/// </summary>
		List<GM_Damage> m_DamagePackTrack = new List<GM_Damage>();
		/// <summary>
		/// Applies each buffered damage packet to the character keyed by the packet's damagerId and
		/// damagerType. Packets for characters that are not loaded stay for a later frame. Handled
		/// packets are removed after the loop because the list cannot change while it is being
		/// enumerated.
		/// </summary>
		private void handleDamage()
		{
			foreach (GM_Damage item in m_DamagePackBuff)
			{
				CharacterKey ck = new CharacterKey(item.damagerId, item.damagerType);
				Character character = null;
				if (!m_Charaters.TryGetValue(ck, out character))
				{
					continue;
				}
				character.beAttack(item);
				m_DamagePackTrack.Add(item);
			}
			if (m_DamagePackBuff.Count > 0)
			{
				foreach (GM_Damage item in m_DamagePackTrack)
				{
					m_DamagePackBuff.Remove(item);
				}
				m_DamagePackTrack.Clear();
			}
		}
		List<CharacterKey> m_TargetPackTrack = new List<CharacterKey>();
		/// <summary>
		/// Applies buffered monster target choices; those whose monster is still missing stay
		/// buffered.
		/// </summary>
		private void handleTargetChange()
		{
			foreach (var item in m_TargetPackBuff)
			{
				if (!handleMonsterTargetPack(item.Value))
				{
					continue;
				}
				m_TargetPackTrack.Add(item.Key);
			}
			if (m_TargetPackTrack.Count > 0)
			{
				foreach (CharacterKey ck in m_TargetPackTrack)
				{
					m_TargetPackBuff.Remove(ck);
				}
				m_TargetPackTrack.Clear();
			}
		}
		List<CharacterKey> m_DiePackTrack = new List<CharacterKey>();
		/// <summary>
		/// Handles buffered deaths for loaded characters, disabling AI before the death animation.
		/// The battle is told about a local player death in addition to the role death. A character
		/// whose exact runtime type is Obstacles is reported as destroyed instead, so a subclass of
		/// Obstacles is reported as a role death.
		/// </summary>
		private void handleDie()
		{
			foreach (var item in m_DiePackBuff)
			{
				Character ch = getCharacter(item.Key);
				if (ch == null)
				{
					continue;
				}
				m_DiePackTrack.Add(item.Key);
				//先停止ai行为
				if (ch.ai != null)
				{
					ch.ai.setEnable(false);
				}
				ch.gotoDie(false);
				if (BattleBase.singleton() != null)
				{
					if (ch == FTPlayerLocal.Instance())
						BattleBase.singleton().onLocalPlayerDie();
					if (ch.GetType() == typeof(Obstacles))
						BattleBase.singleton().onObstacleDestory((Obstacles)ch);
					else
						BattleBase.singleton().onRoleDie(ch);
				}
			}
			if (m_DiePackTrack.Count > 0)
			{
				foreach (CharacterKey item in m_DiePackTrack)
				{
					m_DiePackBuff.Remove(item);
				}
				m_DiePackTrack.Clear();
			}
		}
		List<CharacterKey> m_LeavePackTrack = new List<CharacterKey>();
		/// <summary>
		/// Removes and destroys characters named in buffered leave packets; keys with no loaded
		/// character stay buffered.
		/// </summary>
		private void handleLeave()
		{
			foreach (var item in m_LeavePackBuff)
			{
				Character ch = getCharacter(item.Key);
				if (null == ch)
				{
					continue;
				}
				m_Charaters.Remove(ch.key);
				ch.destory();
				m_LeavePackTrack.Add(item.Key);
			}
			if (m_LeavePackTrack.Count > 0)
			{
				foreach (CharacterKey item in m_LeavePackTrack)
				{
					m_LeavePackBuff.Remove(item);
				}
				m_LeavePackTrack.Clear();
			}
		}
		/// <summary>
		/// Per-frame driver, to be called by its owner each frame. Queued destroys are flushed
		/// first so later handlers no longer see those characters. Deaths are handled before
		/// leaves, so a character that dies and leaves in one frame still gets its death handling.
		/// </summary>
		public void Update()
		{
			FlyerManager.singleton().update();
			if (m_CharacterTrack.Count > 0)
			{
				for (int i = 0; i != m_CharacterTrack.Count; i++)
				{
					Character ch = m_CharacterTrack[i];
					if (ch == null)
					{
						continue;
					}
					m_Charaters.Remove(ch.key);
					ch.destory();
				}
				m_CharacterTrack.Clear();
			}
			handleNetPackBuff();
            
			UpdatePlayerLocal();
            handleRoleShowChange();
			handleAttriChange();
			handleDamage();
            handleHpMpValChangeBuff();
			handleBuffPackBuff();
			handleTargetChange();
			handleDie();
			handleLeave();
			SceneObjPickEff.singleton().update();
		}
		#endregion
		#region touch
		/// <summary>
		/// Ignored while the local player has the no-control state. The target is lifted 0.01 above
		/// the hit point.
		/// </summary>
		public void TouchGround(RaycastHit hitInfo)
		{
			if (FTPlayerLocal.Instance().hasBodyState(BodyState.BS_NoControler))
			{
				return;
			}
			Vector3 newPos = new Vector3(hitInfo.point.x, hitInfo.point.y + 0.01f, hitInfo.point.z);
			Vector3 oldPos = FTPlayerLocal.Instance().pos;
			// Taps within 0.2 of the player are ignored, so the marker does not flicker under the
			// player's feet.
			if ((newPos - oldPos).magnitude > 0.2f)
			{
				mMoveTarget.SetActive(true);
				mMoveTarget.transform.position = newPos;
				float angle;
				Vector3 axis;
				// Rotates the marker so its up axis matches the ground normal at the hit point.
				Quaternion.FromToRotation(mMoveTarget.transform.up, hitInfo.normal).ToAngleAxis(out angle, out axis);
				mMoveTarget.transform.Rotate(axis, angle);
				Vector3 direction = newPos - oldPos;

				// Only the horizontal part of the offset is used, so slopes do not tilt the facing
				// direction.
				FTPlayerLocal.Instance().setDirection(new Vector3(direction.x, 0, direction.z));
				// A walk by hand ends an auto-path: its NPC or dungeon is no longer sought.
				FTPlayerLocal.Instance().stopFindPath();
				FTPlayerLocal.Instance().toPos(newPos);
			}
		}

		/// <summary>
		/// Called every frame from Update but has no body.
		/// </summary>
		private void UpdatePlayerLocal()
		{
		}
		#endregion
		#region message
		/// <summary>
		/// Until this runs, none of the handlers in this class receive packets. Several messages
		/// share one handler that branches on the packet command.
		/// </summary>
		public void RegisterLogicMessageHandler()
		{
			foreach (GameMessage x in COMMANDS)
			{
				MessageRecieveHandle.singleton().RegisterMessageHandler
					(x, OnRecvMessage);
			}

			foreach (GameMessage x in COMMANDS_DUNGEON)
			{
				MessageRecieveHandle.singleton().RegisterMessageHandler
					(x, OnRecvMessageDungeon);
			}
			
			MessageRecieveHandle.singleton().RegisterMessageHandler
				(GameMessage.GM_NOTIFY_ROLE_SIGHT_APPEND, roleAppendReturn);
			MessageRecieveHandle.singleton().RegisterMessageHandler
				(GameMessage.GM_BATTLE_NEW_CHARACTER, roleAppendReturn);
				
			MessageRecieveHandle.singleton().RegisterMessageHandler
				(GameMessage.GM_NOTIFY_ROLE_ACTION, actionReturn);
			MessageRecieveHandle.singleton().RegisterMessageHandler
				(GameMessage.GM_BROADCAST_BATTLESCENE, actionReturn);
			MessageRecieveHandle.singleton().RegisterMessageHandler
				(GameMessage.GM_NOTIFY_JOINBATTLE, acrossServerInfoReturn);
			MessageRecieveHandle.singleton().RegisterMessageHandler
				(GameMessage.GM_NOTIFY_RELIVE, getRoleRelive);
			MessageRecieveHandle.singleton().RegisterMessageHandler
				(GameMessage.GM_BROADCAST_FIGHTDATA_CHANGE, roleAttriChangeReturn);
			MessageRecieveHandle.singleton().RegisterMessageHandler
				(GameMessage.GM_FB_RESET_RETURN, resetPosReturn);
			MessageRecieveHandle.singleton().RegisterMessageHandler
				(GameMessage.GM_SCENE_RESET_RETURN, resetPosReturn);
			MessageRecieveHandle.singleton().RegisterMessageHandler
				(GameMessage.GM_BROADCAST_HPMPNOW_CHANGE, hpMpValChangeReturn);
            MessageRecieveHandle.singleton().RegisterMessageHandler
                (GameMessage.GM_NOTIFY_ROLE_SHOW_CHANGE, roleShowChangeReturn);
            MessageRecieveHandle.singleton().RegisterMessageHandler
                (GameMessage.GM_NOTIFY_ROLE_NAME_CHANGE, roleShowChangeReturn);
            MessageRecieveHandle.singleton().RegisterMessageHandler
                (GameMessage.GM_NOTIFY_ROLE_TITLE_CHANGE, roleShowChangeReturn);
            MessageRecieveHandle.singleton().RegisterMessageHandler
                (GameMessage.GM_NOTIFY_ROLE_GANG_CHANGE, roleShowChangeReturn);
            MessageRecieveHandle.singleton().RegisterMessageHandler
                (GameMessage.GM_NOTIFY_ROLE_VIP_CHANGE, roleShowChangeReturn);
            MessageRecieveHandle.singleton().RegisterMessageHandler
                (GameMessage.GM_REQUEST_ALL_BUFF_RETURN, allBuffReturn);
            MessageRecieveHandle.singleton().RegisterMessageHandler
                (GameMessage.GM_ADD_BUFF_NOTIFY, addBuffReturn);
            MessageRecieveHandle.singleton().RegisterMessageHandler
                (GameMessage.GM_REMOVE_BUFF_NOTIFY, removeBuffReturn);
            MessageRecieveHandle.singleton().RegisterMessageHandler
                (GameMessage.GM_NOTIFY_START_DANCE, StartDance);
            MessageRecieveHandle.singleton().RegisterMessageHandler
                (GameMessage.GM_NOTIFY_DANCE_EXPADD, DaneExpAdd);
            MessageRecieveHandle.singleton().RegisterMessageHandler
                (GameMessage.GM_NOTIFY_ROLE_PET_CHANGE, rolePetChangeReturn);
		}

        /// <summary>
        /// Only loaded players change pets; for other characters, or missing ones, the packet is
        /// dropped.
        /// </summary>
        private void rolePetChangeReturn(FTGameClient client, GTNetPacket packet)
        {
            GM_PetChange pack = FTGameClient.DeserializeProtoBuf<GM_PetChange>(packet);
			CharacterKey ck = new CharacterKey(pack.id, pack.type);
			Character ch = getCharacter(ck);
			if (ch != null && ch.type == CharacterType.CT_Player)
			{
				FTSceneManager.GetManager().StartCoroutine(((Player)ch).changePet(pack.petType));
			}
        }

        private void StartDance(FTGameClient client, GTNetPacket packet)
        {
            FTPlayerLocal.Instance().exeCommand(CharacterCommand.CC_Dance1);
        }
        /// <summary>
        /// Shows the experience gain; the experience event is raised only outside a battle.
        /// </summary>
        private void DaneExpAdd(FTGameClient client, GTNetPacket packet)
        {
            GM_DanceExp pack = FTGameClient.DeserializeProtoBuf<GM_DanceExp>(packet);
            FightSceneUI.singleton().showAttriChange(100, pack.exp);
            if (BattleBase.singleton() == null)
                ClientEvent.singleton().sendEvent(EventId.AddExpEvent, new CharacterExpType(0));
        }

        /// <summary>
        /// Each buff of the full list goes through the same add path as a single notification,
        /// including its cancelling with pending removals.
        /// </summary>
        private void allBuffReturn(FTGameClient client, GTNetPacket packet)
        {
            GM_PlayerBuffPack pack = FTGameClient.DeserializeProtoBuf<GM_PlayerBuffPack>(packet);
            foreach (GM_Buff buff in pack.buffs)
            {
                recieveAddBuffPack(buff);
            }
        }
        private void addBuffReturn(FTGameClient client, GTNetPacket packet)
        {
            GM_Buff buff = FTGameClient.DeserializeProtoBuf<GM_Buff>(packet);
            recieveAddBuffPack( buff);
        }
        private void removeBuffReturn(FTGameClient client, GTNetPacket packet)
        {
            GM_Buff buff = FTGameClient.DeserializeProtoBuf<GM_Buff>(packet);
            recieveRemoveBuffPack(buff);
        }

        /// <summary>
        /// Appearance, name, title and guild changes are buffered with the newest packet per key
        /// winning. VIP changes are applied at once and dropped if the character is missing or not
        /// a player.
        /// </summary>
        private void roleShowChangeReturn(FTGameClient client, GTNetPacket packet)
        {
            if (packet.command == (ushort)GameMessage.GM_NOTIFY_ROLE_SHOW_CHANGE)
            {
                GM_RoleShowChange pack = FTGameClient.DeserializeProtoBuf<GM_RoleShowChange>(packet);
                CharacterKey key = new CharacterKey(pack.id, pack.type);
                if (m_RoleShowChangeBuff.ContainsKey(key))
                {
                    m_RoleShowChangeBuff[key] = pack;
                }
                else
                {
                    m_RoleShowChangeBuff.Add(key, pack);
                }
            }
            else if (packet.command == (ushort)GameMessage.GM_NOTIFY_ROLE_NAME_CHANGE)
            {
                GM_RoleNameChange pack = FTGameClient.DeserializeProtoBuf<GM_RoleNameChange>(packet);
                CharacterKey key = new CharacterKey(pack.id, pack.type);
                if (m_RoleNameChangeBuff.ContainsKey(key))
                {
                    m_RoleNameChangeBuff[key] = pack;
                }
                else
                {
                    m_RoleNameChangeBuff.Add(key, pack);
                }
            }
            else if (packet.command == (ushort)GameMessage.GM_NOTIFY_ROLE_TITLE_CHANGE)
            {
                GM_RoleTitleChange pack = FTGameClient.DeserializeProtoBuf<GM_RoleTitleChange>(packet);
                CharacterKey key = new CharacterKey(pack.id, pack.type);
                if (m_RoleTitleChangeBuff.ContainsKey(key))
                {
                    m_RoleTitleChangeBuff[key] = pack;
                }
                else
                {
                    m_RoleTitleChangeBuff.Add(key, pack);
                }
            }
            else if (packet.command == (ushort)GameMessage.GM_NOTIFY_ROLE_GANG_CHANGE)
            {
                GM_RoleGangChange pack = FTGameClient.DeserializeProtoBuf<GM_RoleGangChange>(packet);
                CharacterKey key = new CharacterKey(pack.id, pack.type);
                if (m_RoleGangChangeBuff.ContainsKey(key))
                {
                    m_RoleGangChangeBuff[key] = pack;
                }
                else
                {
                    m_RoleGangChangeBuff.Add(key, pack);
                }
            }
            else if (packet.command == (ushort)GameMessage.GM_NOTIFY_ROLE_VIP_CHANGE)
            {
                GM_VIPChange pack = FTGameClient.DeserializeProtoBuf<GM_VIPChange>(packet);
                CharacterKey key = new CharacterKey(pack.id, pack.type);
                Character ch = getCharacter(key);
                if (ch == null)
                {
                    return;
                }
                if (ch.type != CharacterType.CT_Player)
                {
                    return;
                }
                Player player = ch as Player;
                if (player != null)
                {
                    player.vip_lvChange(pack);
                }
            }
        }
        /// <summary>
        /// Scratch key list shared by the four passes below; each pass clears it before use.
        /// </summary>
        List<CharacterKey> m_KeyTrack = new List<CharacterKey>();
        /// <summary>
        /// Each of the four buffers is applied only to loaded characters of type CT_Player. Entries
        /// for missing or non-player characters stay buffered and are retried every frame.
        /// </summary>
        private void handleRoleShowChange()
        {
            if (m_RoleShowChangeBuff.Count > 0)
            {
                m_KeyTrack.Clear();
                foreach (var item in m_RoleShowChangeBuff)
                {
                    Character ch = getCharacter(item.Key);
                    if (ch == null)
                    {
                        continue;
                    }
                    if (ch.type != CharacterType.CT_Player)
                    {
                        continue;
                    }
                    Player player = ch as Player;
                    player.fashionShowChange(item.Value);
                    m_KeyTrack.Add(item.Key);
                }
                if (m_KeyTrack.Count > 0)
                {
                    foreach (CharacterKey key in m_KeyTrack)
                    {
                        m_RoleShowChangeBuff.Remove(key);
                    }
                    m_KeyTrack.Clear();
                }
            }
            if (m_RoleNameChangeBuff.Count > 0)
            {
                m_KeyTrack.Clear();
                foreach (var item in m_RoleNameChangeBuff)
                {
                    Character ch = getCharacter(item.Key);
                    if (ch == null)
                    {
                        continue;
                    }
                    if (ch.type != CharacterType.CT_Player)
                    {
                        continue;
                    }
                    Player player = ch as Player;
                    player.nameChange(item.Value);
                    m_KeyTrack.Add(item.Key);
                }
                if (m_KeyTrack.Count > 0)
                {
                    foreach (CharacterKey key in m_KeyTrack)
                    {
                        m_RoleNameChangeBuff.Remove(key);
                    }
                    m_KeyTrack.Clear();
                }
            }
            if (m_RoleTitleChangeBuff.Count > 0)
            {
                m_KeyTrack.Clear();
                foreach (var item in m_RoleTitleChangeBuff)
                {
                    Character ch = getCharacter(item.Key);
                    if (ch == null)
                    {
                        continue;
                    }
                    if (ch.type != CharacterType.CT_Player)
                    {
                        continue;
                    }
                    Player player = ch as Player;
                    player.titleChange(item.Value);
                    m_KeyTrack.Add(item.Key);
                }
                if (m_KeyTrack.Count > 0)
                {
                    foreach (CharacterKey key in m_KeyTrack)
                    {
                        m_RoleTitleChangeBuff.Remove(key);
                    }
                    m_KeyTrack.Clear();
                }
            }
            if (m_RoleGangChangeBuff.Count > 0)
            {
                m_KeyTrack.Clear();
                foreach (var item in m_RoleGangChangeBuff)
                {
                    Character ch = getCharacter(item.Key);
                    if (ch == null)
                    {
                        continue;
                    }
                    if (ch.type != CharacterType.CT_Player)
                    {
                        continue;
                    }
                    Player player = ch as Player;
                    player.gangChange(item.Value);
                    m_KeyTrack.Add(item.Key);
                }
                if (m_KeyTrack.Count > 0)
                {
                    foreach (CharacterKey key in m_KeyTrack)
                    {
                        m_RoleGangChangeBuff.Remove(key);
                    }
                    m_KeyTrack.Clear();
                }
            }
        }

		/// <summary>
		/// Moves the local player to the server position from a dungeon or scene reset reply.
		/// </summary>
		private void resetPosReturn(FTGameClient client, GTNetPacket packet)
		{
			GM_ReturnResetPos pack = FTGameClient.DeserializeProtoBuf<GM_ReturnResetPos>(packet);
			FTPlayerLocal.Instance().initWithServerPos((float)pack.posx, (float)pack.posy);
		}
       
		/// <summary>
		/// Returns false when the character is not loaded, which keeps the packet buffered.
		/// </summary>
		private bool handleHpMpValChange(GM_NotifyHPMPChange pack)
		{
			CharacterKey key = new CharacterKey(pack.roleid, pack.CharacterType);
			Character ch = getCharacter(key);
			if (ch == null)
			{
				return false;
			}
			ch.onHpMpChangePack(pack);
			return true;
		}
		/// <summary>
		/// Merges a new HP/MP packet into every buffered packet of the same change type, role id
		/// and character type by copying its value; only if none matches is the packet queued.
		/// </summary>
		private void hpMpValChangeReturn(FTGameClient client, GTNetPacket packet)
		{
			GM_NotifyHPMPChange pack = FTGameClient.DeserializeProtoBuf<GM_NotifyHPMPChange>(packet);
			bool found = false;
			foreach (GM_NotifyHPMPChange item in m_HpMpChangePackBuff)
			{
				if (item.type == pack.type && item.roleid == pack.roleid && item.CharacterType == pack.CharacterType)
				{
					item.value = pack.value;
					found = true;
				}
			}
			if (!found)
			{
				m_HpMpChangePackBuff.Add(pack);
			}
		}
		/// <summary>
		/// Buffered changes for missing characters stay; when every packet was applied the list is
		/// cleared in one step.
		/// </summary>
		private void handleHpMpValChangeBuff()
		{
			if (m_HpMpChangePackBuff.Count == 0)
			{
				return;
			}
			List<GM_NotifyHPMPChange> tmpRemove = new List<GM_NotifyHPMPChange>();
			foreach (GM_NotifyHPMPChange pack in m_HpMpChangePackBuff)
			{
				if (handleHpMpValChange(pack))
				{
					tmpRemove.Add(pack);
				}
			}
			if (tmpRemove.Count == 0)
			{
				return;
			}
			if (tmpRemove.Count == m_HpMpChangePackBuff.Count)
			{
				m_HpMpChangePackBuff.Clear();
				return;
			}
			foreach (GM_NotifyHPMPChange pack in tmpRemove)
			{
				m_HpMpChangePackBuff.Remove(pack);
			}
		}
		/// <summary>
		/// Fake-player entries are skipped. A self-fake-player entry with the local battle id is
		/// treated as a regular player. Entries for another scene, or received before any scene is
		/// loaded, are buffered with the newest per key.
		/// </summary>
		private void roleAppendReturn(FTGameClient client, GTNetPacket packet)
		{
			GM_EnterScene pack = FTGameClient.DeserializeProtoBuf<GM_EnterScene>(packet);
			foreach (GM_RoleEntryInfo entryInfo in pack.entryInfo)
			{
				if (entryInfo.type == (int)CharacterType.CT_FakePlayer)
				{
					continue;
				}
				if (entryInfo.type == (int)CharacterType.CT_SelfFakePlayer && entryInfo.id == FTPlayerLocal.Instance().battleId)
				{
					entryInfo.type = (int)CharacterType.CT_Player;
				}
				CharacterKey key = new CharacterKey(entryInfo.id, entryInfo.type);
				if (null == mScene || mScene.id != entryInfo.sceneID)
				{
					if(m_NewRolePackBuff.ContainsKey(key))
					{
						m_NewRolePackBuff[key] = entryInfo;
					}
					else
					{
						m_NewRolePackBuff.Add(key, entryInfo);
					}
					continue;
				}
				FTSceneManager.GetManager().StartCoroutine(addCharacter(entryInfo));
			}
		}
		/// <summary>
		/// Matches by battle id rather than by key, so every character with that battle id is
		/// moved, revived and announced.
		/// </summary>
		private void getRoleRelive(FTGameClient client, GTNetPacket packet)
		{
			GM_NotifyRelive pack = FTGameClient.DeserializeProtoBuf<GM_NotifyRelive>(packet);
			foreach (Character ch in m_Charaters.Values)
			{
				if (ch.battleId ==(long)pack.roleID)
				{
					ch.initWithServerPos(pack.posx, pack.posy);
					ch.relive();
					ClientEvent.singleton().sendEvent(EventId.RoleRelive, new EventBase(ch));
				}
			}
		}
		/// <summary>
		/// The first packet's item list is stored as is, and later packets for the same key add to
		/// that same list.
		/// </summary>
		private void roleAttriChangeReturn(FTGameClient client, GTNetPacket packet)
		{
			GM_FightDataChangeNotifyInFB pack = FTGameClient.DeserializeProtoBuf<GM_FightDataChangeNotifyInFB>(packet);
			CharacterKey key = new CharacterKey((int)pack.roleID, (int)pack.roleType);
			List<GM_FightDataChangeItem> data = null;
			if (m_AttriCHangePackBuff.TryGetValue(key, out data))
			{
				data.AddRange(pack.changeitems);
			}
			else
			{
				m_AttriCHangePackBuff.Add(key, pack.changeitems);
			}
		}
		List<CharacterKey> m_AttriChangePackTrack = new List<CharacterKey>();
		private void handleAttriChange()
		{
			Character chTmp = null;
			foreach (var item in m_AttriCHangePackBuff)
			{
				// A buffered key whose character is missing is skipped and retried next frame.
				if (!m_Charaters.TryGetValue(item.Key, out chTmp))
				{
					continue;
				}
				chTmp.attributeChange(item.Value);
				m_AttriChangePackTrack.Add(item.Key);
			}
			if (m_AttriChangePackTrack.Count > 0)
			{
				foreach (CharacterKey key in m_AttriChangePackTrack)
				{
					m_AttriCHangePackBuff.Remove(key);
				}
				m_AttriChangePackTrack.Clear();
			}
		}
		/// <summary>
		/// An action is applied only if its scene is loaded and its character exists. Otherwise the
		/// newest per key is buffered.
		/// </summary>
		private void actionReturn(FTGameClient client, GTNetPacket packet)
		{
			GM_BattleAction pack = FTGameClient.DeserializeProtoBuf<GM_BattleAction>(packet);
			foreach (GM_NetRoleAction action in pack.m_RoleInScene)
			{
				CharacterKey key = new CharacterKey(action.id, action.type);
				if (null != mScene && action.sceneID == mScene.id
					&& m_Charaters.ContainsKey(key))
				{
					handleActionNetPack(action);
				}
				else
				{
					if (m_ActionPackBuff.ContainsKey(key))
					{
						m_ActionPackBuff[key] = action;
					}
					else
					{
						m_ActionPackBuff.Add(key, action);
					}
				}
			}
		}

		private void acrossServerInfoReturn(FTGameClient client, GTNetPacket packet)
		{
			FTSceneManager.GetManager().StartCoroutine(WaitForSecond(packet));
		}
		/// <summary>
		/// Waits 7 seconds before reading the packet. The new battle id is stored, then the
		/// "host:port" address is split on the colon; only exactly two parts lead to a connection.
		/// Example: "host:9000" connects to host on port 9000, and a non-numeric port makes
		/// Convert.ToInt32 throw.
		/// </summary>
		IEnumerator WaitForSecond(GTNetPacket packet)
		{
			yield return new WaitForSeconds(7f);
			GM_TopFightNotifyStart pack = FTGameClient.DeserializeProtoBuf<GM_TopFightNotifyStart>(packet);
			FTPlayerLocal.Instance().battleId = (int)pack.newroleID;
			string[] values = pack.fbserverip.Split(new string[] { ":" }, System.StringSplitOptions.None);
			if (values.Length == 2)
			{
				FTClientManager.GetManager().Connect(FTClientManager.ClientId.BattleAcross, values[0], System.Convert.ToInt32(values[1]), new AcrossServerConnectListener(pack.fbid));
			}
		}


		/// <summary>
		/// Set after the first pass for a scene, so buffered entries are handled only once until
		/// OnSceneMainLoadComplete clears it.
		/// </summary>
		bool m_HasHandleAppendPack = false;
		/// <summary>
		/// Runs once per loaded scene. It starts creation for buffered entries of this scene and
		/// logs the rest. The whole buffer is then cleared, so entries for other scenes are
		/// dropped.
		/// </summary>
		private void handleNetPackBuff()
		{
			if (m_HasHandleAppendPack)
			{
				return;
			}
			if (null == mScene)
			{
				return;
			}

			if (m_NewRolePackBuff.Count > 0)
			{
				foreach (GM_RoleEntryInfo data in m_NewRolePackBuff.Values)
				{
					if (mScene.id == data.sceneID)
						FTSceneManager.GetManager ().StartCoroutine (addCharacter (data));
					else
						Helper.LogError ("handle action pack buff error,scene is not fill,sceneId=" + data.sceneID);
				}
				m_NewRolePackBuff.Clear();
			}
				m_HasHandleAppendPack = true;
		}
		/// <summary>
		/// Like handleNetPackBuff, but loads entries one at a time and waits for each. It walks a
		/// copy because the buffer can change during the waits.
		/// </summary>
		public IEnumerator loadAllAppendPack(){
			if (null == mScene)
			{
				yield break;
			}
			
			if (m_NewRolePackBuff.Count > 0)
			{
				foreach (GM_RoleEntryInfo entryInfo in new List<GM_RoleEntryInfo>(m_NewRolePackBuff.Values))
				{
					if (mScene.id == entryInfo.sceneID)
						yield return FTSceneManager.GetManager ().StartCoroutine (addCharacter (entryInfo));
					else
						Helper.LogError ("handle action pack buff error,scene is not fill,sceneId=" + entryInfo.sceneID);
				}
				m_NewRolePackBuff.Clear();
			}
		}
		/// <summary>
		/// Actions for characters that are not loaded are dropped here; callers that need to keep
		/// them buffer them first.
		/// </summary>
		private void handleActionNetPack(GM_NetRoleAction pack)
		{
			CharacterKey key = new CharacterKey(pack.id, pack.type);
			Character ch = getCharacter(key);
			if (null == ch)
			{
				return;
			}
			ch.recieveAction(pack);
		}
		private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
		{
			GameMessage msg = (GameMessage)packet.command;
			switch (msg)
			{
			// Nothing happens if the returned scene is already loaded. Leaving a battle for a
			// non-battle scene tears down the battle and team state before the new scene is
			// loaded.
			case GameMessage.GM_LOGIN_SCENE_RETURN:
				{
					GM_LoginSceneReturn pack = FTGameClient.DeserializeProtoBuf<GM_LoginSceneReturn>(packet);
					if (null != mScene && mScene.id == pack.sceneID)
					{
						return;
					}
					FTSceneMain.Intent intent = new FTSceneMain.Intent();
					intent.sceneId = FTWorldInformation.Instance().GetCitySceneId(pack.sceneID);
					intent.id = pack.sceneID;
					if(!FTSceneMain.isBattleId(intent.id) && BattleBase.singleton() != null)
					{
						BattleBase.singleton().onReturnCity();
						TeamSystem_TeamList.GetInstance().MyTeamInfo = null;
						ChooseFBModel.FBId = pack.sceneID;
						BattleBase.delete();
					}
					FTSceneManager.GetManager().StartCoroutine(GTSceneManager.GetManager().LoadAndGoSceneWithLoading(typeof(FTSceneMain), mScene, intent));
					break;
				}
			// Leave packets are buffered and handled in Update, so a character still being created
			// can be removed once it exists.
			case GameMessage.GM_NOTIFY_ROLE_LEAVESIGHT:
				{
                    GM_RoleLeave pack = FTGameClient.DeserializeProtoBuf<GM_RoleLeave>(packet);
					foreach (GM_LeaveBattle leave in pack.leaveInfo)
					{
						Debug.LogWarning("!!!role unload:" + leave.roleID);
						CharacterKey key = new CharacterKey(leave.roleID, leave.playerType);
						if (m_LeavePackBuff.ContainsKey(key))
						{
							m_LeavePackBuff[key] = leave;
						}
						else
						{
							m_LeavePackBuff.Add(key, leave);
						}
					}
					break;
				}
			}
		}

        #region 坐标转换
        /// <summary>
        /// Server coordinates start at the ground bounds' minimum corner, using x and z. Example:
        /// center (10,0,20) and extents (5,1,5) map world (8,y,22) to (3,7).
        /// </summary>
        public Vector2 PosWorldToServer(Vector3 pos)
		{
			Vector3 newPos = pos - mGroundBounds.center + mGroundBounds.extents;
            Vector2 result = new Vector2(newPos.x, newPos.z);
			return result;
		}
		/// <summary>
		/// Inverse of PosWorldToServer, with y taken from the caller. With the bounds above, (3,7)
		/// maps back to world x 8, z 22.
		/// </summary>
		public Vector3 PosServerToWorld(Vector2 pos, float oldWorldY)
		{
			Vector3 newPos = new Vector3(pos.x, 0.0f, pos.y) + mGroundBounds.center - mGroundBounds.extents;
			newPos.y = oldWorldY;
			return newPos;
		}
		/// <summary>
		/// Casts straight down from the top of the ground bounds against the ground layer and
		/// returns the hit 0.05 higher; the input is returned unchanged on a miss.
		/// </summary>
		public Vector3 ComputeCharacterPosY(Vector3 pos)
		{
			Ray ray = new Ray(new Vector3(pos.x, mGroundBounds.max.y, pos.z), new Vector3(0.0f, -1.0f, 0.0f));
			RaycastHit hitInfo;
			if (Physics.Raycast(ray, out hitInfo, Mathf.Infinity, ZalveFen.GTSceneManager.GetLayerMask(ZalveFen.GTSceneManager.LAYER.GROUND)))
			{
				return new Vector3(hitInfo.point.x, hitInfo.point.y + 0.05f, hitInfo.point.z);
			}
			return pos;
		}
		#endregion

		#region
		/// <summary>
		/// 进入副本
		/// </summary>
		/// <param name="id"></param>
		public void EnterDungeon(int id,int chapterId,int hardLevel)
		{
			string sceneId = FTWorldInformation.Instance().getSceneIdById(id);
			if (!string.IsNullOrEmpty(FTSceneManager.GetManager().sceneName))
			{
				FTSceneMain.Intent intent = new FTSceneMain.Intent();
				intent.sceneId = sceneId;
				intent.id = id;
				FTSceneManager.GetManager().StartCoroutine(GTSceneManager.GetManager().LoadAndGotoSceneWithLoading(typeof(FTSceneMain), mScene, intent));
			}
			else if (mScene.type == SceneType.ST_City)
			{
				GM_BattlePVE_Request pack = new GM_BattlePVE_Request();
				pack.roleid = (uint)FTPlayerLocal.Instance().id;
				pack.PVESceneID = id;
				pack.hardlevel = hardLevel;
				pack.chapterid = chapterId;
				fbcharpter pData = new fbcharpter();
				pData.fblevel = (uint)pack.hardlevel;
				pData.charpter = (uint)pack.chapterid;
				pData.m_PVESceneID = (uint)id;
				teaminfomodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Team);
				if (null != teaminfomodel) teaminfomodel.notifyfunction("copy", pData);

				FTClientManager.GetManager().SendProtoBuf<GM_BattlePVE_Request>(GameMessage.GM_REQUEST_PVEBATTLE, pack);
			}
              
		}
		/// <summary>
		/// Same split as EnterDungeon: load the city scene directly when a scene name is set,
		/// otherwise ask the server to move, but only from a city.
		/// </summary>
		public void JumpCity(string citySceneId)
		{
			if (!string.IsNullOrEmpty(FTSceneManager.GetManager().sceneName))
			{
				FTSceneMain.Intent intent = new FTSceneMain.Intent();
				intent.sceneId = citySceneId;
				intent.id = FTWorldInformation.Instance().GetCityId(citySceneId);
				
				FTSceneManager.GetManager().StartCoroutine(GTSceneManager.GetManager().LoadAndGotoSceneWithLoading(typeof(FTSceneMain), mScene, intent));
			}
			else if (mScene.type == SceneType.ST_City)
			{
				GM_GotoNextScene pack = new GM_GotoNextScene();
				pack.sceneID = FTWorldInformation.Instance().GetCityId(citySceneId);
				FTClientManager.GetManager().SendProtoBuf<GM_GotoNextScene>(GameMessage.GM_GOTO_SCENE, pack);
			}
		}

		/// <summary>
		/// Marks the monster as controlled only when its target is the local player's battle id.
		/// Returns false if the monster is not loaded, so the caller keeps the packet.
		/// </summary>
		private bool handleMonsterTargetPack(GM_SetAttack pack)
		{
			CharacterKey key = new CharacterKey((int)pack.mosterID, (int)pack.playerType);
			Character ch = getCharacter(key);
			if (ch == null)
			{
				return false;
			}
			if (pack.roleID == FTPlayerLocal.Instance().battleId)
			{
				ch.controling = true;
			}
			else
			{
				ch.controling = false;
			}
			return true;
		}
		private void OnRecvMessageDungeon(FTGameClient client, GTNetPacket packet)
		{
			GameMessage msg = (GameMessage)packet.command;
			switch (msg)
			{
				case GameMessage.GM_FB_NOTIFYSTARTSWITCHCARD:
				{
					GM_SwitchCardInfo data = FTGameClient.DeserializeProtoBuf<GM_SwitchCardInfo>(packet);
					if (null == data)
					{
						return;
					}
					plate = new plateinfo();
					plate.initdata(data);
					break;
				}
				// The server id is stored whatever the result; a result of 0 leads to the login
				// request. The wait indicator is stopped in both cases.
				case GameMessage.GM_FBSERVERINFO_RETURN:
				{
					GM_BattleFBServerInfo pack = FTGameClient.DeserializeProtoBuf<GM_BattleFBServerInfo>(packet);
					Helper.Log(string.Format("FBID:{0} FBServerID:{1} result:{2}", pack.FBID, pack.FBServerID, pack.result));
					BattleBase.fbServerId = (int)pack.FBServerID;
					if (pack.result == 0)
					{
						GM_LoginFBServer loginFb = new GM_LoginFBServer();
						loginFb.roleID = (uint)FTPlayerLocal.Instance().id;
						loginFb.FBID = pack.FBID;
						FTClientManager.GetManager().SendProtoBuf<GM_LoginFBServer>(GameMessage.GM_LOGINFB_REQUEST, loginFb);
					}
                    Wait.stopWait("click dungeon start");
					break;
				}
				// A reply counts only with result 0 and exactly one local entry. The battle is
				// created before the dungeon scene starts loading, so scene setup can find it.
				case GameMessage.GM_LOGINFB_RETURN:
				{
					GM_LoginFBServerResult pack = FTGameClient.DeserializeProtoBuf<GM_LoginFBServerResult>(packet);
					if (pack.result == 0 && pack.m_myself.Count == 1)
					{
						OnPlayerLocalDungeonLogin(pack.m_myself[0]);
						FTSceneMain.Intent intent = new FTSceneMain.Intent();
						intent.id = (int)pack.fbtypeID;
						intent.sceneId = FTWorldInformation.Instance().getSceneIdById(intent.id);
						BattleBase.create((int)pack.fbid, (BATTLETYPE)(int)pack.battletype);
						if (BattleBase.singleton() != null)
						{
							TaskModel temp = (TaskModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Task);
							if (null != temp && pack.battletype == 1)
							{
								List<GMTask> child_tasks = null;
								TaskModel.m_task_data.m_scene_task.TryGetValue(pack.fbtypeID, out child_tasks);
								
								if (null != child_tasks)
								{
									for (int i = 0; i < child_tasks.Count; i++)
									{
                                    Helper.Log(child_tasks[i].m_Category + " child_tasks[i].m_Category");
									}
								}
							}
						}
						FTSceneManager.GetManager().StartCoroutine(GTSceneManager.GetManager().LoadAndGoDungeonWithLoading(typeof(FTSceneMain), mScene, intent));
					}
					break;
				}
				case GameMessage.GM_BROADCAST_BATTLESCENE_LEAVE:
				{
					GM_RoleLeave pack = FTGameClient.DeserializeProtoBuf<GM_RoleLeave>(packet);
					if (null == pack || null == pack.leaveInfo)
					{
						return;
					}

					foreach (GM_LeaveBattle data in pack.leaveInfo)
					{
						CharacterKey key = new CharacterKey(data.roleID, data.playerType);
						if (m_LeavePackBuff.ContainsKey(key))
						{
							m_LeavePackBuff[key] = data;
						}
						else
						{
							m_LeavePackBuff.Add(key, data);
						}
					}

					break;
				}
				// The buffer key always uses CT_Monster, while handleMonsterTargetPack builds its
				// key from the packet's playerType.
				case GameMessage.GM_MONSTER_SELTARGET:
				{
					GM_SetAttack pack = FTGameClient.DeserializeProtoBuf<GM_SetAttack>(packet);
					CharacterKey key = new CharacterKey((int)pack.mosterID, (int)CharacterType.CT_Monster);
					Character ch = getCharacter(key);
					if (ch != null)
					{
						handleMonsterTargetPack(pack);
					}
					else
					{
						if (m_TargetPackBuff.ContainsKey(key))
						{
							m_TargetPackBuff[key] = pack;
						}
						else
						{
							m_TargetPackBuff.Add(key, pack);
						}
					}
					break;
				}
				case GameMessage.GM_ATTACK_RETURN:
				{
					// Damage is always buffered and applied in Update, even if the target is
					// already loaded.
					GM_Damage pack = FTGameClient.DeserializeProtoBuf<GM_Damage>(packet);
					m_DamagePackBuff.Add(pack);
					break;
				}
				case GameMessage.GM_NOTIFY_DIE:
				{
					GM_NotifyDie pack = FTGameClient.DeserializeProtoBuf<GM_NotifyDie>(packet);
					CharacterKey key = new CharacterKey((int)pack.roleID, (int)pack.playerType);
					if (m_DiePackBuff.ContainsKey(key))
					{
						m_DiePackBuff[key] = pack;
					}
					else
					{
						m_DiePackBuff.Add(key, pack);
					}
					break;
				}
				case GameMessage.GM_REQUEST_PVEBATTLE_RETURN:
				{
					GM_BattleResult result = FTGameClient.DeserializeProtoBuf<GM_BattleResult>(packet);
					if (BattleBase.singleton() != null)
					{
						BattleBase.singleton().onRecieveBattleResult(result);
					}
					break;
				}
				case GameMessage.GM_GOLDDROP_MSG:
				{
					GM_GoldDrop pack = FTGameClient.DeserializeProtoBuf<GM_GoldDrop>(packet);
					FTGameScene gameScene = mScene.GetComponentInChildren<FTGameScene>();
					GameObject goldObj = new GameObject("drop item");
					// If the drop's y is exactly 0, it is placed at the player's position instead.
					goldObj.transform.position = ComputeCharacterPosY(PosServerToWorld(new Vector2(pack.goldposx, pack.goldposy), 0.0f));
					goldObj.transform.parent = gameScene.currentRoom.transform;
					if (0.0f == goldObj.transform.position.y)
					{
						goldObj.transform.position = FTPlayerLocal.Instance().pos;
					}
					FTDropItem comGold = goldObj.AddComponent<FTDropItem>();
					comGold.dropId = pack.DropID;
					comGold.type = FTDropItem.Type.Gold;
					comGold.id = -1;
					comGold.count = (int)pack.goldCount;
					
					Vector3 foliage_pos = goldObj.transform.position;
					Vector3 end_position = Vector3.zero;
					string sceneName = GetManager().GetScene().scene_name;
					// In the scene named "RY1-7" the arc starts at the player's height and lands
					// near the player.
					if (sceneName == "RY1-7")
					{
						foliage_pos.y = FTPlayerLocal.Instance().pos.y;
						end_position = GetDropPosition(FTPlayerLocal.Instance().pos);
					}
					else { end_position = GetDropPosition(goldObj.transform.position); }
					
					// The drop moves in two 0.35 second straight legs: up 3 units to the midpoint,
					// then down to the landing point. Example: start (0,0,0) and end (1,0,2) give
					// (0.5,3,1) and then (1,0,2).
					float maxRadius_x = end_position.x - foliage_pos.x;
					float maxRadius_z = end_position.z - foliage_pos.z;
					
					TweenPosition tpos_Top = goldObj.AddComponent<TweenPosition>();
					tpos_Top.style = UITweener.Style.Once;
					tpos_Top.duration = 0.350f;
					tpos_Top.from = new Vector3(foliage_pos.x, foliage_pos.y, foliage_pos.z);
					tpos_Top.to = new Vector3(foliage_pos.x + (maxRadius_x / 2), foliage_pos.y + 3f, foliage_pos.z + (maxRadius_z / 2));
					tpos_Top.method = UITweener.Method.Linear;
					
					TweenPosition tpos_Down = goldObj.AddComponent<TweenPosition>();
					tpos_Down.style = UITweener.Style.Once;
					tpos_Down.duration = 0.350f;
					tpos_Down.delay = 0.350f;
					tpos_Down.from = new Vector3(foliage_pos.x + (maxRadius_x / 2), foliage_pos.y + 3f, foliage_pos.z + (maxRadius_z / 2));
					tpos_Down.to = new Vector3(foliage_pos.x + maxRadius_x, foliage_pos.y, foliage_pos.z + maxRadius_z);
					tpos_Down.method = UITweener.Method.Linear;
					tpos_Down.onFinished = tweenPositionEnd;
					break;
				}
				case GameMessage.GM_OBJ_DROP_MSG:
				{
					GM_ObjDrop pack = FTGameClient.DeserializeProtoBuf<GM_ObjDrop>(packet);
					FTGameScene gameScene = mScene.GetComponentInChildren<FTGameScene>();
					GameObject itemObj = new GameObject("drop item");
					// Same placement and arc as gold, except that this drop lands 0.3 above its
					// start height and, in that scene, one unit further along x.
					itemObj.transform.position = ComputeCharacterPosY(PosServerToWorld(new Vector2(pack.objposx, pack.objposy), 0.0f));
					if (0.0f == itemObj.transform.position.y)
					{
						itemObj.transform.position = FTPlayerLocal.Instance().pos;
					}
					itemObj.transform.parent = gameScene.currentRoom.transform;
					FTDropItem comItem = itemObj.AddComponent<FTDropItem>();
					comItem.dropId = pack.DropID;
					comItem.type = FTDropItem.Type.Item;
					comItem.id = (int)pack.objID;
					comItem.count = 1;
					
					Vector3 foliage_pos = itemObj.transform.position;
					Vector3 end_position = Vector3.zero;
					string sceneName = GetManager().GetScene().scene_name;
					if (sceneName == "RY1-7")
					{
						foliage_pos.y = FTPlayerLocal.Instance().pos.y;
						end_position = GetDropPosition(FTPlayerLocal.Instance().pos);
						end_position.x += 1;
					}
					else { end_position = GetDropPosition(itemObj.transform.position); }
					
					float maxRadius_x = end_position.x - foliage_pos.x;
					float maxRadius_z = end_position.z - foliage_pos.z;
					
					TweenPosition tpos_Top = itemObj.AddComponent<TweenPosition>();
					tpos_Top.style = UITweener.Style.Once;
					tpos_Top.duration = 0.350f;
					tpos_Top.from = new Vector3(foliage_pos.x, foliage_pos.y, foliage_pos.z);
					tpos_Top.to = new Vector3(foliage_pos.x + (maxRadius_x / 2), foliage_pos.y + 3f, foliage_pos.z + (maxRadius_z / 2));
					tpos_Top.method = UITweener.Method.Linear;
					
					TweenPosition tpos_Down = itemObj.AddComponent<TweenPosition>();
					tpos_Down.style = UITweener.Style.Once;
					tpos_Down.duration = 0.350f;
					tpos_Down.delay = 0.350f;
					tpos_Down.from = new Vector3(foliage_pos.x + (maxRadius_x / 2), foliage_pos.y + 3f, foliage_pos.z + (maxRadius_z / 2));
					tpos_Down.to = new Vector3(foliage_pos.x + maxRadius_x, foliage_pos.y + 0.3f, foliage_pos.z + maxRadius_z);
					tpos_Down.method = UITweener.Method.Linear;
					tpos_Down.onFinished = tweenPositionEnd;
					break;
				}
				case GameMessage.GM_OBJ_PICKUP:
				{
					// Every drop item in the room with a matching drop id is collected. Gold is
					// reported with id -1, and only items play the pickup sound.
					GM_PickUp pack = FTGameClient.DeserializeProtoBuf<GM_PickUp>(packet);
					FTGameScene gameScene = mScene.GetComponentInChildren<FTGameScene>();
					FTDropItem[] items = gameScene.currentRoom.GetComponentsInChildren<FTDropItem>();
					foreach (FTDropItem item in items)
					{
						if (item.dropId == pack.DropID)
						{
							if (BattleBase.singleton() != null)
							{
								if(item.type == FTDropItem.Type.Gold)
								{
									BattleBase.singleton().onPickupItem(-1, item.count);
								}else{
									string sound = "uieffect/10006.mp3";
									BattleBase.singleton().onPickupItem(item.id, item.count);
									FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff(sound, 1.0f));
								}
							}
							item.beginPickEff();
						}
					}
					break;
				}
				case GameMessage.GM_NOTIFY_RESULT:
				{
					ProcessAccountResult(packet);
					break;
				}
				case GameMessage.GM_NOTIFY_EXTEND_RESULT:
				{
					ProcessAppendResult(packet);
					break;
				}
			}
		}

		/// <summary>
		/// Removes only the finished tween component; the drop object stays.
		/// </summary>
		private void tweenPositionEnd(UITweener tween)
		{
			if (tween != null)
			{
				tween.enabled = false;
				Object.Destroy(tween);
			}
		}

		/// <summary>
		/// Tries up to 31 random offsets within ±1.5 on x and z, casting down from 100 units above,
		/// and returns the first ground hit. If all miss, the input position is returned.
		/// </summary>
		public Vector3 GetDropPosition(Vector3 pos)
		{
			RaycastHit hitInfo;
			for (int i = 0; i <= 30; i++)
			{
				float offsetX = Random.Range(-1.5f, 1.5f);
				float offsetZ = Random.Range(-1.5f, 1.5f);
				
				Ray ray = new Ray(new Vector3(pos.x + offsetX, pos.y + 100f, pos.z + offsetZ), new Vector3(0.0f, -1.0f, 0.0f));
				if (Physics.Raycast(ray, out hitInfo, Mathf.Infinity, ZalveFen.GTSceneManager.GetLayerMask(ZalveFen.GTSceneManager.LAYER.GROUND)))
				{
					return new Vector3(hitInfo.point.x, hitInfo.point.y, hitInfo.point.z);
				}
			}
			return pos;
		}

		AccountManager m_accountmanager;
		private void ProcessAccountResult(GTNetPacket packet)
		{
			GM_PostResult pack = FTGameClient.DeserializeProtoBuf<GM_PostResult>(packet);
			m_accountmanager = AccountManager.getintance();
			m_accountmanager.InitData(pack);
		}
		/// <summary>
		/// Fetches the account manager itself if no main result has been processed yet.
		/// </summary>
		private void ProcessAppendResult(GTNetPacket packet)
		{
			GM_PostExtendResult pack = FTGameClient.DeserializeProtoBuf<GM_PostExtendResult>(packet);
			if(m_accountmanager == null){
				m_accountmanager = AccountManager.getintance();
			}
			m_accountmanager.AddData(pack); 
		}
		#endregion
		/// <summary>
		/// 返回城市
		/// </summary>
		public void ReturnCity(bool force)
		{
			if (mScene.isBattle())
			{
				if (force)
				{
					GM_NotifyQuit pack = new GM_NotifyQuit();
					pack.roleID = (uint)FTPlayerLocal.Instance().battleId;
					pack.fbid = (uint)BattleBase.singleton().fbId;
					FTClientManager.GetManager().SendProtoBuf<GM_NotifyQuit>(GameMessage.GM_ABORT_FB, pack);
				}
				else
				{
					GM_FinishFB pack = new GM_FinishFB();
					pack.fbid = (uint)BattleBase.singleton().fbId;
					FTClientManager.GetManager().SendProtoBuf<GM_FinishFB>(GameMessage.GM_BACKTOCITY, pack);
				}
			}
		}
		private void DungeonVictoryCallback(GTDialog dialog, GTDialog.Action action)
		{
			ReturnCity(false);
		}
		/// <summary>
		/// After 2 seconds a lost battle shows a dialog whose button returns to the city through
		/// ReturnCity(false); a win shows nothing here.
		/// </summary>
		private IEnumerator OnBattleResult(bool result)
		{
			yield return new WaitForSeconds(2.0f);
			if (!result)
			{
				GTWindowManager.DialogBox(mScene, "you lose", GTDialog.DialogStyle.OK, DungeonVictoryCallback);
			}
		}

		public FTSceneMain GetScene()
		{
			return mScene;
		}

		/// <summary>
		/// Does nothing outside a battle; types other than Gold and Item send no message.
		/// </summary>
		public void SendPickupItem(uint dropId, FTDropItem.Type type)
		{
			GM_PickUp pack = new GM_PickUp();
			if (BattleBase.singleton() == null)
			{
				return;
			}
			pack.fbid = (uint)BattleBase.singleton().fbId;
			pack.DropID = dropId;
			if (type == FTDropItem.Type.Gold)
			{
				FTClientManager.GetManager().SendProtoBuf<GM_PickUp>(GameMessage.GM_GOLDPICKUP, pack);
			}
			else if (type == FTDropItem.Type.Item)
			{
				FTClientManager.GetManager().SendProtoBuf<GM_PickUp>(GameMessage.GM_OBJ_PICKUP, pack);
			}
		}

		/// <summary>
		/// Walks the map with one enumerator driven by the count. The delegate must not add or
		/// remove characters, because the enumerator's next MoveNext would then throw.
		/// </summary>
		public void foreachCharacter(CharacterDelegate del, object userData)
		{
			Dictionary<CharacterKey, Character>.ValueCollection tmp = m_Charaters.Values;
			Dictionary<CharacterKey, Character>.ValueCollection.Enumerator it = tmp.GetEnumerator();
			it.MoveNext();
			for (int i = 0; i != tmp.Count; i++)
			{

				Character ch = it.Current;
				if (ch != null)
				{
					del(ch, userData);
				}
				it.MoveNext();
			}
		}
		/// <summary>
		/// Linear search by game object that returns the first character whose obj matches, or
		/// null.
		/// </summary>
		public Character getCharacterByObj(GameObject obj)
		{
			Dictionary<CharacterKey, Character>.ValueCollection tmp = m_Charaters.Values;
			Dictionary<CharacterKey, Character>.ValueCollection.Enumerator it = tmp.GetEnumerator();
			for (int i = 0; i != tmp.Count; i++)
			{
				it.MoveNext();
				Character ch = it.Current;
				
				if (ch.obj == obj)
				{
					return ch;
				}
			}
			return null;
		}
		#endregion
        
	}
}
