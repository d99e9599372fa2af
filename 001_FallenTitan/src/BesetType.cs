/// <summary>
/// Gem setting operations: setting a gem, then four unload variants, numbered 0 to 4.
/// </summary>
public enum BesetType
{
	BesetOn,
	UnloadGemstone,
	UnloadEquip,
	UnloadEquipEmail,
	UnloadGemstoneEmail,
}
