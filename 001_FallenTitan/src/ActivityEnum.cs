/// <summary>
/// Activity identifiers with explicit values, mixing hex and decimal, mostly in bands of hundreds.
/// </summary>
public enum ActivityEnum
{
    GM_ZERO = 0,
    GB_CHARGE = 1,
    GB_ACTIVITY = 2,
    ONLINE_ACTIVITY = 3,
    OTHER_ACTIVITY = 4,
    /// <summary>
    /// 0x65 to 0x67 equal 101 to 103.
    /// </summary>
    FIRSTCHARGE_REQUEST = 0x65,
    ONECHAGE_REQUEST = 0x66,
    SUMCHARGE_REQUEST = 0x67,
    /// <summary>
    /// 0xc9 to 0xcd equal 201 to 205.
    /// </summary>
    UPGRADE_REQUEST = 0xc9,
    CDKEY_REQUEST = 0xca,
    HOLIDAY_REQUEST = 0xcb,
    VIPGB_REQUEST = 0xcc,
    LUCKY_REQUEST = 0xcd,
    /// <summary>
    /// 0x12d to 0x136 equal 301 to 310.
    /// </summary>
    ONLINETIME_REQUEST = 0x12d,
    WEEK_REQUEST = 0x12e,
    STRONG_REQUEST = 0x12f,
    WASH_REQUEST = 0x130,
    FASHION_REQUEST = 0x131,
    MONSTER_REQUEST = 0x132,
    HOPE_REQUEST = 0x133,
    BOTTLE_REQUEST = 0x134,
    TOWER_REQUEST = 0x135,
    TASK_REQUEST = 0x136,
    /// <summary>
    /// 0x191 to 0x196 equal 401 to 406.
    /// </summary>
    NEWPLAYER_REQUEST = 0x191,
    LOGINREWARD_REQUEST = 0x192,
    AE_JJC_GIFT = 0x193,
    AE_24K_VIP = 0x194,
    AE_FLASH_SALE = 0x195,
    AE_BETA_TEST = 0x196,
    /// <summary>
    /// 0x1f4, 0x258, 0x384, 0x3e8 and 0x4b0 equal 500, 600, 900, 1000 and 1200.
    /// </summary>
    AE_LAFUER = 0x1f4,
    AE_QUNPI = 0x1f5,
    AE_MIWANG_TOWER = 0x258,
    AE_DEATH_TOWER = 0x259,
    AE_WEEKEND_DOUBLE_EXP = 700,
    AE_FREE_TIREDVALUE = 800,
    AE_BOSSFIGHT = 0x384,
    AE_THREE_VS_THREE = 0x3e8,
    /// <summary>
    /// 0x35 equals 53.
    /// </summary>
    AE_YUXBAO = 0x35,
    AE_DAVIL_FIGHT = 0x4b0
}
