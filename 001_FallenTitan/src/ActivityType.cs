/// <summary>
/// Three activity kinds numbered 0 to 2, so the default value is AT_OtherActivity.
/// </summary>
public enum ActivityType
{
    AT_OtherActivity,
    AT_LimitActivity,
    AT_UIActivity
}
