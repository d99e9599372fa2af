/// <summary>
/// Equipment motion groups 0 to 3; MGT_Count, 4, gives how many there are.
/// </summary>
public enum EquipMotionType
{
	MGT_All,
	MGT_SingleHand,
	MGT_DoubleHand,
	MGT_Mount,
	MGT_Count,
}
