/*
 * Fills one row of the duel result list. SingleResult writes rank, name, object count,
 * kills/deaths and role ID into the row's labels. It then sets the row's Checkbox: the local
 * player's row hides it and updates a header label and texture further up the hierarchy, and other
 * rows hide it only if that player is already a friend. AddFriend reads the ID back from the id
 * label and asks the friend model loaded in Start to add that player.
 */
using UnityEngine;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;
using FallenTitan;


public class ShowJuedouRank : MonoBehaviour {

    private BaseModel friend_model;
	// Use this for initialization
	void Start () {
		friend_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Friend);
	}
	/// <summary>
	/// A null entry leaves every label untouched; rank is the 1-based position the caller passes
	/// in.
	/// </summary>
	public void SingleResult(GM_QunpiSingleResult single,int rank){

		if(single != null)
		{
			SetInfo(rank.ToString(),"rank");
		    SetInfo (single.roleName.ToString (), "name");
			SetInfo(single.objcount.ToString(),"guard");
			// For example, killed 5 and died 2 show as "5/2".
			SetInfo((single.killed.ToString() + "/" + single.died.ToString()).ToString(),"kill");
			// This label is the only place AddFriend gets the target player's ID from.
			SetInfo(single.roleID.ToString(),"id");
			if(!IsMe(single))
			{
				IsMyfriend(single);
			}
		}
	}
	/// <summary>
	/// Looks up a direct child by name and does nothing if it is missing.
	/// </summary>
	private void SetInfo(string cur_value,string labelname)
	{
		 
		Transform TFwish = gameObject.transform.Find(labelname);

			if(TFwish != null)
			{
				UILabel LbXwish = TFwish.GetComponent<UILabel>();
				LbXwish.text = cur_value;
			}

	}
	/// <summary>
	/// Returns true only when the role ID matches the local player and a Checkbox child exists. The
	/// header label and texture are changed before that check.
	/// </summary>
	private bool IsMe(GM_QunpiSingleResult single)
	{
		if((int)single.roleID == FTPlayerLocal.roleInfo.m_RoleID)
		{
			Transform checkbox = gameObject.transform.Find("Checkbox");
			Transform itemparent = gameObject.transform.parent;
			Transform TFname1 = itemparent.transform.parent.Find("bk/Panel/Label");
			UILabel LbXname1 = TFname1.GetComponent<UILabel>();
			LbXname1.text = Localization.Localize("wait 3") + single.objcount.ToString() + Localization.Localize("wait 4");
			
			Transform showbk = itemparent.transform.parent.Find("bk/Panel/contain/show");
			UITexture uishowtexture = showbk.GetComponent<UITexture>();
			PakFileManager pfileM = PakFileManager.getInstance();
			if(pfileM == null)
			{
				Helper.LogError("guardlover error.PFileManager is null");
				// The header label has already been changed when this early exit is taken.
				return false;
			}
			Local_Type_Object lobj = Local_Type_Object.getInstance();
			string guardpath = "icon/" + lobj.GetObj(single.objid).m_objecticon;
			uishowtexture.mainTexture = pfileM.getTextureFromPak(guardpath);


			if(checkbox != null)
			{
				checkbox.gameObject.SetActive(false);
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// Compares the row's role ID with each entry of the friend list returned for argument 1.
	/// </summary>
	private void IsMyfriend(GM_QunpiSingleResult single)
	{
		//检查是否已经是自己好友
		Dictionary<int,FriendData> AllFriends = new Dictionary<int, FriendData> (); 
		AllFriends = FriendManager.GetInstance().GetFriendInfo(1);
		Transform checkbox = gameObject.transform.Find("Checkbox");
		if(AllFriends != null)
		{
			foreach( KeyValuePair<int,FriendData> player in AllFriends)
			{
				if(player.Value.playerid == single.roleID &&checkbox != null)
				{
					checkbox.gameObject.SetActive(false);
				}
			}
		}
	}
	/// <summary>
	/// Gets the clicked object's parent and reads its id label. If either is missing, Id stays 0
	/// and 0 is the ID that gets checked or requested.
	/// </summary>
	private void  AddFriend(GameObject obj)
	{
		//点击音效
		string filepath = "uieffect/OpenWindow.mp3";
		StartCoroutine(AudioManager.singleton().playEff(filepath));

        //通过获得父类获得ID
        uint Id = 0;
        Transform TFItem = obj.transform.parent;
        if (TFItem != null)
        {
            Transform TFID = TFItem.transform.Find("id");
            if (TFID != null)
            {
                UILabel LbID = TFID.GetComponent<UILabel>();
                // Convert.ToUInt32 throws FormatException if the label text is not a number.
                Id = System.Convert.ToUInt32(LbID.text);
            }
        }

		//如果已经是好友，不再添加
		if(FriendManager.GetInstance().JudgeIsMyFriendByPlayerId((int)Id))
		{
			GTScene scene = FTCharacterManager.GetManager().GetScene();
			GTWindowManager.DialogBox(scene,Localization.Localize("add friend 1"),GTDialog.DialogStyle.Info,null);
		}
		else
		{
			friend_model.notifyfunction("RequestAddFriend",(int)Id);
		}


	}
}
