/*
 * Lazily created singleton holding the account id, the role count and the role list.
 */
using UnityEngine;
using ZalveFen;
using PBMessage;

public class LoginAccountInfo
{
	private static LoginAccountInfo m_instance;
	public int m_account_id;
	public int m_role_num;
	private GMRoleListEx m_role_list;
	
	public GMRoleListEx Role_List{
		set{ 
			m_role_list = value;
		}
		get{ 
			return m_role_list;
		}
	}
	
	public static LoginAccountInfo GetInstance()
	{
		if(m_instance == null)
		{
			m_instance = new LoginAccountInfo();
		}
		return m_instance;
	}
	
	/// <summary>
	/// Returns the position, counted over non-null entries, of the role with the latest
	/// mlastLoginOffTime. It returns -1 when there is no list or no entry with a time of at least
	/// 0. Because of &lt;=, ties go to the later entry, so times 5, 9, 9 give 2.
	/// </summary>
	public int GetLastLoginRoleInfo()
	{
		int index = 0;
		int last_login_index = -1;
		if( (m_role_list != null) && (m_role_list.m_RoleSimpleInf != null) )
		{
			int nLoginTime = 0;
			
			foreach (GMRoleSimpleInfEx temp_info in m_role_list.m_RoleSimpleInf)
			{
				if(temp_info == null)
				{
					continue;
				}
				else
				{
					Helper.Log("Role LoginOffTime "+temp_info.mlastLoginOffTime);
					
					if (nLoginTime <= temp_info.mlastLoginOffTime)
					{
						nLoginTime = temp_info.mlastLoginOffTime;
						last_login_index = index;
					}
					
					index++;
				}
			}
		}
		return last_login_index;
	}

	
}
