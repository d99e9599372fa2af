/// <summary>
/// Three button states numbered 0 to 2, so the default value is AB_enter, not AB_null.
/// </summary>
public enum ActivityButton
{
    AB_enter,
    AB_get,
    AB_null
}
