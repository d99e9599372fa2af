/// <summary>
/// Chat channels from CH_None, 0, upward; CH_Count, 9, equals the number of entries before it.
/// </summary>
public enum Channel
{
    CH_None = 0,
	CH_Area,
	CH_Team,
	CH_Personal,
	CH_Gang,		// 神殿
	CH_System,		// 系统
	CH_Server,
	CH_Notice,		// 公告
	GM_GameMaster,
    CH_Count
}
