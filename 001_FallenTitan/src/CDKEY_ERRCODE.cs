/// <summary>
/// Gift code redemption results: 0 for success, and 1 to 6 for failure reasons.
/// </summary>
public enum CDKEY_ERRCODE
{
	CDKEY_SUCCESS = 0,
	CDKEY_NOTFOUND,
	CDKEY_NOTINTIME,
	CDKEY_SAMETYPECANTGOT,
	CDKEY_HASGOT,
	CDKEY_NOTTHISAREA,
	CDKEY_NEED_FREEGRID,
}
