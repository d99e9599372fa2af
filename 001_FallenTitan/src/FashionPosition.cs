/// <summary>
/// Fashion slots 0 to 3; enFashionCount, 4, is the number of slots.
/// </summary>
public enum FashionPosition
{
	enFashionHead = 0,
	enFashionUp = 1,
	enFashionDown = 2,
	enFashionWeapon = 3,
	enFashionCount = 4,
}
