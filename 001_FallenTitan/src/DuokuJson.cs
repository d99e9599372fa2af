/// <summary>
/// Deserialisation targets for the login service's success and error replies.
/// </summary>
public class DuokuSuccess
{
    public string uid;
    public string access_token;
    public string client_secret;
}

public class DuokuFailed
{
    public string error_code;
    public string error_msg;
}
