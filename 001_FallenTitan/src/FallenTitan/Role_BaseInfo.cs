/*
 * Holds the local player's role data (identity, resources, position and combat stats) in one
 * shared instance that initdata fills from a GM_CheckRoleInfo message, after which smaller
 * messages update it field by field. ForChangeValue takes an integer code, casts it to
 * NotifyAttribute and sends float values and long values to separate ChangeValue overloads. Combat
 * stats are also copied into a 56-slot integer snapshot indexed by FightAttribute, which
 * CreateList rebuilds after initdata, after each float update and after each fight-data notice.
 * CompareFightData compares incoming values with that snapshot, writes the changed ones through
 * ChangeValueForFightAttribute and can ask FightSceneUI to show increases.
 */
using System.Collections.Generic;
using PBMessage;
using UnityEngine;
using ProtoBuf;

namespace FallenTitan
{
    /// <summary>
    /// All fields are public and are written directly by the methods below. The only range check is
    /// the clamp of m_hpnow to m_hpfull in the float ChangeValue.
    /// </summary>
    public class Role_BaseInfo
    {
        /// <summary>
        /// Length of the fight-data snapshot. CreateList fills positions 0 to 55 by casting each
        /// position to FightAttribute, and CompareFightData ignores any property at 56 or above.
        /// </summary>
        public static readonly int ITEMCOUNT = 56;
        /// <summary>
        /// 角色id
        /// </summary>
        public int m_RoleID;

        /// <summary>
        /// 角色名称
        /// </summary>
        public string m_Name;

        /// <summary>
        /// 角色职业
        /// </summary>
        public int m_profession;

        /// <summary>
        /// 角色等级
        /// </summary>
        public int m_Level;

        /// <summary>
        /// 角色血量
        /// </summary>
        public int m_hpfull;

        /// <summary>
        /// 魔法值
        /// </summary>
        public int m_mpfull;
        /// <summary>
        /// ChangeValue keeps this value at or below m_hpfull, but initdata copies it from the
        /// message without that clamp.
        /// </summary>
        public int m_hpnow;
        public int m_mpnow;
        /// <summary>
        /// These integer "now" recover values fill the enHprecover and enMprecover snapshot slots.
        /// The float m_hprecover and m_mprecover fields below are the ones
        /// ChangeValueForFightAttribute writes.
        /// </summary>
        public int m_hprecovernow;
        public int m_mprecovernow;

        /// <summary>
        /// ForChangeValue casts raw integers to this type, so these numbers have to match the codes
        /// callers send. A code outside 1 to 29 matches no case in either ChangeValue overload, so
        /// it changes nothing.
        /// </summary>
        public enum NotifyAttribute : int
        {
            notify_profession = 1,//职业
            notify_level = 2,//等级
            notify_hpfull = 3,//血量最大值
            notify_hpnow = 4,//当前血量	
            notify_hprecovernow = 5,//当前每次HP回血量
            notify_mpfull = 6,//补蓝最大值
            notify_mpnow = 7,		//当前蓝	
            notify_mprecovernow = 8,//当前每次MP回蓝量
            notify_tiredvalue = 9,//疲劳值
            notify_honourvalue = 10,//荣誉值
            notify_prestige = 11,//魔晶
            notify_accomplishment = 12,//功勋值
            notify_fightvalue = 13,//战力值
            notify_statuelevel = 14,//雕像等级
            /// <summary>
            /// Money, gold, exp, last login time and system mail time are handled only by the long
            /// ChangeValue overload. Sending them through the float overload changes nothing.
            /// </summary>
            notify_money = 15,//绑金
            notify_gold = 16,//金钱
            notify_score = 17,//点数
            notify_exp = 18,//经验
            notify_playermapid = 19,//角色地图编号
            notify_playerposx = 20,//角色坐标X
            notify_playerposy = 21,//角色坐标Y
            notify_playervecx = 22,//角色方向X
            notify_playervecy = 23,//角色方向Y
            /// <summary>
            /// Both time values are stored as long and are set only through the long overload.
            /// </summary>
            notify_last_login_time = 24,//上次登录时间
            notify_system_mail_time = 25,//系统邮件时间
            /// <summary>
            /// The pet id is a long field, but it is set through the float overload, which casts
            /// the value back to long.
            /// </summary>
            notify_pet = 26,//宠物
            notify_pet_bag_grid = 27,//宠物背包大小
            notify_gang_rich = 28,//军团财富
            /// <summary>
            /// Total exp is set only through the float overload, and initdata never sets it.
            /// </summary>
            notify_totalexp = 29,//经验总值
        }

        /// <summary>
        /// 疲劳值
        /// </summary>
        public int m_tiredValue;

        /// <summary>
        /// 荣誉值
        /// </summary>
        public int m_honourvalue;

        /// <summary>
        /// 魔晶
        /// </summary>
        public int m_prestige;

        /// <summary>
        /// 功勋值
        /// </summary>
        public int m_accomplishment;

        /// <summary>
        /// 战力
        /// </summary>
        public int m_fightvalue;

        /// <summary>
        /// 雕像等级
        /// </summary>
        public int m_statuelevel;

        /// <summary>
        /// 绑金
        /// </summary>
        public long m_money;

        /// <summary>
        /// 金钱
        /// </summary>
        public long m_gold;

        /// <summary>
        /// 点数
        /// </summary>
        public int m_score;

        /// <summary>
        /// 经验
        /// </summary>
        public long m_exp;

        /// <summary>
        /// 上次登陆时间 
        /// </summary>
        public long m_lastlogintime;

        /// <summary>
        /// 上次系统邮件的时间 
        /// </summary>
        public long m_systemmailtime;

        /// <summary>
        /// 宠物id
        /// </summary>
        public long m_pet;

        /// <summary>
        /// 宠物背包大小
        /// </summary>
        public int m_petgrid;

        /// <summary>
        /// 军团财富
        /// </summary>
        public int m_gangrich;

        /// <summary>
        /// 角色血量
        /// </summary>
        public int m_hp;

        /// <summary>
        /// 魔法值
        /// </summary>
        public int m_mp;

        /// <summary>
        /// 力量
        /// </summary>
        public int m_strength;

        /// <summary>
        /// 智力
        /// </summary>
        public int m_intellect;

        /// <summary>
        /// 体力
        /// </summary>
        public int m_stamina;

        /// <summary>
        /// 精力
        /// </summary>
        public int m_spirit;

        /// <summary>
        /// 物理攻击
        /// </summary>
        public int m_physicsAtt;

        /// <summary>
        /// 魔法强度
        /// </summary>
        public int m_magicAtt;
        //独立强度
        public int m_indepAtt;
        /// <summary>
        /// 物理防御
        /// </summary>
        public int m_physicsDef;

        /// <summary>
        /// 魔法防御
        /// </summary>
        public int m_magicDef;

        /// <summary>
        /// 物爆
        /// </summary>
        public int m_phycritical;

        /// <summary>
        /// 魔爆
        /// </summary>
        public int m_magcritical;

        /// <summary>
        /// 命中
        /// </summary>
        public int m_hit;

        /// <summary>
        /// 闪避
        /// </summary>
        public int m_dodge;

        /// <summary>
        /// 格挡
        /// </summary>
        public int m_block;

        /// <summary>
        /// 攻击速度
        /// </summary>
        public int m_attckSpeed;

        /// <summary>
        /// 施法速度
        /// </summary>
        public int m_castSpeed;
        //副本移动速度
        public int m_copymovespeed;
        //城镇移动速度
        public int m_townmovespeed;
        //魔抗性
        public int m_magresistance;
        //每次HP回血量
        public float m_hprecover;
        //每次MP回蓝量
        public float m_mprecover;
        //痉挛抗性
        public int m_spasticity;
        //僵直抗性
        public int m_rigidity;
        //冰强化
        public int m_icereinforce;
        //冰抗性
        public int m_iceresistance;
        //火强化
        public int m_firereinforce;
        //火抗性
        public int m_fireresistance;
        //光强化
        public int m_lightreinforce;
        //光抗性
        public int m_lightresistance;
        //暗强化
        public int m_darkreinforce;
        //暗抗性
        public int m_darkresistance;
        //携带重量
        public int m_carryweight;
        //超级僵直
        public int m_superrigidity;
        //流血抵抗
        public int m_bleedresistance;
        //中毒抵抗
        public int m_intoxresistane;
        //感电抵抗
        public int m_elecresistance;
        //灼烧抵抗
        public int m_scorchresistance;
        //霜冻抵抗
        public int m_frozenresistance;
        //眩晕抵抗
        public int m_vertigoresistance;
        //禁锢抵抗
        public int m_tieresistance;
        //昏眠抵抗
        public int m_sleepsistance;
        //石化抵抗
        public int m_petriresistance;
        //感知抵抗
        public int m_sensresistance;
        //减速抵抗
        public int m_slowresistance;
        //混乱抵抗
        public int m_chaosresistance;
        //诅咒抵抗
        public int m_curseresistance;
        //缴械抵抗
        public int m_disarmresistance;
        //撕裂抵抗
        public int m_sunderresistance;
        //沉默抵抗
        public int m_silentresistance;
        //恐惧抵抗
        public int m_dreadresistance;
        //无视物理攻击
        public int m_ingnorphyattack;
        //无视魔法攻击
        public int m_ignormagattack;
        //自己经验上限
        public int m_expmax;

        /// <summary>
        /// 角色地图(场景)编号
        /// </summary>
        public int m_playermapid;

        /// <summary>
        /// 角色坐标X (重要！！！)
        /// </summary>
        public float m_playerposx;	/// <summary>
        /// 角色坐标Y (重要！！！)
        /// </summary>
        public float m_playerposy;	/// <summary>
        /// 角色方向X (重要！！！)
        /// </summary>
        public float m_playervecx;	/// <summary>
        /// 角色方向Y (重要！！！)
        /// </summary>
        public float m_playervecy;

        /// <summary>
        /// 角色经验总值，任务判断时使用
        /// </summary>
        public int m_totalexp;

        /// <summary>
        /// Snapshot of combat values. Each slot's position is the integer value of a
        /// FightAttribute. CompareFightData computes its deltas against this list.
        /// </summary>
        private List<int> m_FightDataList;

        /// <summary>
        /// The constructor sets this as well, so building any new Role_BaseInfo replaces the shared
        /// instance.
        /// </summary>
        public static Role_BaseInfo m_instance;

        /// <summary>
        /// Returns the live list itself, not a copy. Callers see it cleared and refilled on every
        /// CreateList, and any change they make to it alters what CompareFightData compares
        /// against.
        /// </summary>
        public List<int> GetLocalFightData
        {
            get { return m_FightDataList; }
        }

        /// <summary>
        /// Until initdata or another CreateList run, the snapshot is empty. CompareFightData then
        /// skips every item, because no property passes the check against a Count of zero.
        /// </summary>
        public Role_BaseInfo()
        {
            // Assigning here means getinstance returns the most recently constructed object, even
            // one built directly with new.
            m_instance = this;
            m_FightDataList = new List<int>();
        }

        /// <summary>
        /// Creates an instance lazily on the first call. Later calls return the one already stored,
        /// including one set by the constructor.
        /// </summary>
        public static Role_BaseInfo getinstance()
        {
            if (m_instance == null)
            {
                m_instance = new Role_BaseInfo();
            }

            return m_instance;
        }

        /// <summary>
        /// Copies every field of the message one by one. Map id, position, direction and total exp
        /// are not copied here; they are set only through the float ChangeValue.
        /// </summary>
        public void initdata(GM_CheckRoleInfo info)
        {
            m_RoleID = info.id;
            m_Name = info.name;
            m_profession = info.profession;
            m_Level = info.level;
            m_hpfull = info.hpfull;
            m_mpfull = info.mpfull;
            // The current HP is filled from the hpnow field of the message.
            m_hpnow = info.hpnow;
            m_mpnow = info.mpnow;
            m_hprecovernow = info.hprecovernow;
            m_mprecovernow = info.mprecovernow;
            m_tiredValue = info.tiredvalue;
            m_honourvalue = info.honourvalue;
            m_prestige = info.prestige;
            m_accomplishment = info.accomplishment;
            m_fightvalue = info.fightvalue;
            m_statuelevel = info.statuelevel;
            m_money = info.money;
            m_gold = info.gold;
            m_score = info.score;
            m_exp = info.exp;
            m_lastlogintime = info.last_login_time;
            m_systemmailtime = info.system_mail_time;
            m_pet = info.pet;
            m_petgrid = info.pet_bag_grid;
            m_gangrich = info.gang_rich;
            m_hp = info.hp;
            m_mp = info.mp;
            m_strength = info.strength;
            m_intellect = info.intellect;
            m_stamina = info.stamina;
            m_spirit = info.spirit;
            m_physicsAtt = info.phyattack;
            m_magicAtt = info.magattack;
            m_indepAtt = info.indattack;
            m_physicsDef = info.phydefense;
            m_magicDef = info.magdefense;
            m_phycritical = info.phycritical;
            m_magcritical = info.magcritical;
            m_hit = info.hit;
            m_dodge = info.dodge;
            m_block = info.blocking;
            m_attckSpeed = info.attspeed;
            m_castSpeed = info.castspeed;
            m_copymovespeed = info.copymovespeed;
            m_townmovespeed = info.townmovespeed;
            m_magresistance = info.magresistance;
            m_hprecover = info.hprecover;
            m_mprecover = info.mprecover;
            m_spasticity = info.spasticity;
            m_rigidity = info.rigidity;
            m_icereinforce = info.icereinforce;
            m_iceresistance = info.iceresistance;
            m_firereinforce = info.firereinforce;
            m_fireresistance = info.fireresistance;
            m_lightreinforce = info.lightreinforce;
            m_lightresistance = info.lightresistance;
            m_darkreinforce = info.darkreinforce;
            m_darkresistance = info.darkresistance;
            m_carryweight = info.carryweight;
            m_superrigidity = info.superrigidity;
            m_bleedresistance = info.bleedresistance;
            m_intoxresistane = info.intoxresistance;
            m_elecresistance = info.elecresistance;
            m_scorchresistance = info.scorchresistance;
            m_frozenresistance = info.frozenresistance;
            m_vertigoresistance = info.vertigoresistance;
            m_tieresistance = info.tieresistance;
            m_sleepsistance = info.sleepresistance;
            m_petriresistance = info.petriresistance;
            m_sensresistance = info.sensresistance;
            m_slowresistance = info.slowresistance;
            m_chaosresistance = info.chaosresistance ;
            m_curseresistance = info.curseresistance;
            m_disarmresistance = info.disarmresistance ;
            m_sunderresistance = info.sunderresistance;
            m_silentresistance = info.silentresistance;
            m_dreadresistance = info.dreadresistance;
            m_ingnorphyattack = info.ignorephyattack;
            m_ignormagattack = info.ignoremagattack;
            // Rebuilds the snapshot from the values just copied, so the first CompareFightData
            // compares against server values and not against an empty list.
            CreateList();
        }

        /// <summary>
        /// Clears the snapshot and refills it in place. This keeps the same list object that
        /// GetLocalFightData has handed out.
        /// </summary>
        private void CreateList()
        {
            m_FightDataList.Clear();
            // Adds 56 zeros so that the indexer below can assign each slot. Without this,
            // assigning by index on the cleared list would throw.
            m_FightDataList.AddRange(new int[ITEMCOUNT]);
            for (int i = 0; i < ITEMCOUNT; i++)
            {
                // A mark of -1 asks GetValueByString for the current field value. A position that
                // matches no case gets 0 from its default branch.
                m_FightDataList[i] = GetValueByString((FightAttribute)i, -1);
            }
        }

        /// <summary>
        /// For each changed item: check it against the snapshot, write the new value, optionally
        /// show the increase, then rebuild the snapshot once after the whole batch.
        /// </summary>
        public void CompareFightData(GM_FightDataChangeNotify items, bool showRiseText)
        {
            foreach (var item in items.changeitems)
            {
                // An item is applied only when its index falls inside the snapshot and its value
                // differs from the stored one. HP and MP recover are excluded: their snapshot
                // slots read m_hprecovernow and m_mprecovernow, while ChangeValueForFightAttribute
                // would write the float m_hprecover and m_mprecover.
                if (item.property < m_FightDataList.Count && 
                    item.changevalue != m_FightDataList[(int)item.property] &&
                    item.property != (int)FightAttribute.enHprecover && item.property != (int)FightAttribute.enMprecover)
                {
                    // The delta is taken against the snapshot, not against the field. For example,
                    // a stored m_hit of 100 and an incoming 120 give +20, and an incoming 80 gives
                    // -20.
                    int changeValue = item.changevalue - m_FightDataList[(int)item.property];//前后的变化值
                    // enEmptyAttr, enHP and enMP have no case in ChangeValueForFightAttribute, so
                    // for those items no field changes. The delta is still computed and can still
                    // be shown.
                    ChangeValueForFightAttribute((FightAttribute)item.property, item.changevalue);
                    // Only increases are shown, and only when the caller asks for them and a
                    // FightSceneUI instance exists. Decreases update the field silently.
                    if (changeValue > 0 && showRiseText && FightSceneUI.singleton() != null)
                    {
                        FightSceneUI.singleton().showAttriChange((int)item.property, changeValue);
                    }
                }
            }
            // Runs after the loop, so every item in one notice is compared against the snapshot as
            // it stood before the notice. The next notice then compares against the updated
            // fields.
            CreateList();
        }

        /// <summary>
        /// Under C# overload rules an int argument binds to the long overload, not to this one.
        /// Codes handled only by the float switch (level, hpnow, position and the others) must
        /// therefore be passed as float, or they fall through and change nothing.
        /// </summary>
        public void ForChangeValue(int property, float thevalue)
        {
            ChangeValue((NotifyAttribute)property, thevalue);
        }

        /// <summary>
        /// This overload handles only gold, money, exp and the two time fields. Every other code
        /// matches no case here and is ignored.
        /// </summary>
        public void ForChangeValue(int property, long thevalue)
        {
            ChangeValue((NotifyAttribute)property, thevalue);
        }

        /// <summary>
        /// 改变属性
        /// </summary>
        /// <param name="attribute"></param>
        /// <param name="thevalue"></param>
        /// <returns></returns>
        private void ChangeValue(NotifyAttribute attribute, float thevalue)
        {	
		// Each integer field takes (int)thevalue, which truncates toward zero: 12.9 becomes 12 and
		// -3.7 becomes -3. Codes with no case, such as money or gold, leave every field unchanged.
		switch(attribute)
		{
		case NotifyAttribute.notify_profession:
			m_profession =(int)thevalue;
			break;
		case NotifyAttribute.notify_level:
			m_Level = (int)thevalue;
			break;
		case NotifyAttribute.notify_hpfull:
			m_hpfull = (int)thevalue;
			break;
		case NotifyAttribute.notify_hpnow:
			// Clamps HP to the maximum as it stands at this call. For example, with m_hpfull 500
			// an incoming 620 stores 500. There is no lower bound, so negative values are kept.
			m_hpnow =(int)thevalue;
			if(m_hpnow > m_hpfull)
			{
				m_hpnow = m_hpfull;
			}
			break;
		case NotifyAttribute.notify_hprecovernow:
			m_hprecovernow = (int)thevalue;
			break;
		case NotifyAttribute.notify_mpfull:
			m_mpfull = (int)thevalue;
			break;
		case NotifyAttribute.notify_mpnow:
			// Unlike HP, current MP is stored without a clamp against m_mpfull.
			m_mpnow = (int)thevalue;
			break;
		case NotifyAttribute.notify_mprecovernow:
			m_mprecovernow = (int)thevalue;
			break;
		case NotifyAttribute.notify_tiredvalue:
			m_tiredValue = (int)thevalue;
			break;
		case NotifyAttribute.notify_honourvalue:
			m_honourvalue = (int)thevalue;
			break;
		case NotifyAttribute.notify_prestige:
			m_prestige = (int)thevalue;
			break;
		case NotifyAttribute.notify_accomplishment:
			m_accomplishment = (int)thevalue;
			break;
		case NotifyAttribute.notify_fightvalue:
			m_fightvalue = (int)thevalue;
			break;
		case NotifyAttribute.notify_statuelevel:
			m_statuelevel = (int)thevalue;
			break;
		
		case NotifyAttribute.notify_score:
			m_score = (int)thevalue;
			break;
		
		case NotifyAttribute.notify_playermapid:
			m_playermapid = (int)thevalue;
			break;
		case NotifyAttribute.notify_playerposx:
			// Position and direction keep the float value as it is, without truncation.
			m_playerposx = (float)thevalue;
			break;
		case NotifyAttribute.notify_playerposy:
			m_playerposy = (float)thevalue;
			break;
		case NotifyAttribute.notify_playervecx:
			m_playervecx = (float)thevalue;
			break;
		case NotifyAttribute.notify_playervecy:
			m_playervecy =(float)thevalue;
			break;
		case NotifyAttribute.notify_pet:
			// Casting back to long truncates any fractional part of the float that arrived.
			m_pet = (long)thevalue;
			break;
		case NotifyAttribute.notify_pet_bag_grid:
			m_petgrid = (int)thevalue;
			break;
		case NotifyAttribute.notify_gang_rich:
			m_gangrich = (int)thevalue;
			break;
		case NotifyAttribute.notify_totalexp:
			// This is the only place total exp is set.
			m_totalexp = (int)thevalue;
			break;
		}

            // Runs after every call, even one that matched no case. It refreshes the snapshot
            // because m_hpfull, m_mpfull, m_hprecovernow and m_mprecovernow feed the enHP, enMP
            // and recover slots; otherwise CompareFightData would compare against old values.
            CreateList();
        }

        /// <summary>
        /// Stores 64-bit values without the float round trip. It does not call CreateList, since
        /// none of these fields appear in the snapshot.
        /// </summary>
        private void ChangeValue(NotifyAttribute attribute, long thevalue)
        {
            switch (attribute)
            {
                case NotifyAttribute.notify_gold: 
                    m_gold = thevalue; 
                    break;
                case NotifyAttribute.notify_last_login_time: 
                    m_lastlogintime = thevalue; 
                    break;
                case NotifyAttribute.notify_system_mail_time: 
                    m_systemmailtime = thevalue; 
                    break;
                // Exp is stored first, so anything reacting to the event below reads the new
                // value.
                case NotifyAttribute.notify_exp:
                    m_exp = thevalue;
                    // The message and the event fire only while BattleBase.singleton() returns an
                    // instance. Outside that, only the field changes.
                    if (BattleBase.singleton() != null)
                    {
                        // Passes the new exp value, not the gain, cast to int. In C#'s default
                        // unchecked context, a long above int range keeps only its low 32 bits.
                        PickUpGoods.GetInterface().sendOneSystemMessage(-2, (int)thevalue);
                        // Raises AddExpEvent through the shared ClientEvent dispatcher, carrying a
                        // CharacterExpType built with 1.
                        ClientEvent.singleton().sendEvent(EventId.AddExpEvent, new CharacterExpType(1));
                    }
                    break;
                case NotifyAttribute.notify_money:
                    m_money = thevalue;
                    break;
            }
        }

        /// <summary>
        /// Writes one combat field without refreshing the snapshot. A caller other than
        /// CompareFightData leaves the snapshot holding the old value until the next CreateList run
        /// from initdata, CompareFightData or the float ChangeValue.
        /// </summary>
        public void ChangeValueForFightAttribute(FightAttribute attribute, int thevalue)
        {
            // enEmptyAttr, enHP, enMP and any unmatched value fall through with no effect.
            switch (attribute)
            {
                case FightAttribute.enStrength: 
                    m_strength = thevalue; 
                    break;
                case FightAttribute.enIntellect: 
                    m_intellect = thevalue; 
                    break;
                case FightAttribute.enSpirit: 
                    m_spirit = thevalue; 
                    break;
                case FightAttribute.enStamina: 
                    m_stamina = thevalue; 
                    break;
                case FightAttribute.enPhyattack: 
                    m_physicsAtt = thevalue; 
                    break;
                case FightAttribute.enIndattack: 
                    m_indepAtt = thevalue; 
                    break;
                case FightAttribute.enMagattack: 
                    m_magicAtt = thevalue; 
                    break;
                case FightAttribute.enPhydefense: 
                    m_physicsDef = thevalue; 
                    break;
                case FightAttribute.enMagdefense: 
                    m_magicDef = thevalue; 
                    break;
                case FightAttribute.enPhycritical: 
                    m_phycritical = thevalue; 
                    break;
                case FightAttribute.enMagcritical: 
                    m_magcritical = thevalue; 
                    break;
                case FightAttribute.enHit: 
                    m_hit = thevalue; 
                    break;
                case FightAttribute.enDodge: 
                    m_dodge = thevalue; 
                    break;
                case FightAttribute.enBocking: 
                    m_block = thevalue; 
                    break;
                case FightAttribute.enAttspeed: 
                    m_attckSpeed = thevalue; 
                    break;
                case FightAttribute.enCastspeed: 
                    m_castSpeed = thevalue; 
                    break;
                case FightAttribute.enCopymovespeed: 
                    m_copymovespeed = thevalue; 
                    break;
                case FightAttribute.enTownmovespeed: 
                    m_townmovespeed = thevalue; 
                    break;
                case FightAttribute.enMagresistance: 
                    m_magresistance = thevalue; 
                    break;
                // The int converts to float here. These two cases write fields that no snapshot
                // slot reads.
                case FightAttribute.enHprecover: 
                    m_hprecover = thevalue; 
                    break;
                case FightAttribute.enMprecover: 
                    m_mprecover = thevalue; 
                    break;
                case FightAttribute.enSpasticity: 
                    m_spasticity = thevalue; 
                    break;
                case FightAttribute.enRigidity: 
                    m_rigidity = thevalue; 
                    break;
                case FightAttribute.enIcereinforce: 
                    m_icereinforce = thevalue; 
                    break;
                case FightAttribute.enIceresistance: 
                    m_iceresistance = thevalue; 
                    break;
                case FightAttribute.enFirereinforce: 
                    m_firereinforce = thevalue; 
                    break;
                case FightAttribute.enFireresistance: 
                    m_fireresistance = thevalue; 
                    break;
                case FightAttribute.enLightreinforce: 
                    m_lightreinforce = thevalue; 
                    break;
                case FightAttribute.enLightresistance: 
                    m_lightresistance = thevalue; 
                    break;
                case FightAttribute.enDarkreinforce: 
                    m_darkreinforce = thevalue; 
                    break;
                case FightAttribute.enDarkresistance: 
                    m_darkresistance = thevalue; 
                    break;
                case FightAttribute.enCarryweight: 
                    m_carryweight = thevalue; 
                    break;
                case FightAttribute.enSuperrigidity: 
                    m_superrigidity = thevalue; 
                    break;
                case FightAttribute.enBleedresistance: 
                    m_bleedresistance = thevalue; 
                    break;
                case FightAttribute.enIntoxresistance: 
                    m_intoxresistane = thevalue; 
                    break;
                case FightAttribute.enElecresistance: 
                    m_elecresistance = thevalue; 
                    break;
                case FightAttribute.enScorchresistance: 
                    m_scorchresistance = thevalue; 
                    break;
                case FightAttribute.enFrozenresistance: 
                    m_frozenresistance = thevalue; 
                    break;
                case FightAttribute.enVertigoresistance: 
                    m_vertigoresistance = thevalue; 
                    break;
                case FightAttribute.enTieresistance: 
                    m_tieresistance = thevalue; 
                    break;
                case FightAttribute.enSleepresistance: 
                    m_sleepsistance = thevalue; 
                    break;
                case FightAttribute.enPetriresistance: 
                    m_petriresistance = thevalue; 
                    break;
                case FightAttribute.enSensresistance: 
                    m_sensresistance = thevalue; 
                    break;
                case FightAttribute.enSlowresistance: 
                    m_slowresistance = thevalue; 
                    break;
                case FightAttribute.enChaosresistance: 
                    m_chaosresistance = thevalue; 
                    break;
                case FightAttribute.enCurseresistance: 
                    m_curseresistance = thevalue; 
                    break;
                case FightAttribute.enDisarmresistance: 
                    m_disarmresistance = thevalue; 
                    break;
                case FightAttribute.enSunderresistance: 
                    m_sunderresistance = thevalue; 
                    break;
                case FightAttribute.enSilentresistance: 
                    m_silentresistance = thevalue; 
                    break;
                case FightAttribute.enDreadresistance: 
                    m_dreadresistance = thevalue; 
                    break;
                case FightAttribute.enIgnorePhyAttack: 
                    m_ingnorphyattack = thevalue; 
                    break;
                case FightAttribute.enIgnoreMagAttack: 
                    m_ignormagattack = thevalue; 
                    break;
            }
        }

        /// <summary>
        /// With mark -1 it returns the field mapped to the attribute. Any other mark is returned
        /// unchanged: for example (enHit, -1) gives m_hit, while (enHit, 5) gives 5. The only
        /// caller in this class passes -1.
        /// </summary>
        private int GetValueByString(FightAttribute attribute, int mark)
        {
            switch (attribute)
            {
                // The empty attribute always yields 0 when mark is -1, so its slot never differs
                // from an incoming 0.
                case FightAttribute.enEmptyAttr: return mark == -1 ? 0 : mark;
                // The HP and MP slots hold the maximums, not the current values, so changes to
                // current HP do not show up in the snapshot.
                case FightAttribute.enHP: return mark == -1 ? m_hpfull : mark;
                case FightAttribute.enMP: return mark == -1 ? m_mpfull : mark;
                case FightAttribute.enStrength: return mark == -1 ? m_strength : mark;
                case FightAttribute.enIntellect: return mark == -1 ? m_intellect : mark;
                case FightAttribute.enSpirit: return mark == -1 ? m_spirit : mark;
                case FightAttribute.enStamina: return mark == -1 ? m_stamina : mark;
                case FightAttribute.enPhyattack: return mark == -1 ? m_physicsAtt : mark;
                case FightAttribute.enIndattack: return mark == -1 ? m_indepAtt : mark;
                case FightAttribute.enMagattack: return mark == -1 ? m_magicAtt : mark;
                case FightAttribute.enPhydefense: return mark == -1 ? m_physicsDef : mark;
                case FightAttribute.enMagdefense: return mark == -1 ? m_magicDef : mark;
                case FightAttribute.enPhycritical: return mark == -1 ? m_phycritical : mark;
                case FightAttribute.enMagcritical: return mark == -1 ? m_magcritical : mark;
                case FightAttribute.enHit: return mark == -1 ? m_hit : mark;
                case FightAttribute.enDodge: return mark == -1 ? m_dodge : mark;
                case FightAttribute.enBocking: return mark == -1 ? m_block : mark;
                case FightAttribute.enAttspeed: return mark == -1 ? m_attckSpeed : mark;
                case FightAttribute.enCastspeed: return mark == -1 ? m_castSpeed : mark;
                case FightAttribute.enCopymovespeed: return mark == -1 ? m_copymovespeed : mark;
                case FightAttribute.enTownmovespeed: return mark == -1 ? m_townmovespeed : mark;
                case FightAttribute.enMagresistance: return mark == -1 ? m_magresistance : mark;
                // The recover slots read the integer "now" values, which is why CompareFightData
                // skips these two indices.
                case FightAttribute.enHprecover: return mark == -1 ? m_hprecovernow : mark;
                case FightAttribute.enMprecover: return mark == -1 ? m_mprecovernow : mark;
                case FightAttribute.enSpasticity: return mark == -1 ? m_spasticity : mark;
                case FightAttribute.enRigidity: return mark == -1 ? m_rigidity : mark;
                case FightAttribute.enIcereinforce: return mark == -1 ? m_icereinforce : mark;
                case FightAttribute.enIceresistance: return mark == -1 ? m_iceresistance : mark;
                case FightAttribute.enFirereinforce: return mark == -1 ? m_firereinforce : mark;
                case FightAttribute.enFireresistance: return mark == -1 ? m_fireresistance : mark;
                case FightAttribute.enLightreinforce: return mark == -1 ? m_lightreinforce : mark;
                case FightAttribute.enLightresistance: return mark == -1 ? m_lightresistance : mark;
                case FightAttribute.enDarkreinforce: return mark == -1 ? m_darkreinforce : mark;
                case FightAttribute.enDarkresistance: return mark == -1 ? m_darkresistance : mark;
                case FightAttribute.enCarryweight: return mark == -1 ? m_carryweight : mark;
                case FightAttribute.enSuperrigidity: return mark == -1 ? m_superrigidity : mark;
                case FightAttribute.enBleedresistance: return mark == -1 ? m_bleedresistance : mark;
                case FightAttribute.enIntoxresistance: return mark == -1 ? m_intoxresistane : mark;
                case FightAttribute.enElecresistance: return mark == -1 ? m_elecresistance : mark;
                case FightAttribute.enScorchresistance: return mark == -1 ? m_scorchresistance : mark;
                case FightAttribute.enFrozenresistance: return mark == -1 ? m_frozenresistance : mark;
                case FightAttribute.enVertigoresistance: return mark == -1 ? m_vertigoresistance : mark;
                case FightAttribute.enTieresistance: return mark == -1 ? m_tieresistance : mark;
                case FightAttribute.enSleepresistance: return mark == -1 ? m_sleepsistance : mark;
                case FightAttribute.enPetriresistance: return mark == -1 ? m_petriresistance : mark;
                case FightAttribute.enSensresistance: return mark == -1 ? m_sensresistance : mark;
                case FightAttribute.enSlowresistance: return mark == -1 ? m_slowresistance : mark;
                case FightAttribute.enChaosresistance: return mark == -1 ? m_chaosresistance : mark;
                case FightAttribute.enCurseresistance: return mark == -1 ? m_curseresistance : mark;
                case FightAttribute.enDisarmresistance: return mark == -1 ? m_disarmresistance : mark;
                case FightAttribute.enSunderresistance: return mark == -1 ? m_sunderresistance : mark;
                case FightAttribute.enSilentresistance: return mark == -1 ? m_silentresistance : mark;
                case FightAttribute.enDreadresistance: return mark == -1 ? m_dreadresistance : mark;
                case FightAttribute.enIgnorePhyAttack: return mark == -1 ? m_ingnorphyattack : mark;
                case FightAttribute.enIgnoreMagAttack: return mark == -1 ? m_ignormagattack : mark;
                // Any slot index that is not a listed FightAttribute returns 0, including
                // positions under 56 that match no case.
                default: return 0;
            }
        }
    }
}
