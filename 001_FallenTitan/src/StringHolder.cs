/// <summary>
/// Box for a string that a coroutine hands back to its caller (a coroutine cannot return a value).
/// </summary>
public class StringHolder
{
    public string str;
}
