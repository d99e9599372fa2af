/// <summary>
/// Two extra data kinds: enExtraSmithy is 0 and enExtraAppend is 1.
/// </summary>
public enum ExtraDataType
{
	enExtraSmithy,
	enExtraAppend,
}
