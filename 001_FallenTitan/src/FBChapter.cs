/// <summary>
/// Chapter IDs start at 3: FBC_Elite is 3, so FBC_Devil is 4.
/// </summary>
public enum FBChapter
{
	FBC_Elite = 3,
	FBC_Devil,
	
}
