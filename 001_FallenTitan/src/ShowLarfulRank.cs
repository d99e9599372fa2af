/*
 * Fills one row of the guard result ranking from a GM_LoverResult and lets the viewer ask to
 * befriend that player. SingleResult writes the name, level, localized profession and the killed
 * and died counts into child labels, keeps the row's player id, and hides the row's Checkbox for
 * the local player or an existing friend. AddFriend later uses that id: it shows an info dialog if
 * FriendManager already lists the player, and otherwise notifies the friend model's
 * RequestAddFriend.
 */
using UnityEngine;
using System.Collections.Generic;
using PBMessage;

public class ShowLarfulRank  : MonoBehaviour  {
    private BaseModel friend_model; 
    private int playerId;
    void Start()
    {
        // The model is looked up in Start, so AddFriend relies on Start having run before it is
        // called.
        friend_model = ModelManager.GetModelManager().GetModelByName(global::Model_Type.Model_Friend);
    }
    public void SingleResult(GM_LoverResult single)
    {
        if(null == single)
            return;
        FallenTitan.FTFunctionClass.ChangeLabeText(transform, "name", single.name);
        FallenTitan.FTFunctionClass.ChangeLabeText(transform, "level", single.level.ToString());
        
        // The key is "professional", a space and the profession number, so profession 3 looks up
        // "professional 3".
        string professionTxt = Localization.Localize(string.Join(" ", new string[] {"professional",single.proffesion.ToString()}));
        FallenTitan.FTFunctionClass.ChangeLabeText(transform, "profession", professionTxt);
        FallenTitan.FTFunctionClass.ChangeLabeText(transform, "kill1", single.killed.ToString());
        FallenTitan.FTFunctionClass.ChangeLabeText(transform, "kill2", single.died.ToString());
        playerId = single.id;

        // Without a Checkbox child the row stays filled and nothing is hidden.
        Transform checkbox = transform.Find("Checkbox");
        if (null == checkbox)
            return;
        if (playerId == FallenTitan.FTPlayerLocal.roleInfo.m_RoleID || IsMyfriend(playerId))
            checkbox.gameObject.SetActive(false);
    }
    /// <summary>
    /// Determine whether it is a friend
    /// </summary>
    private bool IsMyfriend(int id)
    {
        Dictionary<int, FriendData> friends = FriendManager.GetInstance().GetFriendInfo((int)Friend_layer.MyFriend);
        if (null == friends || friends.Count == 0)
            return false;
        foreach (KeyValuePair<int, FriendData> kv in friends)
        {
            if (kv.Value.playerid == id)
            {
                return true;
            }
        }
        return false;
    }
    private void AddFriend(GameObject obj)
    {
        if (FriendManager.GetInstance().JudgeIsMyFriendByPlayerId(playerId))
        {
            GTScene scene = FallenTitan.FTCharacterManager.GetManager().GetScene();
            ZalveFen.GTWindowManager.DialogBox(scene, Localization.Localize("add friend 1"), GTDialog.DialogStyle.Info, null);
        }
        else
        {

            friend_model.notifyfunction("RequestAddFriend", playerId);

        }
    }
}
