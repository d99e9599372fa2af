/*
 * Draws one portrait per team member on the dungeon loading screen. Start finds the loading model,
 * registers this object for "UpdateMyTeamInfo" and asks the model for team info before
 * DisplayTeamInfo builds the rows. Each row is cloned from a template item, named "item" plus the
 * role ID, and placed left to right; UpdateTeamLoadInfo later finds rows by that name to mark a
 * player as loaded and count them.
 */
using System.Collections.Generic;
using ZalveFen;
using FallenTitan;
using UnityEngine;
using PBMessage;

public class Dungeon_Loading_ViewUpdate : MonoBehaviour
{
	BaseModel model;
	Dictionary<int,string>	m_profession_icon;
	Dictionary<int,int> 	m_position_first_icon;
	List<GameObject>		m_manager_player_item;
	public bool 			m_load_complete_flag;
	private  int			m_team_load_complete_num;
	private int 			m_team_player_num;
	GM_TeamInfo	 			m_my_team_info;
	
	void Start ()
	{
		InitializeData();
		if (model != null)
		{
			model.RegisterViewObject("UpdateMyTeamInfo", this.gameObject);
			model.notifyfunction("GetMyTeamInfo", null);
		}
		DisplayTeamInfo ();
	}
	
	void Update ()
	{
	}
	
	void InitializeData()
	{
		// The model can be absent; Start then skips registration and shows only the local player.
		model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Loading);			
		m_profession_icon 	= new Dictionary<int, string>();
		m_profession_icon.Add(0,"14");
		m_profession_icon.Add(1,"11");
		m_profession_icon.Add(2,"12");
		m_profession_icon.Add(3,"13");	
		m_position_first_icon = new Dictionary<int, int>();
		// The key is the team size and the value the first item's x, so 3 players sit at -180, 0
		// and 180, and 4 at -270, -90, 90 and 270. Only sizes 1 to 4 have entries; any other count
		// makes the lookup in DisplayTeamInfo throw.
		m_position_first_icon.Add(1,0);
		m_position_first_icon.Add(2,-90);
		m_position_first_icon.Add(3,-180);
		m_position_first_icon.Add(4,-270);	
		m_manager_player_item	  = new List<GameObject>();	
		m_load_complete_flag 	  = false;
		m_team_load_complete_num  = 0;
	}
	
	private void UpdateMyTeamInfo(GM_TeamInfo myteam)
	{
		m_my_team_info = myteam;
	}
	
		
	void DisplayTeamInfo()
	{
		ClearPlayerItems();
		GM_TeamInfo TeamInfo = m_my_team_info;
		if (TeamInfo == null)
		{
			// With no team info, a one-player team is built from the local role so the screen
			// still shows the player.
			TeamInfo = new GM_TeamInfo();
			GM_TeamPlayerInfo Player1 = new GM_TeamPlayerInfo();
			Player1.roleID = (uint)FTPlayerLocal.roleInfo.m_RoleID;
			Player1.name = FTPlayerLocal.roleInfo.m_Name;
			Player1.professionid = (uint)FTPlayerLocal.roleInfo.m_profession;
			Player1.level = (uint)FTPlayerLocal.roleInfo.m_Level;
			Player1.tiredvalue = (uint)FTPlayerLocal.roleInfo.m_tiredValue;
			TeamInfo.players.Add(Player1);
		}
		
		string from_str = "Camera/Anchor_down/panel_info/item";
		string to_str 	= "Camera/Anchor_down/panel_info";
		m_team_player_num = TeamInfo.players.Count;
		// The hidden template keeps its y and z for every copy; only x changes per row.
		Vector3 PlayerItemPos = this.transform.Find(from_str).localPosition;
		for(int i = 0; i < m_team_player_num; i++)
		{
			// The template is looked up again for each clone and set active, since the copy keeps
			// the template's inactive state.
			GameObject Copy = (GameObject)Instantiate(this.transform.Find(from_str).gameObject);
			Copy.name		= "item" + TeamInfo.players[i].roleID.ToString();
			Copy.transform.parent = GameObject.Find(to_str).transform;
			Copy.transform.localScale = new Vector3(1f,1f,1f);
			Copy.SetActive(true);
			m_manager_player_item.Add(Copy);
			if (i == 0)
			{
				Copy.transform.localPosition = new Vector3(m_position_first_icon[m_team_player_num],
					PlayerItemPos.y,PlayerItemPos.z);
			}	
			else
			{
				Vector3 lastpos = m_manager_player_item[i-1].transform.localPosition;
				// Items after the first are placed 180 units right of the previous one.
				Copy.transform.localPosition = new Vector3(lastpos.x + 180f,lastpos.y,lastpos.z);
			}
			int icon_num 	= (int)(TeamInfo.players[i].professionid);
			localItem item = null;
			string str = "select * from type_profession where id = " + icon_num.ToString();
			string iconname = string.Empty;
			// If the profession row or its headicon column is missing, iconname stays empty and
			// the texture is requested with an empty name.
			if (LocalConifg.getInstance().getLocalItem(str, out item))
			{
				if (item.read())
				{
					iconname 	= "icon/" + item.getByColumnName("headicon",string.Empty);
				}
			}
			Texture2D icon_texture = PakFileManager.getInstance().getTextureFromPak(iconname);
			UITexture texture = Copy.transform.Find("icon").GetComponent<UITexture>();
			texture.mainTexture = icon_texture;
			UILabel  name  = Copy.transform.Find("name").GetComponent<UILabel>();
			name.text = TeamInfo.players[i].name;
		}
	}
	
	void UpdateTeamLoadInfo(int player_id)
	{
		for(int i = 0; i < m_manager_player_item.Count; i++)
		{
			
			// Substring(4) drops the "item" prefix set in DisplayTeamInfo, leaving the role ID,
			// e.g. "item1024" gives 1024.
			int item_id = int.Parse(m_manager_player_item[i].name.Substring(4));
			if (item_id==player_id)
			{
				// The counter rises once per matching call, so repeated notices for the same
				// player count again.
				m_team_load_complete_num ++;
				UISprite loadpoint  =  m_manager_player_item[i].transform
					.Find("point").GetComponent<UISprite>();
				loadpoint.spriteName = "7";
				break;
			}
		}
	}
	
	void ClearPlayerItems()
	{
		for(int i = 0; i < m_manager_player_item.Count; i++)
		{
			// DestroyImmediate removes the old rows at once, before new ones are cloned into the
			// same parent.
			DestroyImmediate(m_manager_player_item[i]);
		}
		m_manager_player_item.Clear();
	}
	
	public void CloseWindow()
	{
		// Looks up the window component on this object or its parents; nothing happens if none is
		// found.
		GTWindow wind = NGUITools.FindInParents<GTWindow>(gameObject);
		if (wind != null)
		{
           	GTWindowManager.CloseWindow(ref wind);
		}
	}
}
