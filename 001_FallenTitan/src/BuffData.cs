/// <summary>
/// Values of the available_type column of the buff table (BuffBase.m_AvailableType).
/// </summary>
public class BuffData
{
    /// <summary>
    /// Star: of two buffs of one type only the higher rank stays. Ready: the lower rank waits
    /// until the higher one ends.
    /// </summary>
    public static class AvailableType
    {
        public const int BAT_Star = 1;
        public const int BAT_Ready = 2;
    }
}
