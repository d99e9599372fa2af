/*
 * Drives the local player character as a lazily created singleton. It loads the body, skills and
 * battle arrow, mirrors HP, MP and level into a static role-info record, and raises change events
 * when server data differs from it. Each frame it ticks skill cooldowns, a hit-protection window
 * and a combo timeout, then turns typed keys into character commands or on-screen skill button
 * clicks. The auto-path part resolves NPC, dungeon and monster targets through jump points and
 * city data. A request that cannot finish in the current scene is parked in a static cache, which
 * ContinueFind or the RoleCreate event later resumes. Arrival at an NPC raises ClickNpc, which
 * leads on to opening the NPC window.
 */
using UnityEngine;
using System.Text;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using ZalveFen;


namespace FallenTitan
{
    public class FTPlayerLocal : Player
    {
        public static int accountId;
        public static int areaId;
        public static string serverName;

        /// <summary>
        /// Pairs a battle server info message with a dungeon record; both fields are allocated with
        /// the object, so neither starts out null.
        /// </summary>
        public class DungeonInfo
        {
            public PBMessage.GM_BattleFBServerInfo server = new PBMessage.GM_BattleFBServerInfo();
            public FTWorldInformation.Dungeon dungeon = new FTWorldInformation.Dungeon();
        }

        /// <summary>
        /// Scans the jump points, skipping city points and any without a BoxCollider, for the first
        /// one whose box contains the player. It then sends the player to that point's position
        /// plus the center of its outBound. If no box holds the player, nothing happens.
        /// </summary>
        public void backToEntrance()
        {
            var cityPoints = JumpPointManager.singleton().jumpPoints;
            foreach (var point in cityPoints)
            {
                if (point.type == OutPosType.OPT_CITY)
                    continue;
                BoxCollider box = point.GetComponent<BoxCollider>();
                if (box == null)
                    continue;
                if (box.bounds.Contains(Instance().pos))
                {
                    toPos(point.transform.position + point.outBound.center);
                    break;
                }
            }
        }
       

        /// <summary>
        /// Selects the key map in Update: true routes keys to the on-screen skill buttons through
        /// exeSkill, and false maps them straight to character commands. It is set to true here and
        /// again in initMono.
        /// </summary>
        private bool m_IsTruelyCd = true;

        static FTPlayerLocal mInstance = null;
        /// <summary>
        /// Builds the singleton on first call: a new GameObject named LocalPlayer on layer 14, with
        /// m_FindingType set to 3 and initMono run. The component is left disabled, so Update does
        /// not run until setupRole enables it.
        /// </summary>
        public static FTPlayerLocal Instance()
        {
            if (mInstance == null)
            {
                
                mInstance = new GameObject("LocalPlayer") { layer = 14 }.AddComponent<FTPlayerLocal>();
                mInstance.m_FindingType = 3;
                mInstance.initMono();
                mInstance.enabled = false;
            }

            return mInstance;
        }

        public static float DistanceToCamera = 17f;
       
        public static readonly float UILocalScale = 3.7f;

        /// <summary>
        /// Static, so the stats survive logout and re-creation. ForChangeValue slots are used
        /// consistently in this class: 2 level, 3 max HP, 4 HP, 6 max MP, 7 MP. The profession and
        /// id properties read from this record.
        /// </summary>
        public static Role_BaseInfo roleInfo = new Role_BaseInfo();
        GameObject m_local_light = null;
        RoleReliveEff m_RoleReliveEff;
        /// <summary>
        /// Sends RoleDestroy first, while details and the body states are still set. It then resets
        /// combo, buffs and AI and disables the component. The GameObject and singleton stay
        /// intact; logout does the deeper teardown through base.destory.
        /// </summary>
        public override void destory()
        {
            ClientEvent.singleton().sendEvent(EventId.RoleDestroy, new EventBase(this));
            details = null;
            m_BodyState.Clear();

            m_CurrentCombo = 0;
            m_ComboTime = -1;

            if (m_Buffs != null)
                m_Buffs.onDie();

            if (m_Ai != null)
            {
                m_Ai.target = null;
                m_Ai.setEnable(false);
            }
            enabled = false;
        }

        /// <summary>
        /// Runs once, from Instance. It registers the ClickNpcEnd and SkillChange handlers and
        /// creates the skill cooldown tracker. In role-see mode it also pulls type id, profession,
        /// skills, buffs and the unmatched state from the scene manager, and sets m_NeedFreshSkill
        /// so the next setupSkill builds the skill manager.
        /// </summary>
        void initMono()
        {
            base.initMono(GTSceneManager.LAYER.LOCAL_PLAYER, CharacterType.CT_Player);

            controling = true;
            // The camera's arrival at an NPC that auto-path walked to opens its window and ends the search.
            ClientEvent.singleton().registerEvent(EventId.ClickNpcEnd, ReceiveNpcCameraEnd);

            m_SkillCooling = new SkillCooling();

            if (FTSceneManager.GetManager().isRoleSee())
            {
                m_TypeId = RoleConfigData.stringToTypeid(FTSceneManager.GetManager().roleName);
                roleInfo.m_profession = (int)FTSceneManager.GetManager().profession;
                // The component's hash code serves as the role id and is also copied into the
                // static battle id.
                roleInfo.m_RoleID = GetHashCode();
                p_BattleId = roleInfo.m_RoleID;

                if (FTSceneManager.GetManager().unmatched)
                    addBodyState(BodyState.BS_Unmatched, "system");
                
                m_SkillData = FTSceneManager.GetManager().skillData;

                m_NeedFreshSkill = true;
            }

            ClientEvent.singleton().registerEvent(EventId.SkillChange, skillDataChange);
            m_IsTruelyCd = true;
        }

        /// <summary>
        /// Hooked to the start of the idle animation in setupRole. If the joystick is still held
        /// when idle begins, the player goes straight back to running, so a held stick keeps moving
        /// the player.
        /// </summary>
        void onIdleBegin(RoleMotionType motion, float time)
        {
            Vector3 joydir = FTJoyStick.GetJoyStick().getJoyStickDir();
            if (joydir != Vector3.zero)
            {
                exeCommand(CharacterCommand.CC_Run);
            }
        }
     
        /// <summary>
        /// Runs the base coroutine on the scene manager and waits for it to finish.
        /// </summary>
        protected override IEnumerator setupAi(RoleConfig data)
        {
            yield return FTSceneManager.GetManager().StartCoroutine(base.setupAi(data));
        }

        /// <summary>
        /// The isBattle argument is ignored; the base loader always receives true.
        /// </summary>
        protected override IEnumerator loadRoleBody(int tid, GameObject body, bool isBattle)
        {
            yield return FTSceneManager.GetManager().StartCoroutine(base.loadRoleBody(tid, body, true));
        }

        /// <summary>
        /// Always stores the XML, so skillDataChange can rebuild from it later. The SkillManager is
        /// created on first use and refreshed after that, but only while m_NeedFreshSkill is set;
        /// the flag is then cleared.
        /// </summary>
        protected override void setupSkill(XmlElement data)
        {
            m_SkillXmlData = data;
            if (m_NeedFreshSkill)
            {
                if (m_Skills == null)
                {
                    m_Skills = new SkillManager(this, data);
                }
                else
                {
                    m_Skills.refreshData(data);
                }

                m_NeedFreshSkill = false;
            }
        }

        /// <summary>
        /// Enables the component and works out from the main scene id whether this is a battle
        /// scene. On first load it runs the full base setup. On a reload it only idles, re-places
        /// the pet and announces it with RoleCreate. Finally it wires the idle hook, runs init and
        /// marks the role as loaded.
        /// </summary>
        protected override IEnumerator setupRole(Transform parent)
        {
            enabled = true;
            bool isBattle = false;
            FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();
            if ( mainScene != null )
            {
                int sceneId = mainScene.id;
                isBattle = FTSceneMain.isBattleId(sceneId);
            }
            if (!m_IsLoaded)
                yield return FTSceneManager.GetManager().StartCoroutine(base.setupRole(parent));
            else
            {
				
                toIdle();

                if (m_Pet != null)
                {
                    // TransformPoint turns the local offset (0, 0, -1) into a world position one
                    // unit behind the player, along its own facing.
                    m_Pet.setPos(tran.TransformPoint(0, 0, -1));
                    FTCharacterManager.GetManager().addLocalCharacter(m_Pet);
                    ClientEvent.singleton().sendEvent(EventId.RoleCreate, new EventBase(m_Pet));
                }
            }

            // The arrow is loaded only in battle scenes and only when it does not exist yet. An
            // existing arrow is shown or hidden to match the scene type.
            if ( m_Arrow == null )
            {
                if( isBattle )
                {

                    string resName = "effect/SceneEff/playerArrow/playerArrow.prefab";

                    GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
                    // The prefab is loaded under obj, and the holder receives the instance when
                    // the coroutine ends.
                    yield return FTSceneManager.GetManager().StartCoroutine(Helper.loadObject(resName, holder, obj));
                    m_Arrow = holder.obj;
                }
            }
            else
                m_Arrow.SetActive(isBattle);

            bool useLight = false;
            if (useLight && m_local_light == null)
            {
                m_local_light = new GameObject("player around light");
                GameObject light = m_local_light;
                light.transform.parent = obj.transform;
                light.transform.localPosition = FTComponent.StringToVector3(FTLight.Instance().attribute.GroundAroundLightPos);
                Light lit = light.AddComponent<Light>();
                lit.type = LightType.Point;
                lit.color = FTComponent.stringToColor(FTLight.Instance().attribute.GroundAroundLightColor);
                lit.range = FTLight.Instance().attribute.GroundAroundLightRange;
                lit.intensity = FTLight.Instance().attribute.GroundAroundLightIntensity;
                lit.renderMode = LightRenderMode.ForcePixel;
                lit.cullingMask = GTSceneManager.GetLayerMask(GTSceneManager.LAYER.GROUND);
            }
            

            // In role-see mode the loaded details are copied into roleInfo, so the first parseData
            // compares against these values.
            if (FTSceneManager.GetManager().isRoleSee())
            {
                roleInfo.ForChangeValue(3, m_Details.maxHp);
                roleInfo.ForChangeValue(4, m_Details.hp);
                roleInfo.ForChangeValue(7, m_Details.mp);
                roleInfo.ForChangeValue(6, m_Details.maxMp);
                roleInfo.ForChangeValue(2, m_Details.level);
                foreach (int buffId in FTSceneManager.GetManager().buffs)
                {
                    // Each preset buff gets a duration of 100000000, so it does not run out during
                    // normal play.
                    addBuff(buffId, 100000000f);
                }
            }
			
			// Without an animation component the idle-joystick resume is never wired up.
			if( m_Animation != null )
				m_Animation.addAnimEvent(RoleMotionType.RMT_Idle, 0.0f, onIdleBegin);

            init();

            // Set last; the next setupRole then takes the reload branch until logout clears it.
            m_IsLoaded = true;


        }

        public override bool translate(Vector3 tran)
        {
            return base.translate(tran);
        }

        const float m_ComboKeepTime = 3f;
        /// <summary>
        /// A value of -1 means no combo is running. Otherwise it counts seconds since the last
        /// landed hit, and Update resets the combo after 3 seconds.
        /// </summary>
        float m_ComboTime = -1;
		protected override void Update()
		{
            // Timers and camera update before the input check, so they still run in frames with no
            // typed key.
            base.Update();
            if (m_SkillCooling != null)
                m_SkillCooling.update();

            // Seconds since the last hit taken; onBeAttack resets it to 0 and uses it to decide
            // whether hits are chained.
            m_BeAttackSpaceTime += Time.deltaTime;
            if (m_IsInProtect)
            {
                m_ProtectTime += Time.deltaTime;
                // Protection lasts 3 seconds. It removes BS_Steel under the same "attack_protect"
                // tag that onBeAttack used when adding it, and the hit counter starts again from
                // 0.
                if (m_ProtectTime >= 3.0f)
                {
                    m_IsInProtect = false;
                    removeBodyState(BodyState.BS_Steel, "attack_protect");
                    m_ProtectTime = 0.0f;
                    m_BeAttackCount = 0;
                }
            }

            if (m_ComboTime != -1)
            {
                m_ComboTime += Time.deltaTime;
                if (m_ComboTime >= m_ComboKeepTime)
                {
                    m_ComboTime = -1;
                    m_CurrentCombo = 0;
                }
            }

            FTCameraControlManage.GetInstance().update();
			
			// Input.inputString holds the characters typed this frame. Two keys in one frame give
			// a two-character string such as "qe", which matches no case, so nothing runs.
			string input = Input.inputString;
			if ( input == string.Empty )
				return;
            // Direct map: digits play motions, q to p fire skill commands 1 to 9, and the
            // remaining letters move, emote or stop the player.
            if (!m_IsTruelyCd)
            {
                switch (input)
                {
                    case "1":
                        exeCommand(CharacterCommand.CC_Attack);
                        break;
                    case "2":

                        exeCommand(CharacterCommand.CC_BeAttack);
                        break;

                    case "3":
                        exeCommand(CharacterCommand.CC_Die);
                        break;

                    case "4":
                        exeCommand(CharacterCommand.CC_BeatBack);
                        break;

                    case "5":
                        exeCommand(CharacterCommand.CC_BlowFly);
                        break;

                    case "6":
                        exeCommand(CharacterCommand.CC_Walk);
                        break;

                    case "7":
                        exeCommand(CharacterCommand.CC_WalkBack);
                        break;

                    case "8":
                        exeCommand(CharacterCommand.CC_WalkLeft);
                        break;

                    case "9":
                        exeCommand(CharacterCommand.CC_WalkRight);
                        break;

                    case "q":
                        exeCommand(CharacterCommand.CC_Skill_1);
                        break;

                    case "e":
                        exeCommand(CharacterCommand.CC_Skill_2);
                        break;

                    case "r":
                        exeCommand(CharacterCommand.CC_Skill_3);
                        break;

                    case "t":
                        exeCommand(CharacterCommand.CC_Skill_4);
                        break;

                    case "y":
                        exeCommand(CharacterCommand.CC_Skill_5);
                        break;

                    case "u":
                        exeCommand(CharacterCommand.CC_Skill_6);
                        break;

                    case "i":
                        exeCommand(CharacterCommand.CC_Skill_7);
                        break;

                    case "o":
                        exeCommand(CharacterCommand.CC_Skill_8);
                        break;

                    case "p":
                        exeCommand(CharacterCommand.CC_Skill_9);
                        break;

                    // WASD sets a world-axis direction before running: a is -x, d is +x, w is +z
                    // and s is -z.
                    case "a":
                        setDirection(new Vector3(-1, 0, 0));
                        exeCommand(CharacterCommand.CC_Run);
                        move();
                        break;

                    case "s":
                        setDirection(new Vector3(0, 0, -1));
                        exeCommand(CharacterCommand.CC_Run);
                        move();
                        break;

                    case "d":
                        setDirection(new Vector3(1, 0, 0));
                        exeCommand(CharacterCommand.CC_Run);
                        move();
                        break;

                    case "w":
                        setDirection(new Vector3(0, 0, 1));
                        exeCommand(CharacterCommand.CC_Run);
                        move();
                        break;
					
					case "v":
						exeCommand(CharacterCommand.CC_Enter);
						break;
						
					case "b":
						exeCommand(CharacterCommand.CC_Dance1);
						break;
						
					case "j":
						exeCommand(CharacterCommand.CC_Win);
						break;

                    case "k":
						exeCommand(CharacterCommand.CC_Mining);
						break;

                    case "l":
						exeCommand(CharacterCommand.CC_Relive);
						break;

                    case "z":
                        stop();
                        break;

                    case "x":
                        toIdle();
                        break;

                    case "m":
                        // Walks to the scene manager's child named astarTarget; if that child is
                        // missing, the key does nothing.
                        Transform pos = FTSceneManager.GetManager().transform.Find("astarTarget");
                        if (pos != null)
                            toPos(pos.position);
                        break;
                }
            }
            else
            {
                // UI map: 1 attacks directly, 2 and 3 press the roll and run buttons, and q, w, e
                // and r press skill slots 1 to 4. It takes the same path as tapping those buttons.
                switch (input)
                {
                    case "1":
                        exeCommand(CharacterCommand.CC_Attack);
                        break;
                    case "2":

                        exeSkill(5);
                        break;

                    case "3":

                        exeSkill(6);
                        break;

                    case "q":

                        exeSkill(1);
                        break;

                    case "w":
                        exeSkill(2);
                        break;

                    case "e":
                        exeSkill(3);
                        break;

                    case "r":
                        exeSkill(4);
                        break;
                }
            } 
		}

        public override IEnumerator changePet(int petId)
        {
            yield return StartCoroutine(base.changePet(petId));
        }
		
		/// <summary>
		/// Builds a path under the UI camera. Id 5 gives roll, id 6 gives run, and ids 1 to 4 give
		/// skills/skill_N; any other id returns. For example, id 3 resolves to "Panel/Anchor
		/// BottomRight/skills/skill_3/texture_btn". A missing scene, camera, transform or
		/// SkillInfor ends the call silently.
		/// </summary>
		private void exeSkill(int id)
		{
			FTSceneMain firstScene = FTSceneManager.GetManager().getMainScene();
			if (firstScene == null)
				return;
			Camera uiCamera = firstScene.getUICamera();
			if (uiCamera == null)
				return;
			string roadPath = "Panel/Anchor BottomRight/";
			if (id == 5)
			{
				roadPath += "roll";
			}
			else if (id == 6)
			{
				roadPath += "run";
			}
			else
			{
				if (id >= 1 && id <= 4)
				{
					roadPath += "skills/skill_" + id;
				}
				else
				{
					return;
				}
			}
			Transform sp = uiCamera.transform.Find(roadPath + "/texture_btn");
			if (sp == null)
				return;
			SkillInfor skillInfor	= sp.GetComponent<SkillInfor>();
			if (skillInfor == null)
				return;
			skillInfor.click();
		}
		
        /// <summary>
        /// Both values come from the static roleInfo, so they reflect the last initMono or initdata
        /// call.
        /// </summary>
        public override Profession profession
        {
            get { return (Profession)roleInfo.m_profession; }
        }
		
        public override int id
        {
            get { return roleInfo.m_RoleID; }
        }

        /// <summary>
        /// Static, so the setter changes the battle id seen through any instance; initMono seeds it
        /// with the role id.
        /// </summary>
        static int p_BattleId;
        public override int battleId
        {
            get { return p_BattleId; }
            set { p_BattleId = value; }
        }

        /// <summary>
        /// Outside role-see mode this defers to the base. Inside it, the role name is parsed as an
        /// integer type id. Ids from 1700000 to 2000000 inclusive use "anim/machine/", for example
        /// 1800000. A name that does not parse, such as "abc", makes int.Parse throw; the exception
        /// is logged and "anim/character/" is returned.
        /// </summary>
        protected override string fbxPath()
        {
            if( !FTSceneManager.GetManager().isRoleSee() )
                return base.fbxPath();

            try
            {
                string roleName = FTSceneManager.GetManager().roleName;
                int typeid = int.Parse(roleName);
                if (typeid >= 1700000 && typeid <= 2000000)
                    return "anim/machine/";
                else
                    return base.fbxPath();
            }
            catch (System.Exception e)
            {
                Debug.LogException(e);
                return "anim/character/";
            }
        }

        /// <summary>
        /// Hit-protection tuning: a hit within 3 seconds of the previous one counts as chained, and
        /// 3 chained hits start protection.
        /// </summary>
        const float m_BeAttackDistance = 3;
        const int m_BeAttackCountMax = 3;
        int m_BeAttackCount = 0;
        bool m_IsInProtect = false;
        float m_BeAttackSpaceTime = 0.0f;
        float m_ProtectTime = 0.0f;

        /// <summary>
        /// Moves the audio listener back to the scene manager before stripping obj, which init had
        /// given the listener. It then tears down the body and clears the skill and combo state.
        /// m_IsLoaded becomes false, so the next setupRole does a full load on the same singleton
        /// GameObject.
        /// </summary>
        public void logout()
        {
            AudioManager.singleton().addAudioListen(FTSceneManager.GetManager().gameObject);
            base.destory();
            if (m_SkillData != null)
                m_SkillData.Clear();
            m_SkillXmlData = null;
            details = null;
            m_CurrentCombo = 0;
            m_ComboTime = -1;
            m_IsLoaded = false;
            m_NeedFreshSkill = false;

            tran.parent = null;
            // Destroy in Unity takes effect at the end of the frame, so childCount does not drop
            // during the loop and each index reaches a distinct child.
            for ( int i = 0; i != tran.childCount; ++i )
            {
                Destroy(tran.GetChild(i).gameObject);
            }
            foreach (var it in obj.GetComponents<Component>())
            {
                // Every component except this one and the Transform is removed; the Transform
                // cannot be destroyed, and this component is the singleton.
                if (it != (Component)mInstance && it != (Component)tran)
                    Destroy(it);
            }
            ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onRoleCreate);
        }

        /// <summary>
        /// Copies the server role record into the static roleInfo and takes the display name from
        /// it.
        /// </summary>
        public void parseRoleBaseInfo(PBMessage.GM_CheckRoleInfo info)
        {
            roleInfo.initdata(info);
            

            m_Name = info.name;
        }
       
       

        uint m_CurrentCombo = 0;
        bool m_IsLoaded = false;
        SkillCooling m_SkillCooling;

        XmlElement m_SkillXmlData;
        GameObject m_Arrow = null;
        bool m_NeedFreshSkill = false;

       

        /// <summary>
        /// Expects an AllSkillID event and a non-null m_SkillData. The skills are refreshed when
        /// the count differs or when any incoming id is missing from the current list. For example,
        /// old [1,2,3] against new [1,2,4] triggers a refresh, but a reordered [3,1,2] does not. If
        /// the skill XML is already known, the manager is rebuilt at once; otherwise the flag waits
        /// for setupSkill.
        /// </summary>
        void skillDataChange(EventId eveId, EventBase data)
        {
            List<int> allSkill = (data as AllSkillID).m_AllSkillID;

            if( allSkill.Count != m_SkillData.Count)
            {
                m_SkillData = new List<int>(allSkill);
                m_NeedFreshSkill = true;
            }
            else 
            {
                foreach (int allSkillId in allSkill)
                {
                    if (!m_SkillData.Contains(allSkillId))
                    {
                        m_SkillData = new List<int>(allSkill);
                        m_NeedFreshSkill = true;
                        break;
                    }
                }
            }
            if( m_NeedFreshSkill && m_SkillXmlData != null)
            {
                if (m_Skills == null)
                {
                    m_Skills = new SkillManager(this, m_SkillXmlData);
                }
                else
                {
                    m_Skills.refreshData(m_SkillXmlData);
                }
                m_NeedFreshSkill = false;
            }
        }

        /// <summary>
        /// After the base parse, each of max HP, HP, max MP and MP is compared with the cached
        /// roleInfo value. Only changed values are written back, and each one raises its own event.
        /// </summary>
        protected override void parseData(PBMessage.GM_RoleEntryInfo data)
        {
            base.parseData(data);

            bool isBattle = false;
            FTSceneMain firstScene = FTSceneManager.GetManager().getMainScene();
            if (firstScene != null)
            {
                int sceneId = firstScene.id;
                isBattle = FTSceneMain.isBattleId(sceneId);
            }
            
            if (details != null)
            {
                #region MaxHp
                if (details.maxHp != roleInfo.m_hpfull)
                {
                    roleInfo.ForChangeValue(3, details.maxHp);
                    ClientEvent.singleton().sendEvent(EventId.MaxHpChange, new EventBase(this));
                }
                #endregion
                #region Hp
                if (details.hp != roleInfo.m_hpnow)
                {
                    // The signed difference is taken before ForChangeValue overwrites the cached
                    // value. A cached HP of 80 and a new HP of 65 send an offset of -15.
                    int offset = (int)details.hp - roleInfo.m_hpnow;
                    roleInfo.ForChangeValue(4, details.hp);
                    CharacterIntEvent ce = new CharacterIntEvent(this, offset);
                    ClientEvent.singleton().sendEvent(EventId.HpChange, ce);
                }
                #endregion
                #region MaxMp
                if (details.maxMp != roleInfo.m_mpfull)
                {
                    roleInfo.ForChangeValue(6, details.maxMp);
                    ClientEvent.singleton().sendEvent(EventId.MaxMpChange, new EventBase(this));
                }
                #endregion
                #region Mp
                if (details.mp != roleInfo.m_mpnow)
                {
                    int offset = (int)details.mp - roleInfo.m_mpnow;
                    roleInfo.ForChangeValue(7, details.mp);
                    CharacterIntEvent ce = new CharacterIntEvent(this, offset);
                    ClientEvent.singleton().sendEvent(EventId.MpChange, ce);
                }
                #endregion
            }
        }

        /// <summary>
        /// The server position goes into roleInfo before the base places the character.
        /// </summary>
        public override void initWithServerPos(float posX,float posY)
        {
            roleInfo.m_playerposx = posX;
            roleInfo.m_playerposy = posY;

            base.initWithServerPos(posX, posY);
        }


        /// <summary>
        /// Names the body after the role id and enables the network sender. The relive effect is
        /// replaced when it is missing or its object is gone. The audio listener moves onto the
        /// player object.
        /// </summary>
        protected override void init()
        {
            base.init();

            obj.name = "character " + id;

            if (m_NetSender != null)
                m_NetSender.setEnable(true);

            if (m_RoleReliveEff == null || m_RoleReliveEff.obj == null)
            {
                if (m_RoleReliveEff != null)
                    m_RoleReliveEff.destory();
                m_RoleReliveEff = new RoleReliveEff();
            }

            if (m_Pet != null)
            {
                Vector3 petPos = pos;
                // Here the pet goes one unit along world -z, not behind the player's facing as in
                // setupRole.
                petPos.z -= 1;

                m_Pet.setPos(petPos);
            }

            AudioManager.singleton().addAudioListen(obj);
        }

        /// <summary>
        /// The hit image shows only for an undodged hit whose finalDamage is negative. Every hit,
        /// dodged or not, still goes through onBeAttack.
        /// </summary>
        public override RoleMotionType beAttack(Character hiter, postAttack attachInfo, GameObject damager)
        {
            RoleMotionType type = base.beAttack(hiter, attachInfo, damager);
            if (!attachInfo.postDodge && attachInfo.finalDamage < 0)
            {
                FightSceneUI.singleton().showBeAttackImage(hiter, damager);
            }

            onBeAttack();


            return type;
        }

        /// <summary>
        /// Trace: a hit more than 3 seconds after the last sets the count to 1, a hit 1 second
        /// later makes it 2, and a third 1.5 seconds later reaches 3. That third hit adds BS_Steel
        /// for 3 seconds and zeroes the count. While protected, hits neither count nor reset the
        /// gap timer.
        /// </summary>
        void onBeAttack()
        {
            if (m_IsInProtect)
                return;

            if (m_BeAttackSpaceTime <= m_BeAttackDistance)
            {
                m_BeAttackCount++;
                if (m_BeAttackCount >= m_BeAttackCountMax)
                {
                    addBodyState(BodyState.BS_Steel, "attack_protect");
                    m_IsInProtect = true;
                    m_ProtectTime = 0.0f;
                    m_BeAttackCount = 0;
                }
            }
            else
            {
                m_BeAttackCount = 1;
            }
            m_BeAttackSpaceTime = 0.0f;

        }

        /// <summary>
        /// Silence or a missing cooldown tracker returns false; otherwise the tracker decides.
        /// </summary>
        public bool useSkill(int skillId, CharacterCommand command)
        {
            if (hasBodyState(BodyState.BS_Silence))
                return false;

            if (m_SkillCooling == null)
                return false;

            return m_SkillCooling.useSkill(skillId, command);
        }

        public override bool setPos(Vector3 p)
        {
            return base.setPos(p);
        }

        MonsterLocker m_MonsterLocker = new MonsterLocker();
        public void lockCharacter(Character ch)
        {
            // Runs on the scene manager rather than on this component.
            FTSceneManager.GetManager().StartCoroutine(m_MonsterLocker.lockCharacter(ch));
        }
        

        /// <summary>
        /// Returns early without a body object. Otherwise it loads the effect under the body and
        /// plays its sound, both as coroutines on this component; lvUp works the same way.
        /// </summary>
        public void missionComplete()
        {
            if (obj == null)
                return;

            string resName = "effect/SceneEff/effect/3d/renwu.prefab";

            GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
            StartCoroutine(Helper.loadObject(resName, holder, obj));
            StartCoroutine(AudioManager.singleton().playEff("uieffect/10044.mp3"));
        }

        public void lvUp()
        {
            if (obj == null)
                return;

            string resName = "effect/SceneEff/LvUp/LvUp.prefab";

            GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
            StartCoroutine(Helper.loadObject(resName, holder, obj));
            StartCoroutine(AudioManager.singleton().playEff("uieffect/10088.mp3"));
        }

        /// <summary>
        /// An undodged hit restarts the 3-second combo window. The first hit sets the count to 1.
        /// Each later hit in the window increments it, shows the count and sends LocalPlayerCombo
        /// with it.
        /// </summary>
        public override void hit(Character hitRole, postAttack attachInfo, GameObject damager)
        {
            base.hit(hitRole, attachInfo, damager);

            if (!attachInfo.postDodge)
            {
                m_ComboTime = 0.0f;
                if (m_ComboTime == -1 || m_CurrentCombo == 0)
                    m_CurrentCombo = 1;
                else
                {
                    ++m_CurrentCombo;
                    FightSceneUI.singleton().showCombo(m_CurrentCombo);

                    ClientEvent.singleton().sendEvent(EventId.LocalPlayerCombo, new CharacterIntEvent(Instance(), (int)m_CurrentCombo));
                }
            }

            
        }

        #region MpCost

        /// <summary>
        /// One object is shared by all registered modifiers for a single cost query. Modifiers may
        /// change baseMpCost, fix or percent, and finalMpCost is computed only when read.
        /// </summary>
        public class MpCostOutput
        {
            public int skillId;
            public float baseMpCost { get; set; }
            public int baseCd;

            public int finalMpCost
            {
                get
                {
                    // The cost is built from baseMpCost: with baseMpCost
                    // 10, percent 50 and fix -3 this gives (int)(10 * 1.5) - 3 = 12. A negative
                    // result is clamped to 0.
                    int ret = (int)(baseMpCost * (1 + percent / 100f)) + fix;
                    if (ret < 0)
                        ret = 0;
                    return ret;
                }
            }
            public int fix;
            public int percent;

            public MpCostOutput(int si, int bCost)
            {
                skillId = si;
                baseMpCost = bCost;
            }
        }
        public delegate void CostMpAdditionDel(MpCostOutput data);
       

        /// <summary>
        /// Modifiers run in registration order. Adding one that is already present leaves the list
        /// unchanged and still returns true; removing one that is absent returns false.
        /// </summary>
        List<CostMpAdditionDel>  m_CostMpAddition  = new List<CostMpAdditionDel>();
        public bool addCostMpAdditionalFunc(CostMpAdditionDel del)
        {
            if (m_CostMpAddition.Contains(del)){
                return true;
            }
            m_CostMpAddition.Add(del);
            return true;
        }

        public bool removeCostMpAdditionalFunc(CostMpAdditionDel del)
        {
            if (!m_CostMpAddition.Contains(del))
                return false;
            m_CostMpAddition.Remove(del);
            return true;
        }

        

        /// <summary>
        /// The level comes from details, else from roleInfo when called on the singleton, else 1.
        /// If the local config holds no row for the skill id and level, the cost is 0. With
        /// modifiers registered, for example costmp 20 and one setting percent to -50, the result
        /// is (int)(20 * 0.5) + 0 = 10.
        /// </summary>
        public int getSkillMpCost(int skill_id)
        {
            localItem li = null;
            int level = 1;
            if (details != null)
                level = (int)details.level;
            else if (this == Instance())
                level = roleInfo.m_Level;
            string sql = "select costmp from type_skill_attribute where skill_id=" + skill_id + " and skill_lv=" + level;
            LocalConifg.getInstance().getLocalItem(sql, out li);
            if (li != null && li.read())
            {
                int costmp = li.getByColumnName("costmp", 0);
                
                if (m_CostMpAddition.Count != 0)
                {
                    MpCostOutput moo = new MpCostOutput(skill_id, costmp);
                    foreach (var e in m_CostMpAddition)
                    {
                        e(moo);
                    }
                    return moo.finalMpCost;
                }

                return costmp;
            }
            return 0;
        }
        #endregion

        /// <summary>
        /// id is the NPC or monster id; id2 is the dungeon for monster requests.
        /// </summary>
        protected class FindPathNode
        {
            public FindPathType type;
            public int id;
            public int id2;
        }

        /// <summary>
        /// The NPC being walked to; the arrival callback and the camera-end handler both read it,
        /// and the handler clears it.
        /// </summary>
        Npc m_FindingNpc;
        int m_FindingDungeon;
        /// <summary>
        /// Guide type of the current dungeon request; Instance starts it at 3.
        /// </summary>
        int m_FindingType;

        /// <summary>
        /// Registered while a target NPC in this scene has not spawned yet. Characters that are not
        /// NPCs, or NPCs with another type id, are ignored and the handler stays registered. A
        /// match shows the lock, walks there, unregisters the handler and clears the cache.
        /// </summary>
        void onRoleCreate(EventId eveId, EventBase data)
        {
            if (data.ch.type != CharacterType.CT_Npc)
                return;
            if (m_FindingCache != null && m_FindingCache.type == FindPathType.Npc)
            {
                if (data.ch.typeId != m_FindingCache.id)
                    return;

                m_FindingNpc = data.ch as Npc;
                if (m_FindingNpc != null)
                {
                    FTSceneManager.GetManager().StartCoroutine(m_FindingNpc.showFindPathLock());
                    toPos(m_FindingNpc.pos);
                }
                ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onRoleCreate);
                m_FindingCache = null;
            }
        }

        /// <summary>
        /// Looks in the current scene first, then loads each city's scene text to find the NPC. If
        /// the NPC is in the current scene, the player walks to it or waits for it to spawn.
        /// Otherwise the player heads for the jump point into that city, with the request cached
        /// for ContinueFind.
        /// </summary>
        public IEnumerator FindPathNpc(int npcId)
        {
            int sceneId = -1;
            Vector3 npcPos = Vector3.zero;
            Npc findNpc = null;
            m_FindingCache = null;
            if ((findNpc = FTGameScene.IsNpcInScene(npcId)) != null)
            {
                sceneId = FTSceneManager.GetManager().getMainScene().id;
                npcPos = findNpc.pos;
            }
            else
            {
                foreach (var it in FTWorldInformation.Instance().citys)
                {
                    GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();
                    StringBuilder path = new StringBuilder();
                    path.AppendFormat("text/scene xml/{0}.txt", it.Value.sceneId);
                    yield return StartCoroutine(GTResourceManager.ResourcesLoadAsync(holder, path.ToString(), typeof(TextAsset)));
                    TextAsset asset = holder.obj as TextAsset;
                    // A zero vector counts as not found, so the loop goes on to the next city.
                    if ((npcPos = FTGameScene.IsNpcInScene(npcId, asset.text)) != Vector3.zero)
                    {
                        sceneId = it.Value.id;
                        break;
                    }
                }
            }
            if (sceneId >= 0 && npcPos != Vector3.zero)
            {
                int curr = FTSceneManager.GetManager().getMainScene().id;
                if (sceneId == curr)
                {
                    if (findNpc == null)
                        findNpc = FTGameScene.IsNpcInScene(npcId);
                    if (findNpc != null)
                    {
                        m_FindingNpc = findNpc;
                        if (m_FindingNpc != null)
                        {
                            FTSceneManager.GetManager().StartCoroutine(m_FindingNpc.showFindPathLock());
                        }
                        toPos(npcPos);
                    }
                    else
                    {
                        // The NPC is known from scene data but not spawned yet, so the request
                        // waits for RoleCreate.
                        m_FindingCache = new FindPathNode();
                        m_FindingCache.type = FindPathType.Npc;
                        m_FindingCache.id = npcId;
                        ClientEvent.singleton().registerEvent(EventId.RoleCreate, onRoleCreate);
                    }
                }
                else
                {
                    // If no city jump point maps to the target city, nothing is cached and the
                    // player does not move.
                    var cityPoints = JumpPointManager.singleton().jumpPoints;
                    foreach (var point in cityPoints)
                    {
                        if (point.type != OutPosType.OPT_CITY)
                            continue;
                        if (string.IsNullOrEmpty(point.sceneStr))
                            continue;
                        if (FTWorldInformation.Instance().GetCityId(point.sceneStr) == sceneId)
                        {
                            m_FindingCache = new FindPathNode();
                            m_FindingCache.type = FindPathType.Npc;
                            m_FindingCache.id = npcId;

                            toPos(point.transform.position);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Records the guide type before searching, so GetFindingType reflects this request.
        /// </summary>
        public void FindPathDungeon(int dungeonId, int guideType)
        {
            m_FindingType = guideType;
            FindPathDungeon(dungeonId);
        }

        /// <summary>
        /// Finds the chapter that holds the dungeon. Chapter 1 goes to the normal dungeon point, 3
        /// to the death tower point and 4 to the elite point; any other chapter id matches no
        /// point. The first matching jump point wins. The break leaves only that city's chapters,
        /// so the outer loop still visits the remaining cities.
        /// </summary>
        public void FindPathDungeon(int dungeonId)
        {
            m_FindingDungeon = dungeonId;
            foreach (FTWorldInformation.City city in FTWorldInformation.Instance().citys.Values)
            {
                foreach (FTWorldInformation.Chapter chapter in city.chapters.Values)
                {
                    if (chapter.dungeons.ContainsKey(dungeonId))
                    {
                        var cityPoints = JumpPointManager.singleton().jumpPoints;
                        foreach (var point in cityPoints)
                        {
                            if ((chapter.id == 1 && point.type == OutPosType.OPT_NORMALFB)
                                || (chapter.id == 3 && point.type == OutPosType.OPT_DEATHTOWER)
                                || (chapter.id == 4 && point.type == OutPosType.OPT_Elite))
                            {
                                toPos(point.transform.position);
                                break;
                            }
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// When already inside the dungeon, it walks to the stronghold whose npcId matches and
        /// returns. The city search below runs only if no matching stronghold is found.
        /// </summary>
        public void FindPathMonster(int dungeonId, int monsterId)
        {
            if (FTSceneManager.GetManager().getMainScene().id == dungeonId)
            {
                FTNPCStronghold[] sps = FTSceneManager.GetManager().GetComponentsInChildren<FTNPCStronghold>();
                foreach (FTNPCStronghold sp in sps)
                {
                    // npcId is compared as a string, so the monster id is converted with ToString.
                    if (sp.attribute.npcId == monsterId.ToString())
                    {
                        toPos(sp.transform.position);
                        return;
                    }
                }
            }

            foreach (FTWorldInformation.City city in FTWorldInformation.Instance().citys.Values)
            {
                foreach (FTWorldInformation.Chapter chapter in city.chapters.Values)
                {
                    if (chapter.dungeons.ContainsKey(dungeonId))
                    {
                        if (city.id == FTSceneManager.GetManager().getMainScene().id)
                        {
                            // In the right city, only chapters 1 and 3 pick a point. The cached
                            // Monster request lets ContinueFind locate the stronghold after the
                            // player enters the dungeon.
                            var cityPoints = JumpPointManager.singleton().jumpPoints;
                            foreach (var point in cityPoints)
                            {
                                if ((chapter.id == 1 && point.type == OutPosType.OPT_NORMALFB)
                                    || (chapter.id == 3 && point.type == OutPosType.OPT_DEATHTOWER))
                                {
                                    m_FindingCache = new FindPathNode();
                                    m_FindingCache.type = FindPathType.Monster;
                                    m_FindingCache.id = monsterId;
                                    m_FindingCache.id2 = dungeonId;

                                    toPos(point.transform.position);
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // In another city the player first heads for that city's jump point,
                            // carrying the same Monster request in the cache.
                            var cityPoints = JumpPointManager.singleton().jumpPoints;
                            foreach (var point in cityPoints)
                            {
                                if (point.type != OutPosType.OPT_CITY)
                                    continue;
                                if (string.IsNullOrEmpty(point.sceneStr))
                                    continue;
                                if (FTWorldInformation.Instance().GetCityId(point.sceneStr) == city.id)
                                {
                                    m_FindingCache = new FindPathNode();
                                    m_FindingCache.type = FindPathType.Monster;
                                    m_FindingCache.id = monsterId;
                                    m_FindingCache.id2 = dungeonId;

                                    toPos(point.transform.position);
                                    break;
                                }
                            }
                        }

                        break;
                    }
                }
            }
        }

        PBMessage.GMTask m_select_task = null;
        public PBMessage.GMTask SelectTask { get { return m_select_task; } }
        public void FindPathQuest(PBMessage.GMTask quest)
        {
            // The quest stays readable through SelectTask, and any earlier NPC target is dropped.
            m_select_task = quest;
            m_FindingNpc = null;
            // No_Accept and Failed both lead back to the accept NPC. Accepted quests follow
            // their guide, and negative guide type or id means no guidance.
            switch (quest.m_State)
            {
                case (int)Task_State.No_Accept:
                    FTSceneManager.GetManager().StartCoroutine(FindPathNpc((int)quest.m_AcceptNPC));
                    break;
                case (int)Task_State.Has_Accepted:
                    int type = quest.m_guidetype;
                    int id = quest.m_guideid;
                    // A guide type that is neither findNpc nor a dungeon type does nothing.
                    if (type >= 0 && id >= 0)
                    {
                        GuideEnum guide = (GuideEnum)type;
                        if (guide == GuideEnum.findNpc)
                        {
                            FTSceneManager.GetManager().StartCoroutine(FindPathNpc(id));
                        }
                        else if( Utility.IsFbByGuide(guide) )
                        {
                            FindPathDungeon(id, type);
                        }
                    }
                    break;
                case (int)Task_State.Accomplished:
                    FTSceneManager.GetManager().StartCoroutine(FindPathNpc((int)quest.m_CommitNPC));
                    break;
                case (int)Task_State.Failed:
                    FTSceneManager.GetManager().StartCoroutine(FindPathNpc((int)quest.m_AcceptNPC));
                    break;
            }
        }

        public int GetFindingDungeon()
        {
            return m_FindingDungeon;
        }

        public int GetFindingType()
        {
            return m_FindingType;
        }

        public void SetFindingType(int ft)
        {
            m_FindingType = ft;
        }

        /// <summary>
        /// Resumes a cached request, typically after a scene change. For Npc, FindPathNpc clears
        /// the cache itself. For Dungeon, the search reruns and the cache is cleared. For Monster,
        /// it waits frame by frame until m_PosInitDone is true, then searches with the stored ids
        /// and clears the cache.
        /// </summary>
        public IEnumerator ContinueFind()
        {
            if (m_FindingCache != null)
            {
                if (m_FindingCache.type == FindPathType.Npc)
                {
                    yield return FTSceneManager.GetManager().StartCoroutine(FindPathNpc(m_FindingCache.id));
                }
                else if (m_FindingCache.type == FindPathType.Dungeon)
                {
                    FindPathDungeon(m_FindingCache.id);
                    m_FindingCache = null;
                }
                else if (m_FindingCache.type == FindPathType.Monster)
                {
                    while (!m_PosInitDone)
                        yield return 0;
                    FindPathMonster(m_FindingCache.id2, m_FindingCache.id);
                    m_FindingCache = null;
                }
            }
            yield return 0;
        }

        /// <summary>
        /// Clears the NPC target and resets the dungeon to -1, but leaves m_FindingCache alone.
        /// LocalPlayerFindPathEnd is sent only when the base reports a path was actually stopped.
        /// </summary>
        public override bool stopFindPath()
        {
            bool ret = base.stopFindPath();
            m_FindingNpc = null;
            m_FindingDungeon = -1;

            if (ret)
                ClientEvent.singleton().sendEvent(EventId.LocalPlayerFindPathEnd, new EventBase());

            return ret;
        }

        /// <summary>
        /// Passed to the path finder as the arrival callback and also called by the toPos shortcut.
        /// It does nothing unless an NPC target is set.
        /// </summary>
        void OnPathTargetArrive()
        {
            if (m_FindingNpc != null)
            {
                ClientEvent.singleton().sendEvent(EventId.ClickNpc, new EventBase(m_FindingNpc));
            }
        }

        /// <summary>
        /// Opens the window once, then clears the target, so a later camera event does nothing.
        /// </summary>
        public void ReceiveNpcCameraEnd(EventId id, EventBase event_base)
        {
            if (m_FindingNpc != null)
            {
                m_FindingNpc.OpenNpcWindow();
                m_FindingNpc = null;
            }
        }

        protected enum FindPathType
        {
            Npc,
            Dungeon,
            Monster,
        }

        /// <summary>
        /// Static, so a pending request outlives scene changes and the player's reload.
        /// </summary>
        static FindPathNode m_FindingCache = null;
        bool m_PosInitDone = false;
        public FTPlayerLocal()
        {
        }
		/// <summary>
		/// If the player and the target are inside the same jump point collider, the point's
		/// trigger fires at once and the arrival callback runs, with no walking; the call then
		/// returns true. Otherwise, or when no main scene exists, the path finder runs toward the
		/// target and its result is returned.
		/// </summary>
		public bool toPos(Vector3 p)
		{
            FTSceneMain firstScene = FTSceneManager.GetManager().getMainScene();
            if (firstScene != null)
            {
                var cityPoints = JumpPointManager.singleton().jumpPoints;
                foreach (var point in cityPoints)
                {
                    if (point.collider == null)
                        continue;
                    if (point.collider.bounds.Contains(pos))
                    {
                        if (point.collider.bounds.Contains(p))
                        {
                            point.OnTriggerEnter(obj.collider);

                            OnPathTargetArrive();
                            return true;
                        }
                    }
                }

                cityPoints = JumpPointManager.singleton().jumpPoints;
                foreach (var point in cityPoints)
                {
                    if (point.type != OutPosType.OPT_CITY)
                        continue;
                    if (point.collider == null)
                        continue;
                    if (point.collider.bounds.Contains(pos))
                    {
                        if (point.collider.bounds.Contains(p))
                        {
                            point.OnTriggerEnter(obj.collider);

                            OnPathTargetArrive();
                            return true;
                        }
                    }
                }
            }
			return m_PathFinding.toPos(p, RoleMotionType.RMT_Run, OnPathTargetArrive);
		}

        /// <summary>
        /// Reports whether the path finder is still walking a route.
        /// </summary>
        public bool isAutoFinding
        {
            get
            {
                return m_PathFinding.isFinding;
            }
        }

    }
    
}
