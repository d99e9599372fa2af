/// <summary>
/// Every member carries an explicit value, so these enums can be matched against numeric codes;
/// appending members or renumbering one changes that mapping.
/// </summary>
public enum SKILLRESULT : int
{
    SKILL_SUCCESS = 0,
    ERROR_NOMATCHSKILLLV = 1,
    ERROR_SKILLERROR = 2,
    ERROR_LVLESS = 3,
    ERROR_SPLESS = 4,
    ERROR_HAVEHOTKEY = 5,
    ERROR_OBJECTLESS = 6,
    ERROR_NORESET = 7,
    ERROR_UNKNOW = 8,
    ERROR_GOLDLESS = 9,
    ERROR_SKILLISUNLOCK = 10,
    ERROR_PARENT_SKILL_IS_NOT_UNLOCK = 11,
}

public enum SPMailCause : int
{
    enAuctionRejected = 0,
    enAuctionBuy = 1,
    enPackageFull = 2,
}

/// <summary>
/// Values begin at 1, so a zero-initialized field of this type names no feature; NPG_COUNT is one
/// past the last real entry.
/// </summary>
public enum SYSTEM_UNLOCK_LIST : int
{
    NPG_PLAYERPROPERTY = 1,
    NPG_BACKPACK = 2,
    NPG_SYSTEM = 3,
    NPG_MAP = 4,
    NPG_PAY = 5,
    NPG_WELFAREACTIVITY = 6,
    NPG_MARKET = 7,
    NPG_COPY = 8,
    NPG_CHAT = 9,
    NPG_NPCSTORE = 10,
    NPG_VIPVENDINGMACHINE = 11,
    NPG_WAREHOUSE = 12,
    NPG_HALL = 13,
    NPG_EQUIP = 14,
    NPG_FASHION = 15,
    NPG_PROPERTY = 16,
    NPG_CONSUMABLES = 17,
    NPG_FASTSELL = 18,
    NPG_FRISTBAG = 19,
    NPG_LINGBAG = 20,
    NPG_DAYCARD = 21,
    NPG_MOREACTIVITY = 22,
    NPG_VIP = 23,
    NPG_COPYTEAM = 24,
    NPG_DURABLEREPAIR = 25,
    NPG_SKILL = 26,
    NPG_INTENSIFY = 27,
    NPG_ACHIEVEMENT = 28,
    NPG_EMAIL = 29,
    NPG_TASK = 30,
    NPG_AUCTION = 31,
    NPG_LEADERBROAD = 32,
    NPG_HANDBOOK = 33,
    NPG_TOPDUEL = 34,
    NPG_ACTIVITY = 35,
    NPG_STORY = 36,
    NPG_GUILD = 37,
    NPG_FRIEND = 38,
    NPG_SECRETARY = 39,
    NPG_TITLE = 40,
    NPG_SMITHINTENSIFY = 41,
    NPG_SMITHADDTION = 42,
    NPG_SMITHINLAY = 43,
    NPG_GUARDRAFFIL = 44,
    NPG_COLOSSEUM = 45,
    NPG_DOOMTOWER = 46,
    NPG_DEOUBLEEXP = 47,
    NPG_FREETRIED = 48,
    NPG_GUARDRAFFILTEAM = 49,
    NPG_DAILYTASK = 50,
    NPG_TITLETASK = 51,
    NPG_GOLBINSHOP = 52,
    NPG_YuXBao = 53,
    NPG_ACTIVE = 54,
    NPG_GEM = 55,
    NPG_VOW = 56,
    NPG_PET = 57,
    NPG_WISH = 58,
    NPG_LADDER = 59,
    NPG_EQUIPUPDATE = 60,
    NPG_PROPERTYINSTENSIFY = 61,
    NPG_BOXCOPY = 62,
    NPG_ELITECOPY = 63,
    NPG_MAGICCOPY = 64,
    NPG_3V3 = 65,
    NPG_BOSS = 66,
    NPG_EQUIPCOMPOSE = 67,
    NPG_GUILDFIGHT = 68,
    NPG_COLLECT = 69, // next free value (only Hall_Listen names it)
    /// <summary>
    /// NPG_COUNT is 70 while the real entries run 1..69, so an array indexed directly by value
    /// needs 70 slots with slot 0 unused; a new feature goes before this member and moves it up.
    /// </summary>
    NPG_COUNT = 70,
}

public enum SagecraftResult : int
{
    ESage_SUCESS = 0,
    ESage_NotExist = 1,
    ESage_StoneNotExist = 2,
    ESage_NotDressable = 3,
    ESage_StoneNotMatch = 4,
    ESage_NeedSilver = 5,
    ESage_Exception = 6,
}

public enum SceneType : int
{
    ST_None = 0,
    ST_Loading = 1,
    ST_City = 2,
    ST_BattleStart = 3,
    ST_PveDungeon = 4,
    ST_PvpDungeon = 5,
    ST_BattleEnd = 6,
}

public enum ScreenType : int
{
    Z_None = 0,
    Z_compre = 1,
    Z_consumables = 2,
    Z_fashion = 3,
    Z_pet = 4,
    Z_mount = 5,
}

public enum SecProfession : int
{
    DRESSMAKER = 60,
    EQUIPCREATOR = 61,
    MAGICCREATOR = 62,
    GOLDCREATOR = 63,
}

public delegate void SendTeamDetail(string detail);

public enum ServerFlag : int
{
    SERVER_FLAG_NEW = 0,
    SERVER_FLAG_TUIJIAN = 1,
    SERVER_FLAG_NULL = 2,
}

public enum ServerState : int
{
    SERVER_STATE_OK = 0,
    SERVER_STATE_HOT = 1,
    SERVER_STATE_REPAIR = 2,
    SERVER_STATE_WAIT = 3,
}

public enum SetState : int
{
    STATE_OPEN = 0,
    STATE_CLOSE = 1,
    ERROR_ROLEID = 200,
    ERROR_DATA = 201,
}

public enum ShopType : int
{
    Fashion = 1,
    Fashion_Head = 2,
    Fashion_Clothes = 3,
    Fashion_Dwon = 4,
    Fashion_Suit = 5,
    Fashiion_Weapons = 6,
    VIP = 7,
    Preferential = 8,
    Gem = 9,
    Tools = 10,
    Comprehensive = 11,
    HotShop = 12,
    KIND_ST = Fashion_Head, // first fashion-piece kind: ShopCart puts KIND_ST in goods_1 and skips lower kinds
    /// <summary>
    /// type_count is 13 with real values 1..12, so a table indexed by value needs 13 slots with
    /// index 0 left empty.
    /// </summary>
    type_count = 13,
}

public enum Shop_layer : int
{
    Weapon = 0,
    Upper_body_armor = 1,
    Shoulder_armor = 2,
    Bottoms_armor = 3,
    Foot_armor = 4,
    Waist_armor = 5,
    Rings = 6,
    Bracelet = 7,
    Necklace = 8,
    Auxiliary_equipment = 9,
    Philosopher_Stone = 10,
    Title = 11,
    Fire_element_pocket_tank = 12,
    Earth_element_pocket_tank = 13,
    Mizumoto_element_pocket_tank = 14,
    Gas_element_pocket_tank = 15,
    Ether_pocket_tank = 16,
    Prophet_pocket_tank = 17,
    Precious_fire_element_pocket_tank = 18,
    Precious_earth_element_pocket_tank = 19,
    Precious_mizumoto_element_pocket_tank = 20,
    Precious_gas_element_pocket_tank = 21,
    Precious_ether_pocket_tank = 22,
    Mysterious_pocket_tank = 23,
    Old_pocket_tank = 24,
    Beginning_pocket_tank = 25,
    /// <summary>
    /// The values jump from 25 to 30, so 26..29 name no layer; code that loops over a numeric range
    /// here has to skip the gap.
    /// </summary>
    HP_Pharmacy = 30,
    MP_harmacy = 31,
    BUFF_Pharmacy = 32,
    State_Pharmacy = 33,
    Somberness = 34,
    Shine = 35,
    Warrior = 36,
    Master = 37,
    Sagittary = 38,
    Believer = 39,
    Gemstone = 40,
    Synthesizer = 41,
    Debris = 42,
    Poketpot = 43,
    Repo = 44,
}

public delegate void ShowUseObjectNotifyFun(GoodsInfo info);

public enum SkillPointType : int
{
    enPointSP = 0,
    enPointQP = 1,
}

public enum SkillType : int
{
    enInitiativeSkill = 0,
    enPassiveSkill = 1,
    enPeculiarSkill = 2,
    enSkillTypeCount = 3,
}

public enum SmithyExpandType : int
{
    enAddition = 1,
    enSagecraft = 2,
    enReinforce = 3,
    enGem = 4,
    enForge = 5,
}

/// <summary>
/// none is 0 but sits last; member order does not follow numeric order, and default(SmithyType) is
/// none.
/// </summary>
public enum SmithyType : int
{
    equipUp = 1,
    propReinforce = 2,
    fashionCompose = 3,
    none = 0,
}

// Repeats Special_FB of Ui_Event_Elitefb.cs; that copy is built.
#if UNUSED_DUPLICATE
public enum Special_FB : int
{
    Elitefb = 0,
    Devil = 1,
}
#endif

/// <summary>
/// Members below 100 and those in the 1.3 billion range are both stored as int; the largest,
/// 1309130001, still fits under int.MaxValue of 2147483647.
/// </summary>
public enum StableGoodsId : int
{
    StrengthAttri = 3,
    IntellAttri = 4,
    StaminaAttri = 5,
    SpritAttri = 6,
    PhyicalCriAttri = 12,
    MagicCriAttri = 13,
    HitAttri = 14,
    BlockAttri = 15,
    DodgeAttri = 16,
    Shortcut_HP = 56,
    Shortcut_MP = 57,
    Shortcut_BUFF = 58,
    Shortcut_State = 59,
    Jewel = 73,
    Deblock_Norlal = 76,
    Deblock_Special = 77,
    Silver_Exchange = 81,
    First_Elitefbid = 1301,
    Devilfbid = 1401,
    ReivedMedal = 1306530014,
    Wish_Giftbox = 1306530015,
    VictoryMedal = 1307130001,
    /// <summary>
    /// Silver and Exp share values with specialItemID.silver and specialItemID.exp, so the two
    /// enums refer to the same ids; changing one without the other breaks matching between them.
    /// </summary>
    Silver = 1308030013,
    ReinforceStone = 1307830001,
    Jewel_Package_Lower = 1308230007,
    Jewel_Package_Upper = 1308230033,
    Exp = 1308630001,
    Lower_Energy_Stone = 1308710001,
    Upper_Energy_Stone = 1308740001,
    Honour = 1308930001,
    TiredValue = 1309030001,
    BindGold = 1309130001,
}

public enum SystemMailType : int
{
    SMT_All = 0,
    SMT_Count = 1,
}

public enum SystemSetType : int
{
    SET_MUSIC = 0,
    SET_SOUND = 1,
    SET_TONGZHI = 2,
    SET_TEAM_YUYI = 3,
    SET_GANG_YUYIN = 4,
    SET_SHOWPET = 5,
    SET_PEOPLES = 6,
    /// <summary>
    /// SET_MAXSIZE is 7, one past the last setting, so it works as the length of a settings array
    /// indexed by these values.
    /// </summary>
    SET_MAXSIZE = 7,
}

public enum Task_Kind : int
{
    Main_Task = 1,
    Branch_Task = 2,
    Elite_Task = 3,
    None_Task = 4,
}

public enum Task_State : int
{
    No_Accept = 0,
    Has_Accepted = 1,
    Accomplished = 2,
    Failed = 3,
    None_State = 4,
}

public enum TextType : int
{
    None = 0,
    Face = 1,
    Select = 2,
    Icon = 3,
    Record = 4,
}

public enum Title_Sublayer : int
{
    Normal = 0,
    Advanced = 1,
    Rare = 2,
    Thirty = 3,
    Sixty = 4,
    Ninety = 5,
}

public enum Title_layer : int
{
    Normal_Title = 1,
    Success_Title = 2,
    Special_Title = 3,
    Activity_Title = 4,
}

public enum TouchState : int
{
    TS_Begin = 0,
    TS_Move = 1,
}

public enum TowerDialogeType : int
{
    start_dialoge_type = 0,
    end_dialoge_type = 1,
    count_type = 2,
}

public enum TowerType : int
{
    /// <summary>
    /// towernone is -1 and no member is 0-valued "none", so default(TowerType) is despair rather
    /// than towernone.
    /// </summary>
    towernone = -1,
    despair = 0,
    confused = 1,
    death = 2,
}

public enum TradeCommitResult : int
{
    TCR_SUCCESS = 0,
    TCR_SELF_NOOBJECT = 1,
    TCR_SELF_NOSILVER = 2,
    TCR_SELF_NOFREEGRID = 3,
    TCR_PEER_NOOBJECT = 4,
    TCR_PEER_NOSILVER = 5,
    TCR_PEER_NOFREEGRID = 6,
    TCR_EXCEPTION = 7,
}

public enum TradeLockFailResult : int
{
    /// <summary>
    /// No member is 0, so default(TradeLockFailResult) names no failure reason.
    /// </summary>
    TLE_NeedSilver = 1,
    TLE_ObjectLock = 2,
    TLE_ItemNotEnough = 3,
    TLE_RepeatItem = 4,
}

public enum TradeState : int
{
    ST_BeginTrade = 0,
    ST_LockTrade = 1,
    ST_CommitTrade = 2,
}

public enum TradeStateType : int
{
    UnlockState = 0,
    LockState = 1,
    CommitState = 2,
}

public enum TransferResult : int
{
    ERTran_Success = 0,
    ERTran_TarNotExist = 1,
    ERTran_SrcNotExist = 2,
    ERTran_SrcNoReinforce = 3,
    ERTran_NeedSilver = 4,
}

public enum TrapMachineType : int
{
    TMT_None = 0,
    TMT_Fog = 1,
    TMT_Teemo = 2,
}

public enum TypeCameraControl : int
{
    TypeNormal = 1,
    TypeFollow = 2,
    TypeTrigger = 3,
    TypeTirggerBoss = 4,
    TypeClickNpc = 5,
    TypeUnionFight = 6,
    TypeCount = 7,
}

public enum TypeLoginRole : int
{
    LoginSelectRole = 0,
    LoginCreateRole = 1,
    LoginCount = 2,
}

public enum UnionType : int
{
    Info = 0,
    Skill = 1,
    Shop = 2,
    Activity = 3,
    Achieve = 4,
    Fight = 5,
    Warehouse = 6,
    Audit = 7,
    Exit = 8,
    Log = 9,
}

public enum UpStarResult : int
{
    EUStar_SUCCESS = 0,
    EUStar_NoExp = 1,
    EUStar_NotFullReinforce = 2,
    EUStar_FullStar = 3,
    EUStar_Exception = 4,
}

public enum VirtualPlayerID : int
{
    enSystemPlayer = 0,
}

public enum WishWellResult : int
{
    /// <summary>
    /// Failure is -1 and success 0, so a test such as "result &gt; 0" picks out the specific
    /// refusals and leaves out both the generic fail and success.
    /// </summary>
    WishWell_Fail = -1,
    WishWell_Success = 0,
    WishWell_NoEnoughGold = 1,
    WishWell_NoEnoughCount = 2,
    WishWell_NoEnoughAndVipMax = 3,
    WishWell_Double = 4,
}

public enum YuXBaoFoundType : int
{
    YuXBao_NotBuy = 0,
    YuXBao_type1 = 1,
    YuXBao_type2 = 2,
    YuXBao_type3 = 3,
}

public enum YuXBaoResult : int
{
    YuXBao_Fail = -1,
    YuXBao_Success = 0,
    YuXBao_NoEnoughGold = 1,
    YuXBao_NoBuyFound = 2,
    YuXBao_OverDays = 3,
    YuXBao_HasGet = 4,
}

public delegate void applyOneRecord(int itemId, int recordId);

public delegate void applyPlayRecord();

public enum chanelType : int
{
    m_aiwangyou = 1,
    m_AppStore = 2,
}

public enum illegalType : int
{
    ILL_NOMOVE = 0,
    ILL_ABNORMAL = 1,
}

public enum mailDeleteResult : int
{
    /// <summary>
    /// MailDefault is -100, far from the 0..4 results, so a variable can be preset to it and a real
    /// result is told apart from "not yet set".
    /// </summary>
    MailDefault = -100,
    MailDeleteSuccess = 0,
    MailDeleteUnSuccess = 1,
    MailUnread = 2,
    MailHasAttachmet = 3,
    MailNotExist = 4,
}

public enum multTouchEvent : int
{
    TwoTouchBegin = 0,
    TwoTouchMove = 1,
    TwoTouchFinsh = 2,
}

public delegate void notifyEvent();

public delegate void onTimeFunction();

public enum specialItemID : int
{
    /// <summary>
    /// goldPercent and gold differ only in their last digit; the members are not in numeric order.
    /// </summary>
    goldPercent = 1308530002,
    gold = 1308530001,
    /// <summary>
    /// Same id as StableGoodsId.Silver.
    /// </summary>
    silver = 1308030013,
    exp = 1308630001,
}

internal delegate string printf();

public delegate void setFunctionNumber(SYSTEM_UNLOCK_LIST type, int num);

namespace AnimationOrTween
{
    /// <summary>
    /// Reverse, Toggle and Forward are -1, 0 and 1, so the value can be used directly as a sign or
    /// multiplier for playback direction.
    /// </summary>
    public enum Direction : int
    {
        Reverse = -1,
        Toggle = 0,
        Forward = 1,
    }

    public enum DisableCondition : int
    {
        /// <summary>
        /// Same -1/0/1 layout as Direction, so a condition value can be compared directly with a
        /// Direction value.
        /// </summary>
        DisableAfterReverse = -1,
        DoNotDisable = 0,
        DisableAfterForward = 1,
    }

    public enum EnableCondition : int
    {
        DoNothing = 0,
        EnableThenPlay = 1,
    }
}

namespace Codec
{
    /// <summary>
    /// Audio codec contract: Encode turns 16-bit PCM samples into bytes and Decode turns them back.
    /// </summary>
    public interface ICodec
    {
        byte[] Encode(short[] data);

        short[] Decode(byte[] data);
    }
}

namespace FallenTitan
{
    public enum CONSTANT : int
    {
        BUFF_EQUIP = 13,
    }

    /// <summary>
    /// Type_Count is 4, one past the last dungeon type, so it works as a table length.
    /// </summary>
    public enum Type_Dungeon : int
    {
        Dungeon_ZhuCheng = 0,
        Dungeon_PuTong = 1,
        Dungeon_Boss = 2,
        Dungeon_YuanGu = 3,
        Type_Count = 4,
    }
}

namespace ZalveFen
{
    public delegate void HandConnectFunction();
}

namespace Pathfinding
{
    public enum ColliderType : int
    {
        Sphere = 0,
        Capsule = 1,
        Ray = 2,
    }
    public interface INavmesh
    {
        /// <summary>
        /// Vertex positions use the A* Pathfinding Int3 integer coordinate type.
        /// </summary>
        Int3[] vertices { get; set; }

        BBTree bbTree { get; set; }
    }

    public interface IRaycastableGraph
    {
        bool Linecast(UnityEngine.Vector3 start, UnityEngine.Vector3 end);

        bool Linecast(UnityEngine.Vector3 start, UnityEngine.Vector3 end, Node hint);

        /// <summary>
        /// Overloads with a Node hint let the graph begin its search from a known node; the out
        /// GraphHitInfo returns where the line was blocked.
        /// </summary>
        bool Linecast(UnityEngine.Vector3 start, UnityEngine.Vector3 end, Node hint, out GraphHitInfo hit);
    }

    public interface ISerializableGraphEditor
    {
        /// <summary>
        /// SerializeSettings and DeSerializeSettings are a pair that work through the same
        /// AstarSerializer, so whatever one writes the other has to read back in the same order.
        /// </summary>
        void SerializeSettings(NavGraph target, AstarSerializer serializer);

        void DeSerializeSettings(NavGraph target, AstarSerializer serializer);
    }

    public interface ISerializableObject
    {
        void SerializeSettings(AstarSerializer serializer);

        void DeSerializeSettings(AstarSerializer serializer);
    }

    public interface IUpdatableGraph
    {
        void UpdateArea(GraphUpdateObject o);
    }

    /// <summary>
    /// The stored values are 0 and 1, not the neighbour counts 4 and 8, so the value cannot be used
    /// as a count directly.
    /// </summary>
    public enum NumNeighbours : int
    {
        Four = 0,
        Eight = 1,
    }

    public enum RayDirection : int
    {
        Up = 0,
        Down = 1,
        Both = 2,
    }
}

namespace RunePatterns
{
    public interface IAddRuneClip
    {
        void AddRuneClip(RuneType type);
    }

    public interface IChangeRuneClip
    {
        void ChangeRuneClip(CRuneData data);
    }
}
