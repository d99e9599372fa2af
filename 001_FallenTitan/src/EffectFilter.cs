using UnityEngine;

/// <summary>
/// Fixed feature switches. Each property returns a constant, so every caller always sees the same
/// value.
/// </summary>
class EffectFilter
{
    public static bool IsDuoKuLogin = true;
    // 使用实时动态阴影

    public static bool useRealtimeShadow
    {
        get { return false; }
    }

    /// <summary>
    /// 是否使用雾效  新开发的雾效
    /// </summary>
    public static bool useFog
    {
        get { return true; }
    }

    /// <summary>
    /// 是否开启充值
    /// </summary>
    public static bool hasRecharge
    {
        get { return false; }
    }

    /// <summary>
    /// 是否开启防沉迷
    /// </summary>
    public static bool IsDefanse
    {
        get { return false; }
    }
}
