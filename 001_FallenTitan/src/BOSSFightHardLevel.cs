/// <summary>
/// Boss fight difficulty tiers 0 to 3; BOSS_LEVELCOUNT, 4, equals the number of tiers.
/// </summary>
public enum BOSSFightHardLevel
{
	BOSS_NORMAL = 0,
	BOSS_RISK,
	BOSS_MASTER,
	BOSS_JAIL,
	BOSS_LEVELCOUNT
}
