using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Remembers which scene triggers (scripted scenes, FTTRigger) the role has already played, so
/// each plays once. The list is kept per role in PlayerPrefs.
/// </summary>
public class TriggerModel : BaseModel
{
    private const string KEY_PREFIX = "trigger_played_";
    private HashSet<int> m_played = new HashSet<int>();
    private int m_roleId = -1;

    public TriggerModel() : base(Model_Type.Model_Trigger)
    {
    }

    public override void OnPlayerLogout()
    {
        m_played.Clear();
        m_roleId = -1;
    }

    /// <summary>
    /// Loads the list of the role now logged in, when the role changed.
    /// </summary>
    private void LoadForRole()
    {
        int roleId = FTPlayerLocal.roleInfo.m_RoleID;
        if (roleId == m_roleId)
        {
            return;
        }
        m_roleId = roleId;
        m_played.Clear();
        string saved = PlayerPrefs.GetString(KEY_PREFIX + roleId, string.Empty);
        foreach (string part in saved.Split(','))
        {
            int id;
            if (int.TryParse(part, out id))
            {
                m_played.Add(id);
            }
        }
    }

    /// <summary>
    /// True when the trigger has already played for this role.
    /// </summary>
    public bool GetTriggerXmlState(int triggerID)
    {
        LoadForRole();
        return m_played.Contains(triggerID);
    }

    /// <summary>
    /// Marks the trigger as played and saves the list.
    /// </summary>
    public void SetTriggerXmlState(int triggerID)
    {
        LoadForRole();
        if (m_played.Add(triggerID))
        {
            PlayerPrefs.SetString(KEY_PREFIX + m_roleId, string.Join(",", new List<int>(m_played).ConvertAll(i => i.ToString()).ToArray()));
            PlayerPrefs.Save();
        }
    }
}
