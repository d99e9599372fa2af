/*
 * Shows players taken from AnInstancePublic's friend info and lets the user tick some of them to
 * send to the friend model as one player list. Start copies the shared list, clears the source and
 * builds the view. When the first entry's Kind is 1, it fills the single template row in the
 * KessenChild panel; otherwise it clones one row per entry into the FBFriendChild drag panel.
 * AddPVPFriend later scans whichever container m_Kind selected for checked rows.
 */
using System;
using System.Collections.Generic;
using ZalveFen;
using PBMessage;
using UnityEngine;
using System.Reflection.Emit;

public class PVP_Friend : MonoBehaviour
{
	GameObject	            m_list;
	GameObject		        m_clone;
	GameObject				m_Kessen;
	GameObject				m_FBFriend;
	GameObject				m_DragPanel;
	BaseModel               friendmodel;
	
	int 					m_Kind;
	List<AnFriendInfo>		FriendInfoList;
	
	void Start ()
	{
		friendmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Friend);
		if (friendmodel != null)
		{
			Helper.Log("friendmodel");
		}
		
		m_Kessen = transform.Find ("Camera/Anchor/KessenChild").gameObject;
		if(m_Kessen == null) return;
		
		m_FBFriend = transform.Find ("Camera/Anchor/FBFriendChild").gameObject;
		if(m_FBFriend == null) return;	
		
		m_DragPanel = transform.Find ("Camera/Anchor/FBFriendChild/DragPanel").gameObject;
		if(m_DragPanel == null) return;	
		
		m_clone = transform.Find ("Camera/Anchor/KessenChild/ItemList/Item").gameObject;
		if(m_clone == null) return;

		m_list = transform.Find ("Camera/Anchor/KessenChild/ItemList").gameObject;
		if(m_list == null) return;
		
		FriendInfoList = new List<AnFriendInfo>();
		
		// Entries are copied into FriendInfoList before ClearFriendInfo empties the shared store,
		// so ShowInfo reads from this copy.
		for(int i=0;i<AnInstancePublic.Manager().GetFriendInfo().Count;i++)
		{
			AnFriendInfo Temp = AnInstancePublic.Manager().GetFriendInfo()[i];
			FriendInfoList.Add(Temp);
		}
		
		AnInstancePublic.Manager().ClearFriendInfo();
		
		IntanceAllInfo();
	}
	
	void Update ()
	{
	}
	
	void AddPVPFriend(GameObject go)
	{
		GM_AddPlayerList hotlist = new GM_AddPlayerList();
		
		GameObject templist = null;
		
		if (m_Kind == 1) {
			templist = m_list;
		} else {
			templist = m_DragPanel;
		}
		
		// An inactive child named "item" and any child named "Texture" are skipped. A checked
		// row's ID is parsed from its name after the first four characters, so "Item1023" gives
		// 1023.
		for(int i = 0; i < templist.transform.childCount; ++i)
		{
			GameObject temp_kid = templist.transform.GetChild(i).gameObject;
			if(temp_kid.name == "item" && temp_kid.activeSelf == false || temp_kid.name.Equals("Texture"))
				continue;
			
			if(temp_kid.GetComponentInChildren<UICheckbox>().isChecked)
			{
				int playerId = int.Parse(temp_kid.name.Substring(4));
				hotlist.playerid.Add(playerId);
				hotlist.count = hotlist.playerid.Count;
			}
		}
		
		// A non-empty selection is sent and the window then closes. With nothing checked, nothing
		// is sent and the window stays open.
		if(friendmodel != null && hotlist.count != 0)
		{
			friendmodel.notifyfunction("RequestAddPlayerList", hotlist);
			CloseWindows(null);
		}
		else{
		}
	}
	
	void item_OnClicked(GameObject go)
	{
		
	}
	
	void CloseWindows(GameObject go)
	{
		GTWindow window = (GTWindow)NGUITools.FindInParents<GTWindow>(gameObject);
		if (window != null)
			GTWindowManager.CloseWindow(ref window);
	}
	
	void IntanceAllInfo()
	{
		List<AnFriendInfo> list = FriendInfoList;
		
		if(list != null)
		{
			// m_Kind comes only from the first entry. With an empty list it keeps its previous
			// value, 0 on first use, so the cloning branch runs and creates no rows.
			if(list.Count >= 1)
				m_Kind = list[0].Kind;
		}
		else
		{
			CloseWindows(null);
			return;
		}
		
		if(m_Kind == 1)
		{
			m_Kessen.SetActive (true);
			
			if (m_clone != null) {
				AnFriendInfo tempinfo = list[0];
				m_clone.name = "Item"+tempinfo.RoleId;
				
				ShowInfo(m_clone, 0);
				
				m_DragPanel.GetComponent<UIDraggablePanel>().enabled = false;
			}
		}
		else
		{
			m_FBFriend.SetActive (true);
			for(int i = 0; i < list.Count; ++i)
			{
				AnFriendInfo tempinfo = list[i];
				GameObject item_instance = Instantiate(m_clone) as GameObject;
				item_instance.transform.parent = m_DragPanel.transform;
				// Cloned rows stack 70 units apart starting from y 52, so row 0 sits at 52 and row
				// 2 at -88.
				item_instance.transform.localPosition = new Vector3(0, 52 - (i * 70), 0);
				item_instance.transform.localScale = Vector3.one;
				item_instance.name = "Item"+tempinfo.RoleId;
				
				ShowInfo(item_instance, i);
			}
		}
	}
	
	void ShowInfo(GameObject obj, int index)
	{
		AnFriendInfo temp = FriendInfoList[index];
		
		if (temp == null) {
			Helper.Log("PVPFriend Freind Info Null!");
			return;
		}
		
		obj.SetActive(true);
		
		UILabel label = obj.transform.Find("Name").GetComponent<UILabel>();
		label.text = temp.Name;
		
		label = obj.transform.Find("Level").GetComponent<UILabel> ();
		label.text = "LV" + temp.Level;
		
		label = obj.transform.Find("Job").GetComponent<UILabel>();
		label.text = Localization.Localize("professional " + temp.Profession);
		
		UISprite icon = obj.transform.Find ("Icon").GetComponent<UISprite> ();
		icon.spriteName = getProfessionName (temp.Profession);
		
		obj.SetActive(true);
	}
	
	public string getProfessionName(uint tempID)
	{
		// IDs 0 to 3 map directly to manhead0 to manhead3, and IDs 4 to 11 map in pairs, so 7
		// gives manhead1 and 10 gives manhead3. Any other ID returns an empty name.
		int proID = (int)tempID;
		string headname = string.Empty;
		if (proID == 0) {
			headname = "manhead0";
		} else if (proID == 1) {
			headname = "manhead1";
		} else if (proID == 2) {
			headname = "manhead2";
		} else if (proID == 3) {
			headname = "manhead3";
		} 
		
		//如果是模式二，因为职业ID加4
		else if (proID == 4) {
			headname = "manhead0";
		} else if (proID == 5) {
			headname = "manhead0";
		} else if (proID == 6) {
			headname = "manhead1";
		} else if (proID == 7) {
			headname = "manhead1";
		} else if (proID == 8) {
			headname = "manhead2";
		} else if (proID == 9) {
			headname = "manhead2";
		}
		
		else if (proID == 10) {
			headname = "manhead3";
		} else if (proID == 11) {
			headname = "manhead3";
		}
		return headname;
	}
}
