/// <summary>
/// Enumerates four activity kinds, implicitly numbered 0 to 3.
/// </summary>
public enum AcitivityEver
{
    AE_EverActivity,
    AE_DaliyActivity,
    AE_WeeklyActivity,
    AE_AddedActivity
}
