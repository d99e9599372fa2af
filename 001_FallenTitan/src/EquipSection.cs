/// <summary>
/// Equipment grades, each given an explicit value from 0 to 9, so moving a member does not change
/// its number.
/// </summary>
public enum EquipSection
{
	enEquipNormal = 0,
	enEquipAdvanced = 1,
	enEquipRare = 2,
	enEquipMagicSeal = 3,
	enEquipInherit = 4,
	enEquipPlane = 5,
	enEquipAdvancedPlane = 6, //史诗平面装备
	enEquipArtifact = 7, //传奇装备
	enEquipLordArtifact = 8, //传说装备
	enEquipEpic = 9, //神话装备，装备进阶时产生的。
}
