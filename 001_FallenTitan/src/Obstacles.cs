/*
 * Builds static, destructible scene props as characters that die from any hit and then remove
 * themselves. createObstacle attaches an Obstacles component to a new object and calls initMono.
 * It then waits for setupRole, which forces one hit point before the base setup. Loading adopts a
 * prepared body model and its box collider, and init strips buffs, AI and networking. beAttack
 * feeds gotoDie, which plays the death animation and optional sound and starts a 2-second
 * countdown in Update that ends in destruction by the character manager.
 */
using UnityEngine;
using System.Collections;
using ZalveFen;
using PBMessage;
using FallenTitan;
using System.Text;

public class Obstacles : Character {
    readonly float m_DieKeepTime = 2;

    float m_DieTime = 0;
    bool m_IsDie = false;
    string m_AssertName;
    int m_Id;
    string m_DieAudio;

    protected void initMono(int typeId, int id, string dieAudio)
    {
        base.initMono(GTSceneManager.LAYER.OBSTACLES, CharacterType.CT_Obstacles);
        m_Id = id;
        m_TypeId = typeId;
        // Turns a bare audio name into a path, so "crate" becomes "motion/crate.mp3". An empty
        // name leaves m_DieAudio null, and no sound plays on death.
        if (!string.IsNullOrEmpty(dieAudio))
        {
            StringBuilder str = new StringBuilder();
            str.AppendFormat("motion/{0}.mp3",dieAudio);
            m_DieAudio = str.ToString();    
        }
    }

    /// <summary>
    /// Returns the type id as text, set only by parseData; before that it is null.
    /// </summary>
    public override string getAssertName()
    {
        return m_AssertName;
    }

    /// <summary>
    /// Skips base.Update, so the obstacle runs no per-frame character logic beyond its removal
    /// timer.
    /// </summary>
    protected override void Update()
    {
        if (obj == null)
            return;

        if (m_IsDie)
        {
            m_DieTime += Time.deltaTime;
            if (m_DieTime >= m_DieKeepTime)
            {
                m_IsDie = false;
                FTCharacterManager.GetManager().destoryCharacter(this);
            }
        }
    }
	
	/// <summary>
	/// The component is stored in the holder before setup finishes, so the caller can reach it
	/// while loading is still in progress. RoleCreate is sent only after setup, which lets
	/// listeners such as NoObstacleMonster.onSelfCreate find a fully placed obstacle.
	/// </summary>
	public static IEnumerator createObstacle(Character.Holder holder,Transform parent, PrefabOrganCreate data)
    {
        GameObject newObj = new GameObject("Obstacle");
        Obstacles ob = newObj.AddComponent<Obstacles>();
        ob.initMono(data.data.attribute.typeId,data.data.attribute.obstacleId,data.data.attribute.dieAudio);
		holder.ch = ob;
        yield return FTSceneManager.GetManager().StartCoroutine(holder.ch.setupRole(parent, data.obj));
		ClientEvent.singleton ().sendEvent (EventId.RoleCreate, new EventBase (holder.ch));
    }

	public override void destory ()
	{
		base.destory();		
	}
	
	public override IEnumerator setupRole(Transform parent, GameObject body)
    {
        // Fixed stats give every obstacle one hit point and camp 100. They are assigned before
        // base.setupRole, which may read details.
        GM_BattleRoleInfo battle = new GM_BattleRoleInfo();
        battle.maxHp = 1;
        battle.hp = 1;
        battle.camps = 100;
        this.details = battle;
        yield return FTSceneManager.GetManager().StartCoroutine(base.setupRole(parent, body));
		if (parent == null) {
			destory ();	
		}
	}

	/// <summary>
	/// Returns without loading when either the body or the root object is missing. Otherwise the
	/// prepared body is snapped under the root at the ground height from ComputeCharacterPosY,
	/// keeping its world rotation.
	/// </summary>
	protected override IEnumerator loadRoleBody(int tid, GameObject body, bool isBattle)
	{
        if (body == null)
            yield break;
        if (obj == null)
            yield break;
        m_BodyObj = body;
        Vector3 p = m_BodyObj.transform.position;
        p = FTCharacterManager.GetManager().ComputeCharacterPosY(p);
        obj.transform.position = p;

        obj.transform.rotation = m_BodyObj.transform.rotation;
        m_BodyObj.transform.parent = obj.transform;
        m_BodyObj.transform.localPosition = Vector3.zero;
        m_BodyObj.transform.localRotation = Quaternion.identity;
        BoxCollider co = m_BodyObj.GetComponent<BoxCollider>();
		
		// Size is scaled per axis. A box 2 wide and 3 tall on a body scaled 1.5 gives radius 3 and
		// height 4.5, which initPhysicCollider later uses.
		if(co != null)
        {
            m_Radius = co.size.x * m_BodyObj.transform.localScale.x;
            m_Height = co.size.y * m_BodyObj.transform.localScale.y;
        }

        initCollider(null);

        if(m_Animation != null)
        {
            m_Animation = null;
        }

		MotionMachine machine = new MotionMachine(EquipMotionType.MGT_SingleHand);
		// The idle clip, when present, loops so the prop does not freeze after one play.
		if(bodyObj.animation["idle"] != null)
		{
			bodyObj.animation["idle"].wrapMode = WrapMode.Loop;
			bodyObj.animation.Play("idle");
		}

        initPhysicCollider(null);
        init();
	}

    /// <summary>
    /// Builds the physics proxy once; later calls find m_Collider set and do nothing. The rigidbody
    /// is kinematic, without gravity, and locked in rotation and Y, so it blocks movers without
    /// being pushed. The box is 90% of the radius wide and 80% of the height tall, centred at half
    /// height. Mass is π·r²·h, so radius 1 and height 2 give 6.28.
    /// </summary>
    protected override void initPhysicCollider(RoleConfig config)
    {
        if (m_Collider == null)
        {
            m_Collider = new GameObject("collider");
            m_ColliderTran = m_Collider.transform;
            m_ColliderTran.parent = obj.transform;
            m_ColliderTran.localPosition = Vector3.zero;
            m_ColliderTran.localRotation = Quaternion.identity;
            var body = m_Collider.AddComponent<Rigidbody>();
            body.useGravity = false;
            body.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePositionY;
            body.drag = 5;

            var co = m_Collider.AddComponent<BoxCollider>();
            if(co != null)
            {
                co.size = new Vector3(radius * 0.9f, height * 0.8f, radius *0.9f);
                co.center = new Vector3(0, height * 0.5f, 0);
            }

            var rig = m_Collider.GetComponent<Rigidbody>();
            if (rig != null)
            {
                float mass = radius * radius * 3.14f * height;
                rig.mass = mass;
                rig.isKinematic = true;
            }
        }
    }

    protected override void showHightLight()
    {
        return;
    }

    override protected void init()
    {
        base.init();
        if(obj != null)
            obj.name = "obstacles " + m_Id;

        // Obstacles carry no buffs, AI or network receiver. The sender reference is only cleared,
        // not destroyed.
        Object.Destroy(m_Buffs);
        m_Buffs = null;
        if (m_Ai != null)
            Object.Destroy(m_Ai);

        if (m_NetReciver != null)
        {
            m_NetReciver.destory();
            m_NetReciver = null;
        }
        if (m_NetSender != null)
        {
            m_NetSender = null;
        }
    }

    protected override string fbxPath()
    {
        return "anim/obstacles/";
    }

    public override int id
    {
        get
        {
            return m_Id;
        }
    }

    /// <summary>
    /// Whatever the base attack result, any hit kills the obstacle and notifies the server.
    /// </summary>
    public override RoleMotionType beAttack(Character hiter, postAttack attachInfo, GameObject damager)
    {
        RoleMotionType re = base.beAttack(hiter, attachInfo, damager);

        gotoDie(true);

        return re;
    }

    override protected void parseData(GM_RoleEntryInfo data)
    {
        base.parseData(data);
        m_Id = data.id;
        m_TypeId = data.typeId;
        m_AssertName = System.Convert.ToString(m_TypeId);
    }

    public override bool setDirection(Vector3 dir)
    {
        return base.setDirection(dir);
    }

    public override bool translate(Vector3 tran)
    {
        return base.translate(tran);
    }

    public override bool setPos(Vector3 p)
    {
        return base.setPos(p);
    }

    override protected void computeGravity()
    {

    }

    override protected void initPathFinding()
    {

    }

    /// <summary>
    /// Moves the body's box onto the root, scaled by the x scale only, then removes the original. A
    /// box of size (1,2,1) on a body scaled 2 becomes (2,4,2). The root box is stored as
    /// m_CharacterCollider so gotoDie can remove it.
    /// </summary>
    override protected void initCollider(RoleConfig data)
    {
        BoxCollider bg = bodyObj.GetComponent<BoxCollider>();
        BoxCollider bc = obj.AddComponent<BoxCollider>();

        if (bg != null)
        {
            bc.size = bg.size * bodyObj.transform.localScale.x;
            bc.center = bg.center * bodyObj.transform.localScale.x;

            Object.Destroy(bg);
        }
        m_CharacterCollider = bc;

    }

    /// <summary>
    /// The death clip and sound start before the base death. Destroying the hit collider afterwards
    /// stops further hits during the 2-second fade-out.
    /// </summary>
    public override void gotoDie(bool notifyServer)
    {
        bodyObj.animation.Play("die");
        if (!string.IsNullOrEmpty(m_DieAudio))
        {
            StartCoroutine(AudioManager.singleton().play3DEff(m_DieAudio, this.obj));
        }
        base.gotoDie(notifyServer);
        m_IsDie = true;
        m_DieTime = 0;
        Object.Destroy(m_CharacterCollider);
    }

    override protected void initBuff()
    {
    }

    protected override void showDamage(int damage, postAttack damageInfo, Character damager)
    {
    }
}
