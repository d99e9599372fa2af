/// <summary>
/// Fashion grades: enFashionNone, 0, marks no grade, and the others run 1 to 4.
/// </summary>
public enum FashionSection
{
	enFashionNone = 0,
	enFashionFestival = 1,
	enFashionNormal = 2,
	enFashionAdvanced = 3,
	enFashionRare = 4,
}
