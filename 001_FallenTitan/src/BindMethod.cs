/// <summary>
/// When an item becomes bound: never (0), on equip (1) or on pickup (2).
/// </summary>
public enum BindMethod
{
	enBindNever = 0,
	enEquipBind = 1,
	enPickBind = 2,
}
