/*
 * Defines the payload types passed with client events. Handlers receive an EventBase and cast it
 * to the concrete type, as AudioManager does with SetChange. Each payload carries a Character ch,
 * which the parameterless EventBase constructor fills with the local player. Subclasses that do
 * not chain to base(c) therefore get that default.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;
using PBMessage;



public class SceneEvent : EventBase
{
    public FTSceneMain scene;
    public SceneEvent(FTSceneMain s)
    {
        scene = s;
    }
}


/// <summary>
/// Base of every payload here; ch is the character the event concerns.
/// </summary>
public class EventBase
{
    public Character ch;
    public EventBase(Character c)
    {
        ch = c;
    }
    /// <summary>
    /// Runs implicitly for every subclass constructor that has no explicit base call.
    /// </summary>
    public EventBase()
    {
        ch = FTPlayerLocal.Instance();
    }
}

class BoolEvent : EventBase
{
    public bool b;
    /// <summary>
    /// The base default runs first, then ch is overwritten with c. CharacterIntEvent follows the
    /// same pattern.
    /// </summary>
    public BoolEvent (Character c, bool boolP)
	{
        ch = c;
        b = boolP;
	}
}

class UseDrugBottleEvent : EventBase
{
    public int m_cd;
    public int m_typeid;
    /// <summary>
    /// Chains explicitly to the local player, which matches what the parameterless base would set.
    /// </summary>
    public UseDrugBottleEvent(int cd,int typeid)
        : base(FTPlayerLocal.Instance())
    {
        m_cd = cd;
        m_typeid = typeid;
    }

}

class UnlockSystemType : EventBase
{
    public int m_typeId;

    public UnlockSystemType(int typeId) 
    {
        m_typeId = typeId;
    }

}

class CharacterExpType : EventBase
{
    public int m_typeId;
    public CharacterExpType(int typeId)
    {
        m_typeId = typeId;
    }
}

class AllSkillID : EventBase
{
    public List<int> m_AllSkillID;
    public AllSkillID(List<int> AllSkillID)
    {
        m_AllSkillID = AllSkillID;
    }
}

class CharacterIntEvent : EventBase
{
    public int i;
    public CharacterIntEvent(Character c, int intP)
    {
        ch = c;
        i = intP;
    }
}

class DamageEvent : EventBase
{
    public Character otherCh;
    public FallenTitan.postAttack attackInfo;
    public int damage;

    /// <summary>
    /// ch comes from c through the base constructor, and oc is stored separately as otherCh.
    /// </summary>
    public DamageEvent(Character c, Character oc,int da,FallenTitan.postAttack atIn)
        : base(c)
    {
        otherCh = oc;
        attackInfo = atIn;
        damage = da;
    }
}

class BuffEvent : EventBase
{
    public int buffId;
    public float time;

    public BuffEvent(Character c, int id,float t)
        : base(c)
    {
        buffId = id;
        time = t;
    }
}

class DropItemEvent : EventBase
{
    public FTDropItem dropItem;

    /// <summary>
    /// Passes null, so ch is null rather than the local player; EntranceEvent does the same.
    /// </summary>
    public DropItemEvent(FTDropItem di)
        : base(null)
    {
        dropItem = di;
    }
}

class EntranceEvent : EventBase
{
    public JumpPoint point;

    public EntranceEvent(JumpPoint dc)
        : base(null)
    {
        point = dc;
    }
}

class FirstBattleCreateRole : EventBase
{
    public GM_BattleRoleInfo m_role;
    public FirstBattleCreateRole(GM_BattleRoleInfo role)
    {
        m_role = role;
    }
}

class EntranceEffectEvent : EventBase
{
    /// <summary>
    /// Optional nested event data. It is null when the two-argument constructor is used, and
    /// EffectName and EffectPath stay null unless the five-argument constructor supplies them.
    /// </summary>
    public EventBase eveData;
    public Transform parent;
    public Vector3 pos;
    public string EffectName;
    public string EffectPath;

    public EntranceEffectEvent(Transform p, Vector3 ps)
	{
        parent = p;
        pos = ps;
	}

    public EntranceEffectEvent(EventBase Data, Transform p, Vector3 ps)
    {
        eveData = Data;
        parent = p;
        pos = ps;
    }
    public EntranceEffectEvent(EventBase Data, Transform p, Vector3 ps, string EN, string EP)
    {
        eveData = Data;
        parent = p;
        pos = ps;
        EffectName = EN;
        EffectPath = EP;
    }
}

class PrefabNpcCreate:EventBase
{
    /// <summary>
    /// Set once in the constructor and exposed read-only through the properties below.
    /// </summary>
    GameObject m_Obj;
    int m_NPCID;
    string m_NpcAudio;
    public PrefabNpcCreate(GameObject obj, int NPCID, string NPCAudio)
    {
        m_Obj = obj;
        m_NPCID = NPCID;
        m_NpcAudio = NPCAudio;
    }

    public string Audio
    {
        get { return m_NpcAudio; }
    }

    public GameObject Obj
    {
        get { return m_Obj; }
    }

    public int NPCID
    {
        get { return m_NPCID; }
    }
}

public class PrefabOrganCreate : EventBase
{
    public GameObject obj;
    public FTObstaleRole data;
    public PrefabOrganCreate(GameObject o, FTObstaleRole d)
    {
        obj = o;
        data = d;
    }
}

class EventEnterScene:EventBase
{
    public string m_scene_name;
    public GameObject m_parent;
    public EventEnterScene(string name, GameObject obj)
    {
        m_scene_name = name;
        m_parent = obj;
    }
}

class EventTaskFinished : EventBase
{
    public GMTask m_task;
    public EventTaskFinished(GMTask task)
    {
        m_task = task;
    }
}

class EventCameraCreate : EventBase
{
    public FTGameRoom.Attribute.CameraType m_camera_type;
    public EventCameraCreate(FTGameRoom.Attribute.CameraType camera_type)
    {
        m_camera_type = camera_type;
    }
}

class EventTriggerCamera : EventBase
{
    public FTTRigger m_trigger;
    public int m_step;
    /// <summary>
    /// Defaults to TypeNormal; the three-argument constructor overrides it.
    /// </summary>
    public TypeCameraControl m_camera_type = TypeCameraControl.TypeNormal;

    public EventTriggerCamera(FTTRigger trigger, int step)
    {
        m_trigger = trigger;
        m_step = step;
        m_camera_type = TypeCameraControl.TypeNormal;
    }
    public EventTriggerCamera(FTTRigger trigger, int step, TypeCameraControl camera_type)
    {
        m_trigger = trigger;
        m_step = step;
        m_camera_type = camera_type;
    }
}

class EventTriggerMonsterCreate : EventBase
{
    public FallenTitan.Monster m_monster;
    /// <summary>
    /// Passes the monster to base, so ch is the monster itself.
    /// </summary>
    public EventTriggerMonsterCreate(FallenTitan.Monster monster):base(monster)
    {
        m_monster = monster;
    }
}

class EventTriggerNoObstacleMonsterCreate : EventBase
{
    public FallenTitan.NoObstacleMonster m_monster;
    /// <summary>
    /// Unlike the event above, this one does not chain to base(monster), so ch stays the local
    /// player.
    /// </summary>
    public EventTriggerNoObstacleMonsterCreate(FallenTitan.NoObstacleMonster monster)
    {
        m_monster = monster;
    }
}


class SetChange : EventBase
{
    public SystemSetType setType;
    /// <summary>
    /// The initializer is always overwritten by the constructor.
    /// </summary>
    public bool val = true;
	public SetChange(SystemSetType st,bool v){
        setType = st;
        val = v;
    }

}
