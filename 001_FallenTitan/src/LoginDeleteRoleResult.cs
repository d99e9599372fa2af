/// <summary>
/// Holds a role id paired with an integer result code.
/// </summary>
public class LoginDeleteRoleResult
{
	public int role_id;

	public int result;
}
