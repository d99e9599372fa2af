/// <summary>
/// Equipment slots, implicitly numbered from enWeapon, 0, through enTitle, 11.
/// </summary>
public enum EquipPosition
{
	enWeapon = 0,
	enBodyUp,
	enShoulder,
	enBodyDown,
	enLeg,
	enWaist,
	enRing,
	enBracelet,
	enNecklace,
	enAssit,
	enMagic,
	enTitle,
}
