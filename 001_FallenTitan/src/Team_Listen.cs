/*
 * Team panel that builds one entry per teammate other than the local player from the cached team
 * info, and keeps each entry's HP and MP bars current through character events. Each entry is a
 * clone of the template named by role id, so the event handlers find an entry, and the click
 * handler identifies one, by that name. Selecting an entry shows the function panel and remembers
 * the role id, which the add-friend, profile and private-chat actions then use. A destroyed role's
 * entry is removed and the table laid out again.
 */
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;
using ZalveFen;
using PBMessage;

public class Team_Listen : MonoBehaviour
{
    #region Fields
    private Transform template_obj;
    public Transform functionTrans;
    private int clickRoleId;
    private static Dictionary<string, int> tc;
    #endregion

    #region Main functions
    void Start()
    {
        // Looked up before DisplayMyTeam, which clones it for every member.
        template_obj = transform.Find("template");
        DisplayMyTeam();

        // Resolved after the team is built; it is only read once a member is selected.
        if (functionTrans == null)
        {
            functionTrans = transform.parent.Find("function");
        }
    }
    #endregion

    #region Private fucntions
    private void DisplayMyTeam()
    {
        GM_TeamInfo myTeamInfo = TeamSystem_TeamList.GetInstance().MyTeamInfo;
        if (myTeamInfo == null)
        {
            return;
        }

        List<GM_TeamPlayerInfo> pInfoList = myTeamInfo.players;
        foreach (var pInfo in pInfoList)
        {
            if (pInfo.roleID == FTPlayerLocal.roleInfo.m_RoleID)
            {
                continue;
            }

            // The clone's name is the role id as text; SelectOneMember parses it back, and the
            // event handlers find the entry by it.
            Transform obj = MathOperation.Clone(template_obj, pInfo.roleID.ToString()).transform;
            UIEventListener btn_ls = obj.gameObject.AddComponent<UIEventListener>();
            btn_ls.onSelect = SelectOneMember;

            //头像
            Profession profession = (Profession)pInfo.professionid;
            string name = string.Empty;
            // Three professions share each head sprite; an unlisted profession leaves the sprite
            // name empty.
            switch (profession)
            {
                case Profession.P_WARRIOR:
                case Profession.P_FIGHTGOD:
                case Profession.P_MADWARRIOR:
                    name = "head_1";
                    break;
                case Profession.P_MAGE:
                case Profession.P_ICEMAGE:
                case Profession.P_FIREMAGE:
                    name = "head_2";
                    break;
                case Profession.P_ARCHER:
                case Profession.P_MAGICMAN:
                case Profession.P_RANGER:
                    name = "head_3";
                    break;
                case Profession.P_SAINTS:
                case Profession.P_LIGHTKNIGHTS:
                case Profession.P_DARKKNIGHTS:
                    name = "head_4";
                    break;
                default:
                    break;
            }
            UISprite sprite = obj.Find("head").GetComponent<UISprite>();
            sprite.spriteName = name;
            sprite.MakePixelPerfect();
            sprite.enabled = true;

            //姓名
            UILabel lable = obj.Find("name").GetComponent<UILabel>();
            lable.text = pInfo.name;

            //监听属性变化事件
            CharacterKey key = new CharacterKey((int)pInfo.roleID, 0);
            Character character = FTCharacterManager.GetManager().getCharacter(key);
            ClientEvent client = ClientEvent.singleton();
            client.registerEvent(EventId.HpChange, OnHpChange, character);
            client.registerEvent(EventId.MpChange, OnMpChange, character);
            client.registerEvent(EventId.RoleDestroy, OnRoleDestroy, character);
        }

        UITable table = gameObject.GetComponent<UITable>();
        // Asks the table to reposition the new entries on its next update rather than at once.
        table.repositionNow = true;
    }

    /**
     *选择一个玩家， 弹出查看信息面板
     */
    private void SelectOneMember(GameObject go, bool state)
    {
        // The function panel follows the selection state; the role id changes only on selection,
        // so a deselect keeps the last clicked id.
        functionTrans.gameObject.SetActive(state);
        if (state)
        {
            int.TryParse(go.name, out clickRoleId);
        }

        // The object under the current touch decides the action: when it is a child of the
        // function panel, its name picks add-friend, profile or chat for clickRoleId.
        GameObject obj = UICamera.currentTouch.current;
        if (obj == null)
        {
            return;
        }

        if (obj.transform.parent == functionTrans)
        {
            switch (obj.name)
            {
                case "Button (add)":
                    SelectAddFriend();
                    break;

                case "Button (look)":
                    SelectLookFriend();
                    break;

                case "Button (chat)":
                    SelectPrivateChat();
                    break;

                default:
                    break;
            }
        }
    }


    /**
     *属性变化后的回调函数
     *当属性改变后因为是注册的全局的事件，因此每个玩家属性改变都会执行回调，但只有队伍分享成员属性改变后需要做回调
     *而属性改变后的Character是唯一的，不能添加标记来区分，因此需要在回调中做判定，如果改变的属性不是存本地队伍信息面板就直接返回
     */
    private void OnHpChange(EventId eve, EventBase eveData)
    {
        if ((int)(eveData.ch.type) != (int)CharacterType.CT_Player)
        {
            return;
        }

        GM_BattleRoleInfo details = eveData.ch.details;
        int roleid = details.roleId;
        Transform info_obj = this.transform.Find(roleid.ToString());
        if (info_obj == null)
        {
            return;
        }

        Transform sub_obj = info_obj.Find("hp");
        // The bar's x scale is 130 times the HP fraction in integer arithmetic; hp 50 of maxHp 200
        // gives 130*50/200 = 32.
        sub_obj.localScale = new Vector3((130 * details.hp) / details.maxHp, sub_obj.localScale.y, sub_obj.localScale.z);
    }

    private void OnMpChange(EventId eve, EventBase eveData)
    {
        if ((int)(eveData.ch.type) != (int)CharacterType.CT_Player)
        {
            return;
        }

        GM_BattleRoleInfo details = eveData.ch.details;
        int roleid = details.roleId;
        Transform info_obj = this.transform.Find(roleid.ToString());
        if (info_obj == null)
        {
            return;
        }

        Transform sub_obj = info_obj.Find("mp");
        // Same scaling as HP; mp 1 of maxMp 3 gives 130/3 = 43.
        sub_obj.localScale = new Vector3((130 * details.mp) / details.maxMp, sub_obj.localScale.y, sub_obj.localScale.z);
    }

    private void OnRoleDestroy(EventId eve, EventBase eveData)
    {
        if ((int)(eveData.ch.type) != (int)CharacterType.CT_Player)
        {
            return;
        }

        GM_BattleRoleInfo details = eveData.ch.details;
        int roleid = details.roleId;
        Transform obj = this.transform.Find(roleid.ToString());
        if (obj == null)
        {
            return;
        }

        // After the entry is removed, the table is asked to reposition so the remaining members
        // close the gap.
        Destroy(obj.gameObject);
        UITable table = gameObject.GetComponent<UITable>();
        table.repositionNow = true;
    }

    /**
     *添加好友，查看信息， 邀请进队  查看APC信息
     */
    private void SelectAddFriend()
    {
        BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Friend);
        if (model != null)
        {
            // The friend model receives the request by name with the selected role id; without a
            // friend model nothing happens.
            model.notifyfunction("RequestAddFriend", clickRoleId);
        }
    }

    private void SelectLookFriend()
    {
        ViewProfileManager.GetInstance().OpenViewProfileUI(clickRoleId);
    }

    private void SelectPrivateChat()
    {
        BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Chat);
        if (model != null)
        {
            CharacterKey key = new CharacterKey(clickRoleId, 0);
            Character character = FTCharacterManager.GetManager().getCharacter(key);
            // The chat target is looked up by name from the live character, or from the team
            // list when the member is not loaded in the scene.
            string chatName = character != null ? character.name : null;
            GM_TeamInfo myTeamInfo = TeamSystem_TeamList.GetInstance().MyTeamInfo;
            if (chatName == null && myTeamInfo != null)
            {
                foreach (var pInfo in myTeamInfo.players)
                {
                    if ((int)pInfo.roleID == clickRoleId)
                    {
                        chatName = pInfo.name;
                        break;
                    }
                }
            }
            // The chat model gets one string with role id and name joined by a comma, such as
            // 1001,Name; if neither source has the name, the part after the comma is empty.
            model.notifyfunction("OpenChat", clickRoleId + "," + chatName);
        }
    }
    #endregion
}
