/// <summary>
/// Display duration modes: none (0), temporary (1) or lasting (2).
/// </summary>
public enum DisPlayType
{
	None = 0,
	Temporary,	
	Lasting,	
}
