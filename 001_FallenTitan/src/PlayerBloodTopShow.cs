/*
 * Sets up a character's head-top health bar. init binds the child PlayerBloodShow to the
 * character, hides the whole display for the local player outside battle, assigns sprites for the
 * frame and both bar layers with a distinct top sprite for teammates, and places the bar 94 units
 * above its parent's origin.
 */
using UnityEngine;
using FallenTitan;

public class PlayerBloodTopShow : TopShow
{
    Character m_Monster;
    bool m_ISShow;
    // Use this for initialization
    public PlayerBloodTopShow()
    {

    }
    void Start()
    {
        
    }
    
    void Update()
    {
        
    }

    public override void init(System.Object dataObj)
    {
        base.init(dataObj);

        m_Monster = dataObj as Character;

        // True only for other members of the local player's team.
        bool ISShow = is_team(m_Monster.id);

        PlayerBloodShow showBlood = gameObject.GetComponentInChildren<PlayerBloodShow>();
        // The owner is set before the hide check, so PlayerBloodShow has its owner whenever its
        // Start runs.
        showBlood.setOwner(m_Monster);
        if(!FTSceneManager.GetManager().getMainScene().isBattle() && dataObj == FTPlayerLocal.Instance())
        {
            transform.gameObject.SetActive(false);
            return;
        }
        
        UIAtlas atlas = DamageViewer.topShowAtlas();
        GameObject hpObj = showBlood.gameObject;
        UISprite[] uiSprites = hpObj.GetComponentsInChildren<UISprite>();
        foreach (UISprite sprite in uiSprites)
        {
            sprite.atlas = atlas;
            sprite.pivot = UIWidget.Pivot.Left;
            if (sprite.gameObject.name == "buttom")
            {
                sprite.spriteName = "kuang";
            }
            else if (sprite.gameObject.name == "mid")
            {
                sprite.spriteName = "xue1";
            }
            else if (sprite.gameObject.name == "top")
            {
                sprite.spriteName = "xue2";
				
				if(ISShow==true)
				{
					sprite.spriteName = "xue3";	
				}
            }
        }
        transform.localPosition = new Vector3(0, 94, 0);
    }
	
	/// <summary>
	/// Only stores a flag; init does not read it.
	/// </summary>
	public void setIsShow(bool show)
	{
		m_ISShow = show;
	}
	
	public bool getIsShow()
	{
		return m_ISShow;
	}

	/// <summary>
	/// Scans the local team list, skipping null entries; the local player's own role never counts,
	/// and missing team info gives false.
	/// </summary>
	private bool is_team(int roleId)
	{
		PBMessage.GM_TeamInfo m_TeamInfo = TeamSystem_TeamList.GetInstance().MyTeamInfo;
		if(m_TeamInfo != null)
		{
			for(int i = 0; i < m_TeamInfo.players.Count; i ++)
			{
				PBMessage.GM_TeamPlayerInfo player = m_TeamInfo.players[i];
				if(player == null)
					continue;
				int playerId = (int)player.roleID;
				if(playerId == roleId && playerId != FTPlayerLocal.roleInfo.m_RoleID)
				{
					return true;	
				}
			}
		}

		return false;
	}
}
