/// <summary>
/// Defines the game's numeric code enumerations: result codes for package, pet, reinforce, ticket
/// and shop operations, package kinds, player data and property keys, professions, role attributes
/// and motions, rune types, path states and quit reasons. Every member has an explicit value, so
/// reordering members keeps their numbers, but editing a value changes its meaning wherever that
/// number is stored or compared. Several enums have marker members (Count, Begin, End, Start, Num)
/// that bound a run of members rather than naming one. Two pairs of members share a value:
/// ppMaxDelegate and pp_Param, and RA_AttriCount and RA_MPRecover.
/// </summary>
public enum OutPosType
{
    OPT_NORMALFB = 0,
    OPT_DEATHTOWER = 1,
    OPT_CITY = 2,
    OPT_NONE = 3,
    OPT_Elite = 4,
    OPT_SpecialFb = 5
}

/// <summary>
/// PROFESSION is a separate type from the Profession enum below, with its own numbering. Count is
/// 4, one past the last member, so it can serve as a length or loop bound over members 0 to 3.
/// </summary>
public enum PROFESSION
{
    ZHANSHI = 0,
    MOFASHI = 1,
    GONGSHOU = 2,
    SHENGTU = 3,
    Count = 4
}

/// <summary>
/// EPKG_SUCCESS is 0, which is also the value of an uninitialized PackageResult field.
/// </summary>
public enum PackageResult
{
    EPKG_SUCCESS = 0,
    EPKG_NEEDFREEGRID = 1,
    EPKG_INVALIDTYPE = 2,
    EPKG_INVALIDPACKAGE = 3,
    EPKG_InvalidGrid = 4,
    EPKG_EmptyGrid = 5,
    EPKG_NumNotEnough = 6,
    EPKG_GridGmidNotMatch = 7,
    EPKG_CannotSplit = 8,
    EPKG_NeedGold = 9,
    EPKG_StoreFull = 10,
    EPKG_NeedSilver = 11,
    EPKG_Exception = 12
}

/// <summary>
/// The enDress and enPackageDress members use -4 to -1, while every other member is 10 or more, so
/// the sign alone separates the two groups. default(PackageType) is 0, which names no member.
/// </summary>
public enum PackageType
{
    enDressBless = -4,
    enDressTitile = -3,
    enPackageDressFashion = -2,
    enPackageDressEquip = -1,
    enPackageEquip = 10,
    enPackageMaterial = 11,
    enPackageFashion = 12,
    enPackageConsumable = 13,
    enPackageTask = 14,
    enPackageTitle = 15,
    enPackagePet = 16,
    enPackageBless = 17,
    enPackageStorage = 100,
    enPetConsumable = 200,
    enPetEquip = 201
}

/// <summary>
/// NotCalculated is 0, so a new PathCompleteState field starts as NotCalculated.
/// </summary>
public enum PathCompleteState
{
    NotCalculated = 0,
    Error = 1,
    Complete = 2,
    Partial = 3
}

public enum PathLog
{
    None = 0,
    Normal = 1,
    Heavy = 2,
    InGame = 3,
    OnlyErrors = 4
}

/// <summary>
/// Values rise in listed order from Created 0 to Returned 4, so numeric comparisons follow that
/// order.
/// </summary>
public enum PathState
{
    Created = 0,
    PathQueue = 1,
    Processing = 2,
    ReturnQueue = 3,
    Returned = 4
}

/// <summary>
/// Declared internal, unlike the other enums here, so it is visible only inside its own assembly.
/// </summary>
internal enum PatrolPathType
{
    PPT_PingPong = 0,
    PPT_Queue = 1
}

public enum PetResult
{
    EPet_Success = 0,
    EPet_NotExsit = 1,
    EPet_FullLevel = 2,
    EPet_NoPrestige = 3,
    EPet_NotPet = 4,
    EPet_UnlawfulName = 5,
    EPet_NameLenError = 6,
    EPet_Exception = 7
}

/// <summary>
/// Numbering starts at 1, so default(PlayDataClass) is 0 and names no member. Members with matching
/// suffixes in PropertyDelegateType have different numbers: notify_level is 2 while pp_level is 22.
/// A cast between the two enums therefore does not carry one name to its counterpart.
/// </summary>
public enum PlayDataClass
{
    notify_profession = 1,
    notify_level = 2,
    notify_hpfull = 3,
    notify_hpnow = 4,
    notify_hprecovernow = 5,
    notify_mpfull = 6,
    notify_mpnow = 7,
    notify_mprecovernow = 8,
    notify_tiredvalue = 9,
    notify_honourvalue = 10,
    notify_prestige = 11,
    notify_accomplishment = 12,
    notify_fightvalue = 13,
    notify_statuelevel = 14,
    notify_money = 15,
    notify_gold = 16,
    notify_score = 17,
    notify_exp = 18,
    notify_playermapid = 19,
    notify_playerposx = 20,
    notify_playerposy = 21,
    notify_playervecx = 22,
    notify_playervecy = 23,
    notify_last_loginoff_time = 24,
    notify_system_mail_time = 25,
    notify_pet = 26,
    notify_pet_bag_grid = 27,
    notify_gang_rich = 28,
    notify_totalexp = 29,
    notify_incrementid = 30,
    notify_accountid = 31,
    notify_runictrough = 32,
    notify_totalgrade = 33,
    notify_onlinestate = 34
}

public enum PlugState
{
    SPS_UnAction = 0,
    SPS_Active = 1,
    SPS_Actioned = 2
}

/// <summary>
/// P_ProfessionCount is 12, the number of real members 0 to 11.
/// </summary>
public enum Profession
{
    P_WARRIOR = 0,
    P_MAGE = 1,
    P_ARCHER = 2,
    P_SAINTS = 3,
    P_FIGHTGOD = 4,
    P_MADWARRIOR = 5,
    P_ICEMAGE = 6,
    P_FIREMAGE = 7,
    P_MAGICMAN = 8,
    P_RANGER = 9,
    P_LIGHTKNIGHTS = 10,
    P_DARKKNIGHTS = 11,
    P_ProfessionCount = 12
}

public enum PropertyDelegateType
{
    pp_hpfull = 0,
    pp_money = 1,
    pp_hpnow = 2,
    pp_profession = 3,
    pp_hprecovernow = 4,
    pp_mprecovernow = 5,
    pp_tiredvalue = 6,
    pp_honourvalue = 7,
    pp_prestige = 8,
    pp_accomplishment = 9,
    pp_gold = 10,
    pp_score = 11,
    pp_last_loginoff_time = 12,
    pp_system_mail_time = 13,
    pp_pet = 14,
    pp_petcount = 15,
    pp_pet_bag_grid = 16,
    pp_gang_rich = 17,
    pp_mpfull = 18,
    pp_mpnow = 19,
    pp_statuelevel = 20,
    pp_FightData = 21,
    pp_level = 22,
    pp_exp = 23,
    pp_fightvalue = 24,
    pp_PVPLevel = 25,
    pp_name = 26,
    pp_incrementid = 27,
    pp_AppendStruct = 28,
    pp_BaseData = 29,
    pp_FullData = 30,
    pp_totalexp = 31,
    pp_playermapid = 32,
    pp_playerposx = 33,
    pp_playerposy = 34,
    pp_playervecx = 35,
    pp_playervecy = 36,
    pp_playerspeed = 37,
    pp_accountid = 38,
    pp_runictrough = 39,
    pp_onlinestate = 40,
    pp_totalgrade = 41,
    pp_FullSkillData = 42,
    pp_FullBuffData = 43,
    pp_playerFightVal = 44,
    pp_skillpoint = 45,
    pp_playerfbType = 46,
    pp_playerFBID = 47,
    pp_playerFBServerID = 48,
    pp_equipgrade = 49,
    pp_goldfreshcount = 50,
    pp_gridinfo = 51,
    pp_VIPVendorData = 52,
    pp_fristChargeCount = 53,
    pp_fristIsGet = 54,
    pp_Vip = 55,
    pp_MaxTireVal = 56,
    pp_FashionData = 57,
    pp_equiptitle = 58,
    pp_equipDurability = 59,
    pp_SystemShowNum = 60,
    pp_buffstatus = 61,
    pp_topFightRate = 62,
    pp_moduleState = 63,
    pp_mygangname = 64,
    pp_mygangjob = 65,
    pp_SevenIsClose = 66,
    pp_SevenOverDay = 67,
    pp_playerFBtypeid = 68,
    pp_isblack = 69,
    pp_isfriend = 70,
    pp_blessdebris = 71,
    pp_createtime = 72,
    pp_last_loginon_time = 73,
    /// <summary>
    /// ppMaxDelegate and pp_Param are both 74, so they are the same value at runtime. They compare
    /// equal, a switch cannot use both as case labels, and ToString on 74 may return either name.
    /// Since 74 is one past pp_last_loginon_time (73), it also equals the count of members 0 to 73.
    /// </summary>
    ppMaxDelegate = 74,
    pp_Param = 74
}

public enum QuitFBType
{
    QUIT_3V3 = 0,
    QUIT_FBServerDown = 1,
    QUIT_ClinetDoubleClick = 2,
    QUIT_ReadyInFB = 3,
    QUIT_ClinetRequest = 4,
    QUIT_PlayerDropLine = 5,
    QUIT_FBFinish = 6,
    QUIT_ROLENotLogin = 7,
    QUIT_GMTOOL = 8,
    QUIT_TOWERILLEGAL = 9
}

/// <summary>
/// ERein_SUCESS is 0, so it is also the default of an unset ReinforceResult.
/// </summary>
public enum ReinforceResult
{
    ERein_SUCESS = 0,
    ERein_Failed = 1,
    ERein_NotExist = 2,
    ERein_NotDressable = 3,
    ERein_NeedFreeGrid = 4,
    ERein_NeedSilver = 5,
    ERein_Decompose = 6,
    ERein_Unable = 7,
    ERein_FullReinfore = 8,
    ERein_FullStar = 9,
    ERein_Exception = 10
}

public enum ReinforceTicketResult
{
    ETicket_Success = 0,
    ETicket_NoEquip = 1,
    ETicket_NoTicket = 2,
    ETicket_EquipBetter = 3,
    ETicket_StarNotEqual = 4,
    ETieckt_Exception = 5
}

public enum RepaireType
{
    SingleRepaire = 0,
    EquipedRepaire = 1,
    AllEquipRepaire = 2
}

public enum RequestDataType
{
    enFullInfo = 0,
    enFriendInfo = 1,
    enBlackInfo = 2,
    enEquipInfo = 3,
    enPetInfo = 4
}

public enum RequestTradeACK
{
    RT_SendOK = 0,
    RT_RoleOffLine = 1,
    RT_InTrading = 2,
    RT_RefuseTrade = 3,
    RT_TradeSealSelf = 4,
    RT_TradeSealPeer = 5,
    RT_TradePeerInCopy = 6,
    RT_TradeSelfUnlock = 7,
    RT_TradePeerUnlock = 8
}

public enum RoleAttribute
{
    /// <summary>
    /// RA_ValueBegin 0 and RA_ValueEnd 33 enclose the attribute members 1 to 32 and are not
    /// attributes themselves.
    /// </summary>
    RA_ValueBegin = 0,
    RA_HP = 1,
    RA_MP = 2,
    RA_Strength = 3,
    RA_Intellect = 4,
    RA_Stamina = 5,
    RA_Spirit = 6,
    RA_PhyAttack = 7,
    RA_MagAttack = 8,
    RA_IndAttack = 9,
    RA_PhyDefense = 10,
    RA_MagDefense = 11,
    RA_PhyCritical = 12,
    RA_MagCritical = 13,
    RA_Hit = 14,
    RA_Dodge = 15,
    RA_Blocking = 16,
    RA_Spasticity = 17,
    RA_Rigidity = 18,
    RA_IceReinforce = 19,
    RA_IceResistance = 20,
    RA_FireReinforce = 21,
    RA_FireResistance = 22,
    RA_LightReinforce = 23,
    RA_LightResistance = 24,
    RA_DarkReinforce = 25,
    RA_DarkResistance = 26,
    RA_CarryWeight = 27,
    RA_AttSpeed = 28,
    RA_CastSpeed = 29,
    RA_CopyMoveSpeed = 30,
    RA_HPRecover = 31,
    RA_MPRecover = 32,
    RA_ValueEnd = 33,
    /// <summary>
    /// RA_PercentBegin 100 and RA_PersentEnd 101 are adjacent, so no member lies between them.
    /// </summary>
    RA_PercentBegin = 100,
    RA_PersentEnd = 101,
    /// <summary>
    /// RA_AttriCount is 32, the number of members strictly between RA_ValueBegin and RA_ValueEnd
    /// (33 - 0 - 1). It shares that value with RA_MPRecover, so the two compare equal and ToString
    /// on 32 may yield either name.
    /// </summary>
    RA_AttriCount = 32
}

public enum RoleMotionType
{
    RMT_None = 0,
    /// <summary>
    /// RMT_MoveBegin 1 and RMT_MoveEnd 7 enclose the movement members 2 to 6. The Start and End
    /// pairs further down bound the attack and skill groups the same way.
    /// </summary>
    RMT_MoveBegin = 1,
    RMT_Walk = 2,
    RMT_WalkBack = 3,
    RMT_WalkLeft = 4,
    RMT_WalkRight = 5,
    RMT_Run = 6,
    RMT_MoveEnd = 7,
    /// <summary>
    /// Values 50 to 65 sit between the movement and attack ranges, outside every Begin/End or
    /// Start/End pair.
    /// </summary>
    RMT_Idle = 50,
    RMT_BeAttack = 51,
    RMT_BeAttack1 = 52,
    RMT_BeAttack2 = 53,
    RMT_Die = 54,
    RMT_BeatBack = 55,
    RMT_BlowFly = 56,
    RMT_BeatBackStand = 57,
    RMT_BlowFlyStand = 58,
    RMT_EnterReady = 59,
    RMT_Enter = 60,
    RMT_SpacialIdle = 61,
    RMT_Dance1 = 62,
    RMT_Relive = 63,
    RMT_Mining = 64,
    RMT_Win = 65,
    /// <summary>
    /// The attack bounds 100 and 199 enclose named members only from 101 to 110, so values 111 to
    /// 198 fall inside the range but have no name.
    /// </summary>
    RMT_AttackStart = 100,
    RMT_Attack1 = 101,
    RMT_Attack2 = 102,
    RMT_Attack3 = 103,
    RMT_Attack4 = 104,
    RMT_Attack5 = 105,
    RMT_Attack6 = 106,
    RMT_Attack7 = 107,
    RMT_Attack8 = 108,
    RMT_Attack9 = 109,
    RMT_Attack10 = 110,
    RMT_AttackEnd = 199,
    /// <summary>
    /// Skill members run from 201 to 244, and RMT_SkillEnd 245 is one past the last. Skill n is 200
    /// + n; for example, RMT_Skill_44 is 200 + 44 = 244.
    /// </summary>
    RMT_SkillStart = 200,
    RMT_Skill_1 = 201,
    RMT_Skill_2 = 202,
    RMT_Skill_3 = 203,
    RMT_Skill_4 = 204,
    RMT_Skill_5 = 205,
    RMT_Skill_6 = 206,
    RMT_Skill_7 = 207,
    RMT_Skill_8 = 208,
    RMT_Skill_9 = 209,
    RMT_Skill_10 = 210,
    RMT_Skill_11 = 211,
    RMT_Skill_12 = 212,
    RMT_Skill_13 = 213,
    RMT_Skill_14 = 214,
    RMT_Skill_15 = 215,
    RMT_Skill_16 = 216,
    RMT_Skill_17 = 217,
    RMT_Skill_18 = 218,
    RMT_Skill_19 = 219,
    RMT_Skill_20 = 220,
    RMT_Skill_21 = 221,
    RMT_Skill_22 = 222,
    RMT_Skill_23 = 223,
    RMT_Skill_24 = 224,
    RMT_Skill_25 = 225,
    RMT_Skill_26 = 226,
    RMT_Skill_27 = 227,
    RMT_Skill_28 = 228,
    RMT_Skill_29 = 229,
    RMT_Skill_30 = 230,
    RMT_Skill_31 = 231,
    RMT_Skill_32 = 232,
    RMT_Skill_33 = 233,
    RMT_Skill_34 = 234,
    RMT_Skill_35 = 235,
    RMT_Skill_36 = 236,
    RMT_Skill_37 = 237,
    RMT_Skill_38 = 238,
    RMT_Skill_39 = 239,
    RMT_Skill_40 = 240,
    RMT_Skill_41 = 241,
    RMT_Skill_42 = 242,
    RMT_Skill_43 = 243,
    RMT_Skill_44 = 244,
    RMT_SkillEnd = 245
}

/// <summary>
/// Values start at 1, so default(RuneClipType) is 0 and names no member. Clip_Num is 4, one past
/// Clip_A 3.
/// </summary>
public enum RuneClipType
{
    Clip_C = 1,
    Clip_B = 2,
    Clip_A = 3,
    Clip_Num = 4
}

/// <summary>
/// RaceNum 10 equals the count of members 0 to 9.
/// </summary>
public enum RuneRaceType
{
    DiJing = 0,
    BuSi = 1,
    JingLing = 2,
    LangRen = 3,
    JuMo = 4,
    LongZu = 5,
    NiuTou = 6,
    ZhuRu = 7,
    YuRen = 8,
    TaiTan = 9,
    RaceNum = 10
}

public enum SCENETYPE
{
    SCENETYPE_PVE = 0,
    SCENETYPE_PVP = 1
}

/// <summary>
/// Values 2 and 3 have no name, so Enum.IsDefined returns false for them and ToString gives the
/// bare number. Both SHOPBUY_SUCCESS 0 and SHOPBUY_SUCCESS_INMAIL 12 carry SUCCESS in their names,
/// so a check against 0 alone does not match 12.
/// </summary>
public enum SHOPBUY_ERRCODE
{
    SHOPBUY_SUCCESS = 0,
    SHOPBUY_MONEYNOTENOUGH = 1,
    SHOPBUY_OBJECTISDOWN = 4,
    SHOPBUY_OBJECTISOVER = 5,
    SHOPBUY_OBJECTCOUNTERR = 6,
    SHOPBUY_PROFFERR = 7,
    SHOPBUY_NOHAVEEXCHANGE = 8,
    SHOPBUY_SCORENOTENOUGH = 9,
    SHOPBUY_OBJECTERR = 10,
    SHOPBUY_GIFTISOVER = 11,
    SHOPBUY_SUCCESS_INMAIL = 12
}
