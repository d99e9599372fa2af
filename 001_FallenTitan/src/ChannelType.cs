/// <summary>
/// Chat view categories numbered 0 to 5; Team here is 1, while Channel.CH_Team is 2.
/// </summary>
public enum ChannelType
{
	Comprehensive,
	Team,
	Privates,
	Society,
	System,
	Word,
}
