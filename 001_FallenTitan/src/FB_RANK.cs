/// <summary>
/// Rank grades in order: FBRANK_F is 0, FBRANK_S is 6 and FBRANK_SSS is 8.
/// </summary>
public enum FB_RANK
{
    FBRANK_F = 0,
    FBRANK_E,
    FBRANK_D,
    FBRANK_C,
    FBRANK_B,
    FBRANK_A,
    FBRANK_S,
    FBRANK_SS,
    FBRANK_SSS
}
