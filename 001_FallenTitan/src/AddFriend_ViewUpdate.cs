/*
 * Builds the add-friend panel from the recommended-player list held by FriendManager and sends the
 * ticked players back as one add request. On Start, Init fetches the friend model and the template
 * row, then ShowAllPlayerInfo clones one row per player next to that template. Each clone's name
 * carries the player id, which Btn_AddFriendOnClicked reads back to build the request before
 * closing the window.
 */
using UnityEngine;
using System.Collections.Generic;
using ZalveFen;

public class AddFriend_ViewUpdate : MonoBehaviour {

	private GameObject m_clone;
	private GameObject m_list;

	private BaseModel friendmodel;

	// Use this for initialization
	void Start () 
	{
		Init();
		// Init must run first, because ShowAllPlayerInfo clones the m_clone row that Init locates.
		ShowAllPlayerInfo();
	}

	// Update is called once per frame
	void Update () 
	{
	}

	private void Init()
	{
		friendmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Friend);
		if (friendmodel == null)
		{
			Helper.LogError("friendmodel is null");
		}

		// Template row that ShowAllPlayerInfo clones; each clone is activated with
		// SetActive(true), while the template itself is left as it is.
		m_clone = this.transform.Find("friendPanel/itemlist/item").gameObject;
		if (m_clone == null)
		{
			m_clone = this.transform.Find("friendPanel/itemlist/item").gameObject;
		}
		m_list =  this.transform.Find("friendPanel/itemlist").gameObject;
		if (m_list == null)
		{
			m_list = this.transform.Find("friendPanel/itemlist").gameObject;
		}
	}

	private void Checkbox_AddAll(bool flag)
	{
		// Covers every child of the list, including the template row.
		for (int i = 0; i < m_list.transform.childCount; i++)
		{
			GameObject obj_item = m_list.transform.GetChild(i).gameObject;

			GameObject obj_check = obj_item.transform.Find("Checkbox").gameObject;
			if(obj_check != null)
			{
				obj_check.GetComponent<UICheckbox>().isChecked = flag;
			}
		}
	}

	private void ChoosAllOnclicked()
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
	}

	private void ShowAllPlayerInfo()
	{
		// GetFriendInfo returns null for an empty list as well as for a missing one, so an empty
		// recommendation list builds no rows.
		Dictionary<int,FriendData> dic = FriendManager.GetInstance().GetFriendInfo((int)Friend_layer.AddPlayerlist);
		if (dic == null)
		{
			Helper.Log("Frienddata is null!");
			return;
		}

		int i = 0;
		if (m_clone == null)
			return;

		foreach(KeyValuePair<int, FriendData> keyvalue in dic)
		{
			GameObject item_mask = (GameObject)GameObject.Instantiate(m_clone);
			item_mask.transform.parent = m_clone.transform.parent;
			item_mask.transform.localScale = Vector3.one;
			// Rows stack downward 58 units apart, so the third player (i = 2) sits at y = -116.
			item_mask.transform.localPosition = new Vector3(0,-58 * i,0);
			// The id follows the four-letter prefix so that Btn_AddFriendOnClicked can parse it
			// back, for example item1052.
			item_mask.name = "item" + keyvalue.Value.playerid;

			UILabel label = item_mask.transform.Find("name").GetComponent<UILabel>();
			label.text = keyvalue.Value.name;

			//玩家等级
			label = item_mask.transform.Find("level").GetComponent<UILabel>();
			label.text = keyvalue.Value.level.ToString();

			//玩家职业
			label = item_mask.transform.Find("job").GetComponent<UILabel>();
			label.text = Localization.Localize("professional "+keyvalue.Value.profession);

			item_mask.SetActive(true);
			i++;
		}
	}

	//add
	private void Btn_AddFriendOnClicked()
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		
		PBMessage.GM_AddPlayerList playerlist = new PBMessage.GM_AddPlayerList();
		
		for (int i = 0; i < m_list.transform.childCount; i++)
		{
			GameObject obj_item = m_list.transform.GetChild(i).gameObject;

			// Skips the inactive template row, which has no id suffix to parse.
			if (obj_item.name == "item" && obj_item.activeSelf == false)
			{
				continue;
			}

			if(obj_item.GetComponentInChildren<UICheckbox>().isChecked)
			{
				// Strips the prefix: "item1052".Substring(4) gives "1052", which parses to 1052.
				int item_id = int.Parse(obj_item.name.Substring(4));
				playerlist.playerid.Add(item_id);
				playerlist.count =playerlist.playerid.Count;
			}
		}
		
		// Sends only when at least one box is ticked; otherwise the localized prompt is shown and
		// the panel stays open.
		if (friendmodel != null && playerlist.count != 0)
		{
			friendmodel.notifyfunction("RequestAddPlayerList", playerlist);
			CloseAddFriendPanel();
		}
		else
		{
			//提示 “请选择玩家”
			string message = Localization.Localize("addfriend_tip 14");
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,message);
		}
	}

	private void Btn_CloseOnclicked()
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
		CloseAddFriendPanel();
	}

	private void item_OnClicked()
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
	}

	private void CloseAddFriendPanel()
	{
		// Closes the GTWindow found up the hierarchy; if there is none, nothing happens.
		GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
			if(window != null)
			{
				GTWindowManager.CloseWindow(ref window);
			}
	}
}
