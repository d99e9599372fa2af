/// <summary>
/// Equipment upgrade outcomes: success 0, then missing equipment, max level and exception.
/// </summary>
public enum EquipUpgradeResult
{
	EUp_Success = 0,
	EUp_EquipNotExist,
	EUp_MaxLevel,
	EUp_Exception,
}
