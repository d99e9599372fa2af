/// <summary>
/// Difficulty tiers numbered from FBHARD_NORMAL, 0, up to FBHARD_HERO, 4.
/// </summary>
public enum FB_HARDLEVEL
{
    FBHARD_NORMAL = 0,
    FBHARD_ADVENTURE,
    FBHARD_BRAVEMAN,
    FBHARD_KINGMAN,
    FBHARD_HERO
}
