/*
 * Configures one spawn point from XML, either an NPC or a box of wave monsters, and tracks the
 * characters it creates. SetAttribute rebuilds the runtime lists from the serialized arrays and
 * registers the point with FTNPCStrongholdGroup. GetAttribute does the reverse and also reads
 * patrol points from child FTPatrolPoint objects and from the BoxCollider. After loading, a
 * monster point with a main big wave gets a trigger box, while an NPC point waits for SceneLoadEnd
 * to request its NPC. startWaveMonster spawns monsters at random spots in the box, and the
 * RoleDestroy listener removes them again.
 */
using System.Xml.Serialization;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FTNPCStronghold : FTSceneObject
{
    [HideInInspector]
    public GameObject m_monster_model;
    /// <summary>
    /// This is the same list object as mBoxMonsters, so callers can change it; onMonsterCreate
    /// fills it asynchronously.
    /// </summary>
    public List<Character> monsters
    {
        get { return mBoxMonsters; }
    }
	[HideInInspector]
	public Attribute attribute = new Attribute();
    private List<Character> mBoxMonsters = new List<Character>();
    private Character mNPC;
    private List<string> m_Audios = new List<string>();

	/// <summary>
	/// The ignored lists patrolPoints_, hatredParentsId_ and the three boxMonster lists each have
	/// an array twin that XmlSerializer writes; which member of each pair carries the underscore
	/// varies.
	/// </summary>
	[System.Serializable]
	[XmlRootAttribute("FTNPCStronghold")]
	public class Attribute : FTSceneObject.ObjectAttribute
	{
		public enum Type
		{
			NPC,
			Monster,
		}

		public enum PatrolType
		{
			Circle,
			PingPong,
		}

		public enum HatredType
		{
			Initiative,
			Passive,
		}
		
		[XmlAttribute]
		public Type type = Type.Monster;
		[XmlAttribute]
        public string audioName;
        [XmlAttribute]
		public string npcId;
		[XmlAttribute]
		public string name;
        
        [XmlAttribute]
        public string assetName;

		[XmlAttribute]
		public PatrolType patrolType = PatrolType.PingPong;

		[XmlIgnore]
		public List<string> patrolPoints_ = new List<string>();
		[XmlAttribute]
		public string[] patrolPoints;

		[XmlAttribute]
		public HatredType hatredType;

		[XmlIgnore]
		public List<FTNPCStronghold> hatredParents_ = new List<FTNPCStronghold>();

		[XmlIgnore]
		public List<int> hatredParentsId_ = new List<int>();
		[XmlAttribute]
		public int[] hatredParentsId;

		[XmlAttribute]
		public int refreshTimer;

        /// <summary>
        /// The box monster id, asset name and count arrays are parallel by index: entry i names a
        /// type id, its asset and how many to spawn, and startWaveMonster reads counts at the same
        /// index as ids.
        /// </summary>
        [XmlAttribute]
        public string[] boxMonsterIds_;
        [XmlIgnore]
        public List<string> boxMonsterIds = new List<string>();
        [XmlAttribute]
        public string[] boxMonsterAssetNames_;
        [XmlIgnore]
        public List<string> boxMonsterAssetNames = new List<string>();
        [XmlAttribute]
        public int[] boxMonsterCounts_;
        [XmlIgnore]
        public List<int> boxMonsterCounts = new List<int>();
        [XmlIgnore]
        public List<GameObject> boxMonsters = new List<GameObject>();
        [XmlAttribute]
        public float boxCycleTime;
        [XmlAttribute]
        public int boxCycleCount;
        [XmlAttribute]
        public int boxHard = -1; // 怪物所属的难度，-1 表示普通难度怪物，这里为了安全起见，不能小于0.
        [XmlAttribute]
        public int Probability = 10000; // 怪物出现概率，10000:100%出现.

        [XmlAttribute]
        public bool boxIsMainWave;
        [XmlAttribute]
        public int boxWaveBig;
        [XmlAttribute]
        public int boxWaveSmall;

        [XmlAttribute]
        public string boxCenter;
        [XmlAttribute]
        public string boxSize;
	}

    /// <summary>
    /// This is the search value for FindMonsterByID. It is shared by every stronghold through a
    /// static field because List.Find takes a predicate with only one argument.
    /// </summary>
    static int m_find_id = 0;

    /// <summary>
    /// Returns true only when there is no NPC and every tracked monster has the BS_Die state. An
    /// empty list counts as ended, which includes the time before asynchronous spawns report back.
    /// </summary>
    public bool isWaveEnd()
    {
        if(mNPC != null)
        {
            return false;
        }
        foreach(Character cr in monsters)
        {
            FallenTitan.Monster mon = cr as FallenTitan.Monster;
            if(!mon.hasBodyState(BodyState.BS_Die))
            {
                return false;
            }
        }
        return true;
    }

    static bool FindMonsterByID(Character cr)
    {
        if (cr == null)
        {
            return false;
        }
        if (cr.typeId == m_find_id)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Returns the first tracked monster whose typeId matches, or null; null entries never match.
    /// </summary>
    public Character FindMonster(int type_id)
    {
        if (mBoxMonsters == null)
        {
            return null;
        }

        m_find_id = type_id;
        Character cr = mBoxMonsters.Find(FindMonsterByID);
        if (cr != null)
        {
            return cr;
        }

        return null;
    }

	public override FTComponent.FTAttribute GetAttribute()
	{
		// Patrol points are rebuilt from the children on every save, so the list is cleared first;
		// each point is stored as the text of its localPosition.
		attribute.patrolPoints_.Clear();

        // GetComponentsInChildren also includes a component on this object itself and, by default,
        // skips inactive children.
        FTPatrolPoint[] patrol_points = gameObject.GetComponentsInChildren<FTPatrolPoint>();
        foreach (FTPatrolPoint pp in patrol_points)
        {
            attribute.patrolPoints_.Add(pp.transform.localPosition.ToString());
		}

		attribute.patrolPoints = attribute.patrolPoints_.ToArray();

		attribute.hatredParentsId = attribute.hatredParentsId_.ToArray();

        attribute.boxMonsterIds_ = attribute.boxMonsterIds.ToArray();
        attribute.boxMonsterCounts_ = attribute.boxMonsterCounts.ToArray();
        attribute.boxMonsterAssetNames_ = attribute.boxMonsterAssetNames.ToArray();

        // Box data is refreshed only when a BoxCollider exists; otherwise the loaded boxCenter and
        // boxSize strings are kept.
        BoxCollider boxCollider = GetComponent<BoxCollider>();
        if (boxCollider != null)
        {
            attribute.boxCenter = boxCollider.center.ToString();
            attribute.boxSize = boxCollider.size.ToString();
		}

        return UpdateTransform(attribute);
	}

    public override void SetAttribute(FTComponent.FTAttribute attr)
	{
		base.SetAttribute(attr);

		attribute = attr as Attribute;

		// Loaded arrays are appended to the runtime lists without clearing those lists first.
		if (attribute.boxMonsterIds_ != null && attribute.boxMonsterIds_.Length > 0)
		{
            foreach (string id in attribute.boxMonsterIds_)
			{
                attribute.boxMonsterIds.Add(id);
			}
		}

		if (attribute.boxMonsterCounts_ != null && attribute.boxMonsterCounts_.Length > 0)
		{
            foreach (int count in attribute.boxMonsterCounts_)
			{
                attribute.boxMonsterCounts.Add(count);
			}
		}

        if (attribute.boxMonsterAssetNames_ != null && attribute.boxMonsterAssetNames_.Length > 0)
        {
            foreach (string name in attribute.boxMonsterAssetNames_)
            {
                attribute.boxMonsterAssetNames.Add(name);
            }
        }

        if (!string.IsNullOrEmpty(attribute.audioName))
        {
            // A comma list such as "a,b" adds two clips to m_Audios; an empty piece between two
            // commas is kept as an empty string.
            string[] voiceArry = attribute.audioName.Split(',');
            foreach (string voice in voiceArry)
            {
                m_Audios.Add(voice);
            }
        }

		// Registering also records this point's boxWaveBig in the group, which FindBoss uses
		// later.
		FTNPCStrongholdGroup.GetInstance().AddStronghold(this);
	}

    public override void OnCreateSceneObject()
    {
        // Only monster points get a trigger BoxCollider, sized from boxSize and centered on
        // boxCenter in local space.
        if (attribute.type == FTNPCStronghold.Attribute.Type.Monster)
		{
	        BoxCollider bc = gameObject.AddComponent<BoxCollider>();
            if (bc != null)
            {
				bc.size = FTComponent.StringToVector3(attribute.boxSize);
				bc.center = FTComponent.StringToVector3(attribute.boxCenter);
                bc.isTrigger = true;
            }
		}
    }

    /// <summary>
    /// The parent is created on first use under the scene manager and shared by every stronghold;
    /// Unity's null check also recreates it after the object has been destroyed.
    /// </summary>
    private static Transform waveParent
    {
        get
        {
            if (s_WaveBoxParent == null)
            {
                s_WaveBoxParent = new GameObject("WaveBoxParent").transform;
                s_WaveBoxParent.parent = FTSceneManager.GetManager().transform;
            }
            return s_WaveBoxParent;
        }
    }

    public override IEnumerator OnLoadedXml()
	{
        // Setup runs only for a point with no children; a point that has children skips both
        // branches and just yields once.
        if (transform.childCount == 0)
		{
            if (attribute.type == FTNPCStronghold.Attribute.Type.Monster)
            {
                // When a scene name is set, a main wave with a nonzero boxWaveBig is recorded in
                // LocalWaveManager with a trigger Bounds centered on attribute.position. The extra
                // bigwave object stays at the scene root and is not kept in m_WaveBox, so
                // OnDestroy leaves it alone.
                if (!string.IsNullOrEmpty(FTSceneManager.GetManager().sceneName))
                {
                    if (attribute.boxIsMainWave && attribute.boxWaveBig != 0)
                    {
                        WaveInfo info = new WaveInfo();
                        info.triggerBox = new Bounds(StringToVector3(attribute.position), StringToVector3(attribute.boxSize));
                        info.waveId = attribute.boxWaveBig;
                        LocalWaveManager.singleton().loacalWaveInfo.Add(info);

                        GameObject obj = new GameObject("bigwave" + attribute.boxWaveBig);
                        obj.transform.position = info.triggerBox.center;
                        obj.transform.localScale = Vector3.one;
                        BoxCollider bc = obj.AddComponent<BoxCollider>();
                        bc.size = StringToVector3(attribute.boxSize); ;
                        bc.isTrigger = true;
                    }
                }
                else
                {
                    // Without a scene name, a WaveBox on layer 13 under waveParent carries a
                    // MonsterTrigger for this big wave and is destroyed along with the stronghold.
                    if (attribute.boxWaveBig != 0 && attribute.boxIsMainWave)
                    {                                          
                        m_WaveBox = new GameObject("WaveBox" + attribute.boxWaveBig);

                        m_WaveBox.layer = 13;

                        Transform tr = m_WaveBox.transform;
                        tr.parent = waveParent;
                        tr.position = StringToVector3(attribute.position);
                        tr.localScale = Vector3.one;
                       
                        BoxCollider bc = m_WaveBox.AddComponent<BoxCollider>();
                        bc.size = StringToVector3(attribute.boxSize);
                        bc.isTrigger = true;

                        MonsterTrigger mt = m_WaveBox.AddComponent<MonsterTrigger>();
                        mt.waveId = attribute.boxWaveBig;
                    }
                }
            }
            else if (attribute.type == Attribute.Type.NPC)
            {
                // The NPC is requested only once the scene finishes loading; onSceneLoadEnd then
                // unregisters itself.
                ClientEvent.singleton().registerEvent(EventId.SceneLoadEnd, onSceneLoadEnd);
                yield break;
            }
		}
        yield return 0;
	}

    /// <summary>
    /// Cleans up what this point registered or created: the NPC, its group entry, both event
    /// listeners and the WaveBox.
    /// </summary>
    void OnDestroy()
    {
        if (mNPC != null)
        {
            mNPC.destory();
        }

        FTNPCStrongholdGroup.GetInstance().DeleteStronghold(this);

        ClientEvent.singleton().unregisterEvent(EventId.SceneLoadEnd, onSceneLoadEnd);
        ClientEvent.singleton().unregisterEvent(EventId.RoleDestroy, onRoleDestory);

        if (m_WaveBox != null)
        {
            Destroy(m_WaveBox);
        }
    }
    static Transform s_WaveBoxParent = null;
    private GameObject m_WaveBox = null;

    private void onSceneLoadEnd(EventId eveId, EventBase data)
    {
        if (attribute.type == Attribute.Type.NPC)
        {
            // Walks from the loaded scene to the current room's ground area and looks up the child
            // path npc/<npcId>. npcId must parse as an integer for Convert.ToInt32.
            SceneEvent e = data as SceneEvent;
            FTGameScene editor_scene = e.scene.GetComponentInChildren<FTGameScene>();
            FTGameRoom room = editor_scene.currentRoom;
            FTGroundArea ground_area = room.GetComponentInChildren<FTGroundArea>();
            GameObject area = ground_area.areaObj;
            Transform npcHolder = area.transform.Find("npc/" + attribute.npcId);
            if (npcHolder != null)
            {
                PrefabNpcCreate npc = new PrefabNpcCreate(npcHolder.gameObject, System.Convert.ToInt32(attribute.npcId), attribute.audioName);
                ClientEvent.singleton().sendEvent(EventId.CE_CREATE_NPC, npc);
            }
            ClientEvent.singleton().unregisterEvent(EventId.SceneLoadEnd, onSceneLoadEnd);
        }
    }

    public void startWaveMonster()
    {
        // Spawning needs a monster point, isRoleSee() to return true and at least one type id;
        // boxMonsterCounts must hold an entry for every id index.
        if (attribute.type == Attribute.Type.Monster && FTSceneManager.GetManager().isRoleSee() && attribute.boxMonsterIds.Count > 0)
        {
            // The box center is boxCenter offset by the world position only, so the rotation and
            // scale of this object are ignored.
            Vector3 center = StringToVector3(attribute.boxCenter) + this.transform.position;
            Vector3 size = StringToVector3(attribute.boxSize);
            
            for (int i = 0; i < attribute.boxMonsterIds.Count; i++)
            {
                for (int x = 0; x < attribute.boxMonsterCounts[i]; x++)
                {
                    PBMessage.GM_RoleEntryInfo msg = new PBMessage.GM_RoleEntryInfo();

                    float minX = center.x - size.x / 2;
                    float maxX = center.x + size.x / 2;
                    float minZ = center.z - size.z / 2;
                    float maxZ = center.z + size.z / 2;

                    // Each monster gets its own random x and z inside the box footprint. For
                    // example, center (10,0,20) and size (4,2,6) give x in 8..12 and z in 17..23,
                    // with y passed as 0.
                    float posX = UnityEngine.Random.Range(minX, maxX);
                    float posZ = UnityEngine.Random.Range(minZ, maxZ);

                    int roleTypeId = System.Convert.ToInt32(attribute.boxMonsterIds[i]);
           
                    Vector2 s_pos = FallenTitan.FTCharacterManager.GetManager().PosWorldToServer(new Vector3(posX, 0, posZ));
          
                    msg.posX = s_pos.x;
                    msg.posy = s_pos.y;
                    msg.id = msg.GetHashCode();
                    msg.type = (int)CharacterType.CT_Monster;
                    msg.typeId = roleTypeId;
                    msg.standPoint = 1; //camps: 1, evil

                    PBMessage.GM_BattleRoleInfo bri = null;
                    // bri is the same object that was added to fullInfo, so setting camps after
                    // the Add still reaches the message.
                    Character.getLocalMonsterDetails(roleTypeId, out bri);
                    if (bri != null)
                    {
                        msg.fullInfo.Add(bri);
                        msg.name = bri.name;
                        bri.camps = 1;
                    }

                    // Each monster is created by its own coroutine on this component, and
                    // onMonsterCreate runs when that coroutine finishes. Monsters therefore appear
                    // in the list over time, not by the time this method returns.
                    StartCoroutine(FallenTitan.FTCharacterManager.GetManager().addCharacter(msg, onMonsterCreate));
                }
            }
        }
    }

    private void onMonsterCreate(Character role)
    {
        mBoxMonsters.Add(role);
        role.controling = true;
    }

    public Character GetNPC()
    {
        return mNPC;
    }

    /// <summary>
    /// The RoleDestroy listener is registered in Start and removed in OnDestroy.
    /// </summary>
    void Start()
    {
        ClientEvent.singleton().registerEvent(EventId.RoleDestroy, onRoleDestory);
    }

    private void onRoleDestory(EventId eveId, EventBase data)
    {
        // Drops the destroyed character from the monster list and clears mNPC if it was the NPC,
        // so isWaveEnd stops waiting on it.
        Character ch = data.ch;
        if(monsters.Contains(ch))
        {
            monsters.Remove(ch);
        }
        if(mNPC == ch)
        {
            mNPC = null;
        }
    }
}
