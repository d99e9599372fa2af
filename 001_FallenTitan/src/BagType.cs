/// <summary>
/// Bag identifiers with explicit gaps; implicit ones follow, so BT_Dress is -1, enPackageBless 17
/// and BT_PetEquip 201.
/// </summary>
public enum BagType
{
	enDressBless = -4,
	BT_Clothed = -2,
	BT_Dress,
	BT_Equip = 10,
	BT_Material,
	BT_Clothes,
	BT_Consumable,
	BT_Task,
	BT_Pet = 16,
	enPackageBless,
	BT_Storage = 100,
	BT_PetConsumable = 200,
	BT_PetEquip,
	BT_ForChange = -1000,
}
