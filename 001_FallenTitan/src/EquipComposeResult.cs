/// <summary>
/// Equipment compose outcomes: EECom_Success is 0, and failure reasons run 1 to 6.
/// </summary>
public enum EquipComposeResult
{
	EECom_Success,
	EECom_NeedLevel,
	EECom_NeedProfession,
	EECom_NeedMaterial,
	EECom_NoFreeGrid,
	EECom_NoSilver,
	EECom_UnComposed
}
