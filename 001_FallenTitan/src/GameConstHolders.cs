// Constant holders the game code reads by name. Values that the code fixes (a table column, a
// literal it is compared with elsewhere, a comment) are taken from there; the rest are distinct
// values in the order the names suggest.

/// <summary>
/// Column names of type_smallsecretary and type_smallsecretarymapping; UI_SystemSec builds its
/// SQL from them ("propertyname = ... and propertyindex = ...").
/// </summary>
public static class LOCAL_COLUMN
{
    public const string COLUMN_MENU = "menu";
    public const string COLUMN_NAME = "name";
    public const string COLUMN_DESCRIPTION = "description";
    public const string COLUMN_STAR = "star";
    public const string COLUMN_DIRECTION = "direction";
    public const string COLUMN_ADVERTISEMENT = "advertisement";
    public const string COLUMN_PROPERTYNAME = "propertyname";
    public const string COLUMN_PROPERTYINDEX = "propertyindex";
    public const string COLUMN_PROPERTYVALUE = "propertyvalue";
}

/// <summary>
/// Profession ids as in Profession: each class (1-4) has its base profession (M) and two advanced
/// ones (F and PRE), so 0, 4 and 5 share the head of class 1.
/// </summary>
public enum PLAYER_TYPE
{
    PT_M1 = 0,
    PT_M2 = 1,
    PT_M3 = 2,
    PT_M4 = 3,
    PT_F1 = 4,
    PT_M1PRE = 5,
    PT_F2 = 6,
    PT_M2PRE = 7,
    PT_F3 = 8,
    PT_M3PRE = 9,
    PT_F4 = 10,
    PT_M4PRE = 11,
}

/// <summary>
/// Type_Object.m_kind values. 10 to 14 match the bag pack ids (equipment, material, clothes,
/// consumables, task items) that the bags hold them in.
/// </summary>
public enum KIND_TYPE
{
    KE_EQUIP = 10,
    KE_ITEM_OTHER = 11,
    KE_CLOTH = 12,
    KE_CONSUMABLE = 13,
    KE_QUEST_ITEM = 14,
    GEM = 15,
}

/// <summary>
/// Item kinds that get a colour frame in mail attachments.
/// </summary>
public enum ItemType
{
    ITEM_EQUIPMENT = 10,
    ITEM_SHARD = 16,
}

/// <summary>
/// Item kinds that trade slots show without a colour background.
/// </summary>
public enum TYPE_KIND
{
    TK_GEM = 15,
    TK_STRENGTHEN_C = 17,
    TK_STRENGTHEN_U = 18,
}

/// <summary>
/// Kind of a reward product; weapons are equipment kind.
/// </summary>
public enum ProductKind : byte
{
    PK_WEAPON = 10,
}

/// <summary>
/// Kind of the drug bottles (HP/MP potions), which are consumables.
/// </summary>
public enum DRUGEBOTTLE_Kind
{
    DRUGBOTTLE = 13,
}

/// <summary>
/// Result codes of the bless (ShengHen) replies; as in every result enum of the game, success is 0.
/// </summary>
public enum GS_ERROR_CODE
{
    EAngelBlessReturn_Success = 0,
    EBlessEat_Success = 0,
    ELockBless_Success = 0,
    EUnLockBless_Success = 0,
    EDebrisExchangeBless_Success = 0,
}

/// <summary>
/// Result codes of the task replies; "task resoult " + code is the localization key.
/// </summary>
public enum GMMessageErrorType
{
    SEM_SUCCESS = 0,
    SEM_TASK_NOT_FINISH = 1,
}

/// <summary>
/// What the lover (witch statue) purchase buys: 0 repair, 1 invulnerability, 2 level.
/// </summary>
public enum LoverBuyType
{
    FIX = 0,
    INVICTORY = 1,
    LV_UP = 2,
}

/// <summary>
/// GMTask.m_Category values: 0 is the main line and 3 the branch line (see TaskData's sort).
/// </summary>
public enum Task_Category
{
    Main_Line = 0,
    Clan = 7,
    Activeness = 8,
}

public enum Task_Type
{
    Task_Main = 0,
    Task_Branch = 3,
}

public enum TaskType
{
    TASK_TYPE_MAIN = 0,
}

/// <summary>
/// Dungeon chapter ids; the elite dungeons are the chapter 3 rows of type_copy.
/// </summary>
public enum FBCHAPTER
{
    ELITEFB = 3,
}

/// <summary>
/// Dungeon unlock state; 0 is locked, higher values are the opened difficulty.
/// </summary>
public enum UnLockState
{
    Open = 1,
}

/// <summary>
/// Physics layers of flyers and of the landscape colliders they hit.
/// </summary>
public enum LayerType
{
    LT_LandScapeCollider = 9,
    LT_FlyerTrigger = 10,
}

/// <summary>
/// Guide button type of system tips (UI_BagFilled passes 2, which routes by guide id).
/// </summary>
public enum BTN_GUIDE_TYPE
{
    SYS_TIPS_GUIDE = 2,
}

/// <summary>
/// A type id of 0 names no object.
/// </summary>
public enum FTObjType : uint
{
    FTObjType_NULL = 0,
}

/// <summary>
/// Seal value of an item that has been used (bound).
/// </summary>
public enum ITEM_ISUSED
{
    ITEM_HAS_USED = 1,
}

/// <summary>
/// Currency types of the NPC shop reply; 0 is the plain currency.
/// </summary>
public enum NPC_ReturnValue
{
    RETURN_MONEY_BINDGOLD = 1,
    RETURN_MONEY_GOLD = 2,
}

/// <summary>
/// Item type ids with special display rules.
/// </summary>
public enum TypeId
{
    T_VIP_REWARDCARD = 1,
}

/// <summary>
/// Wait keys of the equipment window.
/// </summary>
public enum EquipReadKey
{
    send,
}
