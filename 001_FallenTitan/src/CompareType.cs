/// <summary>
/// Fields to compare list entries by, numbered 0 to 5, from TYPE_NAME to TYPE_PRO.
/// </summary>
public enum CompareType
{
	TYPE_NAME = 0,
	TYPE_LEVEL,
	TYPE_JOB,
	TYPE_RANK,
	TYPE_ONLINE,
    TYPE_PRO
}
