/// <summary>
/// Equipment categories: weapon (0), defense (1) and gear (2), all explicitly numbered.
/// </summary>
public enum EquipType {
	enEquipWeapon = 0,
	enEquipDefense = 1,
	enEquipGear = 2,
}
