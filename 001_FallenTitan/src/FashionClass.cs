/// <summary>
/// Three fashion classes, A to C, explicitly numbered 0 to 2.
/// </summary>
public enum FashionClass
{
	enFashionClassA = 0,
	enFashionClassB = 1,
	enFashionClassC = 2,
}
