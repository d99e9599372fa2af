/*
 * Drives a monster that waits idle until an opposing character comes close, then runs an entry
 * sequence and joins combat. setupRole picks the entry behaviour and subscribes to RoleCreate.
 * onSelfCreate searches all characters for the nearest opponent, and onRoleMove checks only the
 * character in the event. Whichever first finds one in range starts the entry and unsubscribes
 * both handlers. Update ticks the entry object each frame and, after gotoDie, counts down before
 * the character manager removes the monster.
 */
using UnityEngine;
using PBMessage;
using System.Collections;
using ZalveFen;
using System.Collections.Generic;
using System.Xml;

namespace FallenTitan
{
    public class NoObstacleMonster : Character
    {
        /// <summary>
        /// Seconds the body stays in the scene after gotoDie before Update asks the character
        /// manager to destroy it.
        /// </summary>
        readonly float m_DieKeepTime = 5;
        float m_DieTime = 0;
        bool m_IsDie = false;
		int m_Id = 0;
		EnterBattle m_EnterBattle;
        public NoObstacleMonster() { }
        public static readonly float p_DefaultVisibleScope = 30;
        public static float p_VisibleScope = p_DefaultVisibleScope;

        /// <summary>
        /// A monsterId of 0 keeps whatever m_TypeId already holds. When isRoleSee is true, the
        /// instance also takes local control and uses its own hash code as a provisional id, which
        /// parseData replaces with the server id if it runs.
        /// </summary>
        public void initMono(int monsterId)
        {
            base.initMono(GTSceneManager.LAYER.MONSTER, CharacterType.CT_NoobstacleMonster);
			if (monsterId != 0) {
			    this.m_TypeId = monsterId;	
			}
            if (FTSceneManager.GetManager().isRoleSee())
            {
                controling = true;
                m_Id = this.GetHashCode();
            }
        }

        public void initMono()
        {
            base.initMono(GTSceneManager.LAYER.MONSTER, CharacterType.CT_NoobstacleMonster);
        }

        protected override void Update()
        {
            if (obj == null)
                return;

            base.Update();

            // The timer runs from the frame gotoDie resets it. At 60 frames per second, about 300
            // frames of 1/60 s reach the 5-second limit, and clearing m_IsDie first keeps the
            // destroy request from being sent twice.
            if (m_IsDie)
            {
                m_DieTime += Time.deltaTime;
                if (m_DieTime >= m_DieKeepTime)
                {
                    m_IsDie = false;
                    FTCharacterManager.GetManager().destoryCharacter(this);
                }
            }

			if (m_EnterBattle != null)
			{
				m_EnterBattle.update();
			}
        }

		/// <summary>
		/// Tears down the entry object before the base teardown, and drops both RoleCreate
		/// subscriptions so the handlers stop firing on a destroyed monster.
		/// </summary>
		public override void destory()
		{
			if (m_EnterBattle != null)
			{
				m_EnterBattle.destory();
				m_EnterBattle = null;
			}
			ClientEvent.singleton().unregisterEvent(EventId.RoleCreate,onRoleMove);
			ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onSelfCreate);

			base.destory();
		}

		override protected void parseData(GM_RoleEntryInfo data)
		{
			base.parseData(data);
            m_Id = data.id;
            this.m_TypeId = data.typeId;
		}

		protected override IEnumerator loadRoleBody(int tid, GameObject body, bool isBattle)
		{
			yield return FTSceneManager.GetManager().StartCoroutine(base.loadRoleBody(tid, body, isBattle));

		}

		protected override IEnumerator setupRole (Transform parent)
		{
			yield return FTSceneManager.GetManager().StartCoroutine(base.setupRole(parent));

		    // A details record flagged iszero gets the plain EnterBattle. Otherwise the role XML
		    // chooses: showType 1 gives MotionEnterBattle, and any other value, a missing
		    // attribute or missing XML gives EnterWithParticle. A non-numeric showType makes
		    // Convert.ToInt32 throw.
		    if(details != null&&details.iszero == true)
            {
                m_EnterBattle = new EnterBattle(this);
            }
            else
            {
                XmlElement xml = RoleConfigData.singleton().getXmlData(getAssertName());
                if (xml != null)
                {
                    if (xml.HasAttribute("showType"))
                    {
                        int showType = System.Convert.ToInt32(xml.GetAttribute("showType"));
                        if (showType == 1)
                        {
                            m_EnterBattle = new MotionEnterBattle(this);
                        }
                        else
                        {
                            m_EnterBattle = new EnterWithParticle(this);
                        }
                    }
                    else
                    {
                        m_EnterBattle = new EnterWithParticle(this);
                    }
                }
                else
                {
                    m_EnterBattle = new EnterWithParticle(this);
                }
            }
			if (m_EnterBattle != null) {
				m_EnterBattle.onLoadComplete();	
			}
			ClientEvent.singleton().registerEvent(EventId.RoleCreate,onRoleMove);
			ClientEvent.singleton().registerEvent(EventId.RoleCreate, onSelfCreate,this);
			// Destroying after the handlers are registered unregisters them again.
			if (parent == null) {
				destory();	
			}
		}

		/// <summary>
		/// Runs a full scan on each RoleCreate, so an opponent that already exists is found the
		/// next time any role is created. It does nothing once the entry has started.
		/// </summary>
		void onSelfCreate(EventId eveId, EventBase data)
		{
			if (m_EnterBattle == null)
				return;
			if (m_EnterBattle.isInBattle)
				return;
			Holder holder = new Holder();
			FTCharacterManager.GetManager().foreachCharacter(getTargetRole,holder);
			if (holder.ch != null)
			{
				m_EnterBattle.beginBattle(onEnterCompelete,holder.ch);
				ClientEvent.singleton().unregisterEvent(EventId.RoleCreate,onRoleMove);
				ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onSelfCreate);
			}
		}

		/// <summary>
		/// Callback for foreachCharacter that keeps the nearest opponent within
		/// Monster.p_VisibleScope, skipping allies and obstacles. The comparison uses &gt;=, so a
		/// tie replaces the holder: with one stored opponent at distance 10 and another at 10, the
		/// later one wins.
		/// </summary>
		void getTargetRole(Character ch,object data)
		{
			if (ch.standPoint == this.standPoint)
				return;
			if (ch.type == CharacterType.CT_Obstacles)
				return;
			Vector3 dis = ch.pos - this.pos;
			if (dis.magnitude > Monster.p_VisibleScope)
				return;
			Holder holder = data as Holder;
			if (holder.ch == null)
				holder.ch = ch;
			else if ((holder.ch.pos - this.pos).magnitude >= dis.magnitude)
				holder.ch = ch;
		}

		/// <summary>
		/// Checks only the event's character, with no obstacle filter. Exactly p_VisibleScope away
		/// counts as in range.
		/// </summary>
		void onRoleMove(EventId eveId,EventBase data)
		{
			if (m_EnterBattle == null)
				return;
			if (m_EnterBattle.isInBattle)
				return;
			if (data.ch.standPoint == this.standPoint)
				return;
			if ((data.ch.pos - this.pos).magnitude <= Monster.p_VisibleScope)
			{
				m_EnterBattle.beginBattle(onEnterCompelete,data.ch);
				ClientEvent.singleton().unregisterEvent(EventId.RoleCreate,onRoleMove);
                ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onSelfCreate);
			}
		}

		override protected void init()
		{
            base.init();
			// The name combines the id and the type id, so an id of 42 and type 1001 give
			// "NoObstacleMonster 42_1001".
			obj.name = "NoObstacleMonster " + m_Id + "_" + m_TypeId;
			// The monster only applies state received over the network and sends none of its own.
			m_NetReciver.setEnable(true);
			m_NetSender.setEnable(false);
		}

		protected override string fbxPath()
		{
			return "anim/monster/";
		}
		
		public override int id
		{
			get
			{
				return m_Id;
			}
		}

		/// <summary>
		/// Reports true when no entry object exists, so callers treat a monster that was never set
		/// up as already fighting.
		/// </summary>
		public bool isInBattle
		{
			get
			{
				if (m_EnterBattle == null)
					return true;
				return m_EnterBattle.isInBattle;
			}
		}

		protected override IEnumerator setupAi (RoleConfig data)
		{yield return 0;}

        void noEnterBattleWithoutAi()
        { 
            
        }

		/// <summary>
		/// Gives the role that triggered the entry one point of hatred, so the AI targets it first.
		/// </summary>
		void onEnterCompelete(Character triggerRole)
		{
			if (ai != null)
			{
				ai.addHatred(triggerRole,1);
			}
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

        /// <summary>
        /// Starts the removal countdown that Update checks.
        /// </summary>
        public override void gotoDie(bool notifyServer)
        {
            m_IsDie = true;
            m_DieTime = 0;
            base.gotoDie(notifyServer);
        }

        /// <summary>
        /// A monster whose obj is gone also counts as dead.
        /// </summary>
        public bool isDie()
        {
            if (m_IsDie == true)
                return true;
            if(obj == null)
            {
                return true;
            }
            return false;
        }
    }
}
