/*
 * Drives the team screen of this Unity MonoBehaviour. On Start it sends requests through the team,
 * friend and guild models and registers this GameObject under callback names such as ShowTeamList,
 * UpdateFriendList and getGangPlayerInfo, which the models use to deliver their replies. Those
 * callbacks turn friend and guild records into PlayerInfo entries. They rebuild NGUI lists by
 * cloning a hidden "sample" row under a grid and then laying the clones out. A second panel,
 * Panel_Creat_Team, moves players between member and invite dictionaries, picks a copy (fb) and a
 * difficulty, and sends the create and invite requests. Row clicks store a role id in
 * mLookInfoRoleId, and the popup buttons read it later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using PBMessage;
using ZalveFen;
using FallenTitan;

public class TeamSystem_Listen : MonoBehaviour
{
    /// <summary>
    /// Time of the last accepted team broadcast in OnePieceToChat. It starts at the DateTime
    /// default, so the first broadcast always passes the five-second gap.
    /// </summary>
    private DateTime Last_click_time;
    /// <summary>
    /// The model references are filled in Start from ModelManager. Every request below goes through
    /// notifyfunction on one of them, so Start must run before any button handler.
    /// </summary>
    private TeamSystem_Model mTeamModel;
    private Friend_Model mFriendModel;
    private UnionsModel mGangModel;
    /// <summary>
    /// Shared team list helper. It answers FindMyTeam, AmICaption, IsMyTeam and IsInMyTeam from the
    /// list the team model keeps.
    /// </summary>
    private TeamSystem_TeamList mTeamList;
    /// <summary>
    /// Last guild snapshot passed to getGangPlayerInfo. getAllGangPlayerInfo resets it to null.
    /// CreateTeam and CanelInvitePlayer only build or restore guild entries while it is non-null.
    /// </summary>
    private GM_MyGang mMyGang;
    /// <summary>
    /// Friend records taken from FriendManager on each UpdateFriendList. CreateTeam rebuilds
    /// mDicFriendPlayer from them, and CanelInvitePlayer uses them to decide whether a cancelled
    /// invitee goes back to the friend list.
    /// </summary>
    private Dictionary<int, FriendData> mMyFriend;
    /// <summary>
    /// mDicFriendPlayer, mDicGangPlayer and mDicInvitePlayer are keyed by role id while the create
    /// panel is open. InvitePayer moves an entry out of the friend or guild map into the invite
    /// map, and CanelInvitePlayer moves it back.
    /// </summary>
    private Dictionary<int, PlayerInfo> mDicFriendPlayer;
    private Dictionary<int, PlayerInfo> mDicGangPlayer;
    private Dictionary<int, PlayerInfo> mDicInvitePlayer;

    /// <summary>
    /// Set by ShowFriendInfo from the row name or by clickPlayer from the Label_RoleId text. A
    /// value of 0 means nothing is selected, and the invite, profile, add-friend and kick handlers
    /// stop on it.
    /// </summary>
    private int mLookInfoRoleId;   //用来读取玩家信息的roleid

    //创建组队的id
    private int mChapterId;
    /// <summary>
    /// mChapterId, mFbId and mHardLevel are copied from the team model in LoadDefaultFb. ChooseFb
    /// and SureCreateMyTeam change them, and SureCreateMyTeam writes them back to the model before
    /// sending the create request.
    /// </summary>
    private int mFbId;
    private int mHardLevel;
    /// <summary>
    /// Ids of the unlocked copies of the current chapter, stored as strings in table order.
    /// ChooseFb steps through this list by index.
    /// </summary>
    private List<string> mStrFbId;

    /// <summary>
    /// Time stamp for the half-second debounce in SureCreateMyTeam. It is first set in Start, so a
    /// create confirmation within 0.5 s of opening the screen is ignored.
    /// </summary>
    private float m_start_time;

    /// <summary>
    /// Row data shared by both panels. state 0 shows the "free" sprite and any other value shows
    /// "fb". profession is zero-based, because the icon name adds 1 to it.
    /// </summary>
    public class PlayerInfo
    {
        public int roleId;
        public string name;
        public int level;
        public bool onLine;
        public int profession;
        public int state;
    }

    /// <summary>
    /// The first key has an out-tangent of 3, so tweens using this curve rise steeply at the start
    /// and level off at 1. The panel fades and the list slides share it.
    /// </summary>
    private static readonly AnimationCurve mTweenCurve = new AnimationCurve(
            new Keyframe(0, 0, 0, 3),
            new Keyframe(1, 1, 0, 0)
        );
    
    void Start()
    {
        // Starts the SureCreateMyTeam debounce window from the moment the screen opens.
        m_start_time = Time.time;
        
        //创建组队
        mStrFbId = new List<string>();

        mTeamList = TeamSystem_TeamList.GetInstance();
        //组队
        mTeamModel = (TeamSystem_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_FbTeam);
        mFriendModel = (Friend_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Friend);
        mGangModel = (UnionsModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union);

        // Asks the team model to join the room and send the team list. Replies come back through
        // the view names registered next, so the room and list requests are sent before those
        // names are registered.
        mTeamModel.notifyfunction("SendJoinRoom", null);
        mTeamModel.notifyfunction("SendTeamListRequest", null);
        mTeamModel.RegisterViewObject("ShowTeamList", gameObject);
        mTeamModel.RegisterViewObject("ShowTeamSystemResult", gameObject);
        mTeamModel.RegisterViewObject("NotifyRefused", gameObject);

        // The friend list is requested here, and UpdateFriendList draws the first player list when
        // the reply arrives.
        mFriendModel.notifyfunction("RequestFriendInfor", null);
        mFriendModel.RegisterViewObject("UpdateFriendList", gameObject);

        mGangModel.RegisterViewObject("getGangPlayerInfo", gameObject);
        mGangModel.RegisterViewObject("getAllGangPlayerInfo", gameObject);

        // The three maps are created before the checkbox lookups, so an early return below still
        // leaves them non-null for InvitePayer and CreateTeam.
        mDicFriendPlayer = new Dictionary<int, PlayerInfo>();
        mDicGangPlayer = new Dictionary<int, PlayerInfo>();
        mDicInvitePlayer = new Dictionary<int, PlayerInfo>();

        GameObject go_FriendCheck = transform.Find("Camera/Panel_Quick_Team/PlayerList/Checkbox_friend").gameObject;
        if (go_FriendCheck == null)
        {
            Debug.LogError("find go_FriendCheck error");
            return;
        }

        GameObject go_GangCheck = transform.Find("Camera/Panel_Quick_Team/PlayerList/Checkbox_gang").gameObject;
        if (go_GangCheck == null)
        {
            Debug.LogError("find go_GangCheck error");
            return;
        }

        UICheckbox friendCheck = go_FriendCheck.GetComponent<UICheckbox>();
        if (friendCheck == null)
        {
            Debug.LogError("find friendCheck error");
            return;
        }

        // Marks the friend tab as the selected one when the screen opens. The rows themselves only
        // appear once the friend model calls UpdateFriendList.
        friendCheck.ControlPressed();
        friendCheck.isChecked = true;
    }

    /************************************************** team *********************************************************/

    //show my friend
    void UpdateFriendList()
    {
        // Friend model callback. online_flag 1 maps to online, and any non-zero dungeon_flag maps
        // to state 1. A null map shows friend tip 1 and draws an empty list; otherwise all tips
        // are hidden.
        mMyFriend = FriendManager.GetInstance().GetFriendInfo(1);
        Dictionary<int, PlayerInfo> dicFriend = new Dictionary<int, PlayerInfo>();

        if (mMyFriend == null)
        {
            SetNoneFriendTip(1);
        }
        else
        {
            foreach (KeyValuePair<int,FriendData> pair in mMyFriend)
            {
                PlayerInfo pInfo = new PlayerInfo();
                pInfo.name = pair.Value.name;
                pInfo.roleId = pair.Value.playerid;
                pInfo.profession = pair.Value.profession;
                pInfo.onLine = pair.Value.online_flag == 1 ? true : false;
                pInfo.state = pair.Value.dungeon_flag == 0 ? 0 : 1;
                // Keyed by the key of mMyFriend. CreateTeam instead keys the same data by
                // playerid.
                dicFriend.Add(pair.Key, pInfo);
            }
            SetNoneFriendTip(0);
        }
        // Passing true hooks each row's onSelect to SelectFriendPanel, which opens the invite
        // popup.
        ShowFriendList(dicFriend,true);
    }

    /// <summary>
    /// Quick-panel list builder. It deletes the old clones, clones the sample once per entry, and
    /// fills in the name, the head_(profession+1) icon and the free/fb state sprite. It then
    /// replaces the UIGrid with a vertical one using 80-unit cells and slides the grid up. Example:
    /// profession 2 gives the sprite "head_3".
    /// </summary>
    void ShowFriendList(Dictionary<int,PlayerInfo> friendData,bool addListener)
    {
        UIDragPanelContents[] drag = transform.Find("Camera/Panel_Quick_Team/PlayerList/Panel_MemberList/Grid").gameObject.GetComponentsInChildren<UIDragPanelContents>();
        foreach (UIDragPanelContents d in drag)
        {
            // The template row is kept so it can be cloned on the next refresh. Destroy is
            // deferred until the end of the frame, so the old rows still exist while the new ones
            // are added.
            if (d.gameObject.name != "sample")
            {
                Destroy(d.gameObject);
            }
        }

        // A null map clears the rows and returns without rebuilding the grid or starting the
        // slide.
        if (friendData == null)
        {
            Debug.Log("friendData null !");
            return;
        }
        GameObject sample = transform.Find("Camera/Panel_Quick_Team/PlayerList/Panel_MemberList/Grid/sample").gameObject;
        if (sample == null)
        {
            Debug.LogError("find team sample error");
            return;
        }

        // The sample stays inactive, but each clone is activated on its own below.
        sample.gameObject.SetActive(false);

        foreach (KeyValuePair<int, PlayerInfo> pair in friendData)
        {
            GameObject go = Instantiate(sample) as GameObject;
            if (addListener == true)
            {
                UIEventListener.Get(go).onSelect = SelectFriendPanel;
            }
            
            go.SetActive(true);

            // Any UIPanel copied from the sample is removed from the clone before it is parented
            // under the grid.
            UIPanel up = go.GetComponent<UIPanel>();
            if (up != null)
            {
                Destroy(up);
            }

            // The position and scale are reset after reparenting. The final row position comes
            // from the UIGrid reposition at the end of the method.
            go.transform.parent = sample.transform.parent;
            go.gameObject.transform.localPosition = new Vector3(0, 0, 0);
            go.gameObject.transform.localScale = new Vector3(1, 1, 1);

            // The row name is "FriendName_" plus the role id. That prefix is 11 characters long,
            // and InvitePayer and CanelInvitePlayer strip it with Substring(11) to recover the id,
            // e.g. "FriendName_5021" becomes 5021.
            go.gameObject.name = "FriendName_" + pair.Value.roleId.ToString();
            Debug.Log(go.gameObject.name);
            GameObject go_nameText = go.transform.Find("Label_Name").gameObject;
            if (go_nameText == null)
            {
                Debug.LogError("find go_NameLabel error");
                // A missing child returns from the whole method, so the remaining rows, the grid
                // setup and the slide are skipped.
                return;
            }

            //name
            UILabel name = go_nameText.GetComponent<UILabel>();
            if (name == null)
            {
                Debug.LogError("find nameText error");
                return;
            }
            name.text = pair.Value.name;

            //roleicon
            GameObject go_roleIcon = go.transform.Find("RoleIcon").gameObject;
            if (go_roleIcon == null)
            {
                Debug.LogError("find go_RoleIcon error");
                return;
            }
            UISprite roleIcon = go_roleIcon.GetComponent<UISprite>();
            if (roleIcon == null)
            {
                Debug.LogError("find roleIcon error");
                return;
            }
            FTFunctionClass.ChangeSprite(go_roleIcon, "head_" + (pair.Value.profession + 1).ToString());

            //state
            GameObject go_state = go.transform.Find("Sprite_State").gameObject;
            if (go_state == null)
            {
                Debug.LogError("find go_State error");
                return;
            }
            UISprite state = go_state.GetComponent<UISprite>();
            if (state == null)
            {
                Debug.LogError("find state error");
                return;
            }

            // state 0 shows the "free" sprite; every other value shows "fb".
            if (pair.Value.state == 0)
            {
                FTFunctionClass.ChangeSprite(go_state, "free");
            }
            else
            {
                FTFunctionClass.ChangeSprite(go_state, "fb");
            }
        }

        // The UIGrid is replaced rather than reused. The new component has repositionNow set, so
        // it lays out all active children on its next update.
        UIGrid mUIGrid = sample.transform.parent.gameObject.GetComponent<UIGrid>();
        if (mUIGrid != null)
        {
            Destroy(mUIGrid);
        }

        mUIGrid = sample.transform.parent.gameObject.AddComponent<UIGrid>();

        mUIGrid.arrangement = UIGrid.Arrangement.Vertical;
        mUIGrid.cellHeight = 80;
        mUIGrid.repositionNow = true;

        //position from  top to now 
        TeamSystemMoveFrom(mUIGrid.gameObject, -400, 0);
    }

    //click friend
    void SelectFriendPanel(GameObject go, bool state)
    {
        // Adapts the onSelect delegate signature (GameObject, bool) to ShowFriendInfo, which also
        // receives the deselect call with state false.
        ShowFriendInfo(go, state);
    }

    //click friend checkbox
    public void ClickFriendCheckbox()
    {
        // Plays the open sound and asks again for friend data. The list is redrawn only when the
        // reply reaches UpdateFriendList.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

        mFriendModel.notifyfunction("RequestFriendInfor", null);
    }

    //click gang checkbox
    public void ClickGangCheckbox()
    {
        // Asks the guild model for union data. It answers through either getGangPlayerInfo or
        // getAllGangPlayerInfo, both registered in Start.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

        mGangModel.notifyfunction("SendRequestAllUnionInfo", null);
    }

    //tyle:my gang
    public void getGangPlayerInfo(GM_MyGang mg)
    {
        // Guild model callback with the player's guild. A lastLogin of -1 counts as online,
        // everyone's state is 0, and the local player is skipped. Keys are the loop index, so
        // skipping self leaves a gap: roles [A, me, B] give keys 0 and 2.
        mMyGang = mg;
        Dictionary<int, PlayerInfo> dicGang = new Dictionary<int, PlayerInfo>();

        if (mMyGang != null)
        {
            for (int i = 0; i < mMyGang.roles.Count; i++)
            {
                PlayerInfo pInfo = new PlayerInfo();

                pInfo.name = mMyGang.roles[i].name;
                pInfo.roleId = mMyGang.roles[i].roleId;
                pInfo.profession = mMyGang.roles[i].vocation;
                pInfo.onLine = mMyGang.roles[i].lastLogin == -1 ? true : false;
                pInfo.state = 0;
                if (pInfo.roleId == FTPlayerLocal.roleInfo.m_RoleID)
                {
                    continue;
                }
                dicGang.Add(i, pInfo);
            }
            // Tip 0 hides every tip, even when the local player is the only member and the list
            // ends up empty.
            SetNoneFriendTip(0);
        }
        else
        {
            //no gang,grayTip
            SetNoneFriendTip(2);
        }

        ShowFriendList(dicGang,true);
    }

    //type:all play
    public void getAllGangPlayerInfo()
    {
        // Guild model callback for the "no own guild" case. It forgets mMyGang and draws an empty
        // list without listeners. It then shows tip 2 if the guild system is unlocked, or tip 3 if
        // it is not.
        mMyGang = null;
        //no list,change button background
        Dictionary<int, PlayerInfo> dicGang = new Dictionary<int, PlayerInfo>();
        
        ShowFriendList(dicGang,false);

        UnLockSystem tem = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_GUILD);
        if (tem.is_open)
        {
            SetNoneFriendTip(2);
        }
        else
        {
            SetNoneFriendTip(3);
        }
    }

    //show team list
    public void ShowTeamList()
    {
        // Team model callback. It first counts the teams the player belongs to, then places rows
        // directly without a UIGrid: own teams at y = 0 and others starting at -183 times that
        // count, stepping down 183 each. Example: one own team and two others puts them at 0, -183
        // and -366.
        GameObject teamSample = transform.Find("Camera/Panel_Quick_Team/TeamList/Panel_TeamList/Grid/sample").gameObject;
        if (teamSample == null)
        {
            Debug.LogError("find team sample error");
            return;
        }
        // The sample is deactivated before the GetComponentsInChildren call. Without the
        // include-inactive flag that call skips it, and the name check protects it as well.
        teamSample.gameObject.SetActive(false);

        Dictionary<uint, GM_TeamInfo> teamList = new Dictionary<uint, GM_TeamInfo>();
        teamList = mTeamList.TeamList;

        // Searches the whole screen, not just this grid, so every TeamSystem_TeamListItem under
        // this object except the sample is destroyed.
        TeamSystem_TeamListItem[] teamInfo = gameObject.GetComponentsInChildren<TeamSystem_TeamListItem>();

        //destroy list
        foreach (TeamSystem_TeamListItem t in teamInfo)
        {
            if (t.gameObject.name != "sample")
            {
                Destroy(t.gameObject);
            }
        }

        int myTeamCount = 0;

        TeamSystem_TeamList ttl = TeamSystem_TeamList.GetInstance();
        foreach (KeyValuePair<uint, GM_TeamInfo> pair in teamList)
        {
            bool isMyTeam = ttl.IsMyTeam(pair.Value);
            if (isMyTeam == true)
            {
                myTeamCount++;
            }
        }

        //if has a my room,then let the rooms beyond my room to move direction -y
        int deltaY = 183;
        // Offset for the first non-own row. Two own teams would overlap at y = 0, so the offset
        // reserves 183 units for each of them.
        float my_deltaY = -deltaY * myTeamCount;

        foreach (KeyValuePair<uint, GM_TeamInfo> pair in teamList)
        {
            bool isMyTeam = ttl.IsMyTeam(pair.Value);

            if (isMyTeam == true)     //my team
            {
                GameObject go = Instantiate(teamSample) as GameObject;
                go.SetActive(true);

                UIPanel up = go.GetComponent<UIPanel>();
                if (up != null)
                {
                    Destroy(up);
                }

                go.transform.parent = teamSample.transform.parent;
                go.gameObject.transform.localPosition = new Vector3(0, 0, 0);
                go.gameObject.transform.localScale = new Vector3(1, 1, 1);

                go.gameObject.name = "teamName_" + pair.Value.teamID.ToString();
                Debug.Log(go.gameObject.name);

                TeamSystem_TeamListItem tl = go.GetComponent<TeamSystem_TeamListItem>();
                if (tl != null)
                {
                    // The row script draws the team's players from the GM_TeamInfo.
                    tl.ShowTeamListPlayerInfo(pair.Value);
                }

            }
            else
            {
                GameObject go = Instantiate(teamSample) as GameObject;
                go.SetActive(true);

                UIPanel up = go.GetComponent<UIPanel>();
                if (up != null)
                {
                    Destroy(up);
                }

                go.transform.parent = teamSample.transform.parent;
                go.gameObject.transform.localPosition = new Vector3(0, my_deltaY, 0);
                go.gameObject.transform.localScale = new Vector3(1, 1, 1);

                go.gameObject.name = "teamName_" + pair.Value.teamID.ToString();
                Debug.Log(go.gameObject.name);

                TeamSystem_TeamListItem tl = go.GetComponent<TeamSystem_TeamListItem>();
                if (tl != null)
                {
                    tl.ShowTeamListPlayerInfo(pair.Value);
                }

                // Each non-own row moves the next one down by another 183 units.
                my_deltaY -= deltaY;
            }
        }
        /***************************set start button*********************************/

        if (mTeamList.FindMyTeam() == null)
        {
            // Button modes: 2 (create) when there is no team, 0 (start) for the captain, and 1
            // (greyed start) for a plain member.
            SetCreate_StartBtnByMyTeamInfo(2);
        }
        else
        {
            if (mTeamList.AmICaption())
            {
                SetCreate_StartBtnByMyTeamInfo(0);
            }
            else
            {
                SetCreate_StartBtnByMyTeamInfo(1);
            }
        }
        
    }

    //show my team is success or not 
    public void ShowTeamSystemResult(uint result)
    {
        // Team model callback. A result of 0 is silent; any other value shows the localized text
        // "team result N" in an OK dialog on the current scene.
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        if (result != 0)
        {
            string text = Localization.Localize("team result " + result);
            GTWindowManager.DialogBox(scene, text, GTDialog.DialogStyle.OK, null);
        }
    }

    //btn:start
    void StartTeamBatttle(GameObject btn_obj)
    {
        // Start button handler with three outcomes. With no team it only sends a create request.
        // As captain it completes guide 16 when flagged and sends the start-battle request. As a
        // member it shows the "team result 9" prompt.
        string filename = "uieffect/OpenWindow.wav";
        StartCoroutine(AudioManager.singleton().playEff(filename));

        //if don't create a team,then create it default
        if (mTeamList.FindMyTeam() == null)
        {
            Debug.Log("StartTeamBatttle");
            mTeamModel.notifyfunction("SendCreateTeamRequest", null);
            return;
        }
        //I'm a team's captain 
        if (mTeamList.AmICaption())
        {
            //send guide
            int guide_number = 16;
            // The length check means a guide array shorter than 17 entries skips the guide step
            // instead of throwing.
            if (Guide_Model.guide_num != null && 
                Guide_Model.guide_num.Length > guide_number &&
                Guide_Model.guide_num[guide_number])
            {
                //if have a guide
                NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_CopyTeam);
                ClientEvent.singleton().sendEvent(EventId.HiddenHalleGuide, new UnlockSystemType(guide_number));
            }

            mTeamModel.notifyfunction("SendStartBattleRequest", null);
            return;
        }

        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("team result 9"));
    }

    //no friend and gang ,touch it to add friend
    void NoneFriendTipToAdd()
    {
        // Handler for the empty-list tip. It plays the open sound and asks the friend model for
        // its add-player request.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        mFriendModel.notifyfunction("RequestAddNewPlayer", null);
    }

    /// <summary>
    /// set my listen title
    /// </summary>
    /// <param name="index"></param>
    void SetNoneFriendTip(int index)
    {

        // All three tips are hidden first, so at most one is visible afterwards. 1 shows the
        // no-friend tip, 2 the no-guild-member tip and 3 the no-guild tip; 0 or any other value
        // leaves them all hidden.
        GameObject go_friendTip = transform.Find("Camera/Panel_Quick_Team/PlayerList/NoneFriendTip").gameObject;
        GameObject go_gangMemberTip = transform.Find("Camera/Panel_Quick_Team/PlayerList/NoneGangMemberTip").gameObject;
        GameObject go_gangTip = transform.Find("Camera/Panel_Quick_Team/PlayerList/NoneGangTip").gameObject;

        go_friendTip.SetActive(false);
        go_gangMemberTip.SetActive(false);
        go_gangTip.SetActive(false);

        if (index == 0)
        {
            //show allplayer
            go_friendTip.SetActive(false);
            go_gangMemberTip.SetActive(false);
            go_gangTip.SetActive(false);
        }
        else if (index == 1)
        {
            //no friend
            go_friendTip.SetActive(true);
        }
        else if (index == 2)
        {
            //no gang member
            go_gangMemberTip.SetActive(true);
        }
        else if (index == 3)
        {
            //no gang,use gang's button background
            go_gangTip.SetActive(true);
        }
    }

    /// <summary>
    /// set create and start button
    /// </summary>
    /// <param name="index">0:start,1,start_gray,2:create</param>
    void SetCreate_StartBtnByMyTeamInfo(int index)
    {
        // The visible effect depends on the mode. Mode 0 shows the Guide node when guide 16 is
        // flagged and keeps start and invite in normal colour. Mode 1 hides the guide and greys
        // start and invite. Mode 2 hides the guide and shows only the create button. Other values
        // act like 1.
        GTUIImageButton ib = transform.Find("Camera/Panel_Quick_Team/ImgBtn_Start").gameObject.GetComponent<GTUIImageButton>();
        if (ib == null)
        {
            Debug.LogError("find Imgbtn component failed!");
            return;
        }

        UISprite sprite = ib.gameObject.transform.Find("Sprite").gameObject.GetComponent<UISprite>();
        if (sprite == null)
        {
            Debug.LogError("find UISprite failed");
            return;
        }

        string str_name = string.Empty;
        string str_back = string.Empty;
        Transform guide = gameObject.transform.Find("Camera/Guide");
        switch (index)
        {
            case 0:
                str_name = "start";
                str_back = "btnBk";

                //send guide
                int guide_number = 16;
                if (Guide_Model.guide_num != null &&
                    Guide_Model.guide_num.Length > guide_number &&
                    Guide_Model.guide_num[guide_number]
                    && guide != null)
                {
                    guide.gameObject.SetActive(true);
                }
                HideShowButton(false, false);
                break;
            case 1:
                str_name = "start_dis";
                str_back = "btnBK_dis";
                if (guide.gameObject.activeSelf)
                {
                    guide.gameObject.SetActive(false);
                }
                HideShowButton(true,false);
                break;
            case 2:
                str_name = "create";
                str_back = "btnBk";
                if (guide.gameObject.activeSelf)
                {
                    guide.gameObject.SetActive(false);
                }
                HideShowButton(false,true);
                break;
            default:
                if (guide.gameObject.activeSelf)
                {
                    guide.gameObject.SetActive(false);
                }
                HideShowButton(true,false);
                break;
        }

        if (string.IsNullOrEmpty(str_name) || string.IsNullOrEmpty(str_back))
        {
            return;
        }
    }

    /// <summary>
    /// With create true, the invite and start buttons are hidden and the create button is shown.
    /// With create false, invite and start are shown, their background and icon colours follow
    /// start_gray through ChangeSpriteColor, and create is hidden.
    /// </summary>
    void HideShowButton(bool start_gray,bool create)
    {
        Transform tran = gameObject.transform.Find("Camera/Panel_Quick_Team");

        Transform invite_gray = tran.transform.Find("ImgBtn_Start gray");    //开始按钮(灰色)

        Transform start = tran.transform.Find("ImgBtn_Start");               //开始按钮
        Transform invite = tran.transform.Find("Image Button invite");        //邀请按钮
        Transform createButton = tran.transform.Find("ImgBtn_Start create");      //创建按钮

        Transform inviteBack = invite.transform.Find("Background");           //邀请按钮背景
        Transform inviteSprite = invite.transform.Find("Sprite invite");      //邀请按钮图标

        Transform startBack = start.transform.Find("Background");
        Transform startSprite = start.transform.Find("Sprite");
        if (create)
        {
            invite.gameObject.SetActive(!create);

            createButton.gameObject.SetActive(create);
            start.gameObject.SetActive(!create);
        }
        else
        {
            invite.gameObject.SetActive(true);
            FTFunctionClass.ChangeSpriteColor(inviteBack,start_gray);
            FTFunctionClass.ChangeSpriteColor(inviteSprite,start_gray);



            start.gameObject.SetActive(true);
            FTFunctionClass.ChangeSpriteColor(startBack,start_gray);
            FTFunctionClass.ChangeSpriteColor(startSprite,start_gray);
            createButton.gameObject.SetActive(create);
        }
    }

    //btn:create
    void CreateTeam()
    {
        // Create button handler. A player who already has a team gets the "team result 3" prompt
        // and nothing else happens.
        if(mTeamList.FindMyTeam() != null)
        {
            //already has a team 
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("team result 3"));
            return;
        }

        // The quick panel fades out, the create panel fades in, and all earlier invites are
        // dropped. The friend and guild maps are rebuilt below, so those players reappear in their
        // source lists.
        PanelOutIn("Panel_Quick_Team", false);
        PanelOutIn("Panel_Creat_Team", true);

        //clear the class
        mDicInvitePlayer.Clear();

        GameObject go_FriendCheck = transform.Find("Camera/Panel_Creat_Team/PlayerList/Checkbox_friend").gameObject;
        if (go_FriendCheck == null)
        {
            Debug.LogError("find go_FriendCheck error");
            return;
        }

        GameObject go_GangCheck = transform.Find("Camera/Panel_Creat_Team/PlayerList/Checkbox_gang").gameObject;
        if (go_GangCheck == null)
        {
            Debug.LogError("find go_GangCheck error");
            return;
        }

        UICheckbox friendCheck = go_FriendCheck.GetComponent<UICheckbox>();
        if (friendCheck == null)
        {
            Debug.LogError("find friendCheck error");
            return;
        }

        friendCheck.ControlPressed();
        friendCheck.isChecked = true;

        //init friend plalyer and gang player
        Dictionary<int, PlayerInfo> dic_Friend = new Dictionary<int,PlayerInfo>();

        // Friends are all marked online with state 0 here, unlike UpdateFriendList, and the map is
        // keyed by playerid because InvitePayer looks entries up by the id parsed from the row
        // name.
        if (mMyFriend == null)
        {
            Debug.Log("you have not frient");
        }

        if (mMyFriend != null)
        {
            foreach (KeyValuePair<int, FriendData> pair in mMyFriend)
            {
                PlayerInfo pInfo = new PlayerInfo();

                pInfo.name = pair.Value.name;
                pInfo.roleId = pair.Value.playerid;
                pInfo.level = pair.Value.level;
                pInfo.profession = pair.Value.profession;
                pInfo.onLine = true;
                pInfo.state = 0;
                dic_Friend.Add(pInfo.roleId, pInfo);
            }

            if (mDicFriendPlayer != null)
            {
                mDicFriendPlayer.Clear();
            }
            
            // Replaces the shared friend map. Guild entries below get the same treatment, skip the
            // local player and are likewise keyed by role id.
            mDicFriendPlayer = dic_Friend;
        }

        if (mMyGang != null)
        {
            Dictionary<int, PlayerInfo> dic_Gang = new Dictionary<int, PlayerInfo>();

            for (int i = 0; i < mMyGang.roles.Count; i++)
            {
                PlayerInfo pInfo = new PlayerInfo();

                pInfo.name = mMyGang.roles[i].name;
                pInfo.level = mMyGang.roles[i].lv;
                pInfo.roleId = mMyGang.roles[i].roleId;
                pInfo.profession = mMyGang.roles[i].vocation;
                pInfo.onLine = mMyGang.roles[i].lastLogin == -1 ? true : false;
                pInfo.state = 0;
                if (pInfo.roleId == FTPlayerLocal.roleInfo.m_RoleID)
                {
                    continue;
                }
                dic_Gang.Add(pInfo.roleId, pInfo);
            }

            if (mDicGangPlayer != null)
            {
                mDicGangPlayer.Clear();
            }
            
            mDicGangPlayer = dic_Gang;
        }

        //show my friend,the other choice don't show them
        string dragpanel = "Camera/Panel_Creat_Team/PlayerList/Panel_MemberList";
        // The member list always opens on friends, and the invite list starts empty because it was
        // cleared above.
        ShowPlayerList(dic_Friend, dragpanel);

        //show invite list
        dragpanel = "Camera/Panel_Creat_Team/PlayerList/Panel_invitedPlayer";
        ShowPlayerList(mDicInvitePlayer,dragpanel);

        /****************random choose fb********************/

        int fbid = mTeamModel.FbId;
        // The copy id and difficulty come from the team model, which is expected to hold the last
        // chosen copy.
        int fblevel = mTeamModel.HardLevel;

        // Copy ids outside 1000 to 2000 stop here, before the title or texture change. IsFbUnlock
        // and ChangeFbNameById use the same range.
        if (fbid < 1000 || fbid > 2000)
        {
            Debug.LogError("Fbid error!fbid = :" + fbid.ToString());
            return;
        }

        GameObject go_spriteFb = transform.Find("Camera/Panel_Creat_Team/FBTitle/SpriteFBName").gameObject;
        if (go_spriteFb == null)
        {
            Debug.LogError("fbNameSprite error");
            return;
        }

        UISprite title_sprite = go_spriteFb.GetComponent<UISprite>();
        if (title_sprite == null)
        {
            Debug.LogError("fbNameSprite  Sprite error");
            return;
        }

        // The title sprite is named by the copy id itself.
        FTFunctionClass.ChangeSprite(go_spriteFb, fbid.ToString());

        moveFont mfont = transform.Find("Camera/Panel_Creat_Team/choose_HardLevel/Hard").gameObject.GetComponent<moveFont>();
        if (mfont == null)
        {
            Debug.LogError("find move font error");
            return;
        }

        // Difficulties from 0 to label_num inclusive pass. Anything else logs and skips loading
        // the copy list and texture.
        if (fblevel > mfont.label_num || fblevel < 0)
        {
            Debug.LogError("hardLeve = " + fblevel + "    count = " + mfont.label_num);
            Debug.LogError("have a error here!");
            return;
        }

        StartCoroutine(LoadDefaultFb());
    }

    /// <summary>
    /// Copies the chapter, difficulty and copy id from the model, then reads type_copy rows for
    /// that chapter and keeps each id whose unlock state is positive. After yielding one frame, it
    /// loads "icon/&lt;id&gt;.png" from the pak for the current copy. If the current copy is not in
    /// the list, the texture is left unchanged.
    /// </summary>
    IEnumerator LoadDefaultFb()
    {

        mChapterId = mTeamModel.ChapterId;
        mHardLevel = mTeamModel.HardLevel;
        mFbId = mTeamModel.FbId;
        mStrFbId.Clear();
        localItem copy_table = null;
        string fb_name = string.Empty;
        // The query text is built by appending the integer chapter id.
        string sql = "select * from type_copy where chapter = " + mChapterId + ";";
        LocalConifg.getInstance().getLocalItem(sql, out copy_table);
        while (copy_table!=null && copy_table.read())
        {
            fb_name = copy_table.getByColumnName("id", 0).ToString();
            // IsFbUnlock returns -1 for an out-of-range id or missing unlock data and 0 for an
            // unlisted copy, so only a positive state adds the id.
            if (IsFbUnlock((uint)(int.Parse(fb_name))) > 0)
            {
                mStrFbId.Add(fb_name);
            }
        }
        yield return null;

        GameObject go_texture = transform.Find("Camera/Panel_Creat_Team/choose_FB/FbTexture").gameObject;
        if (go_texture == null)
        {
            yield return null;
        }
        UITexture texture = go_texture.GetComponent<UITexture>();
        if (texture != null)
        {
            foreach (var str in mStrFbId)
            {
                if (str == mFbId.ToString())
                {
                    PakFileManager pFileManger = PakFileManager.getInstance();
                    if (pFileManger == null)
                    {
                        yield return null;
                    }

                    TextureHolder holder = new TextureHolder();
                    // Waits for the pak loader to fill the holder before assigning the texture.
                    yield return StartCoroutine(pFileManger.getTextureFromPak("icon/" + str + ".png", holder));
                    texture.mainTexture = holder.m_Texture;
                    break;
                }
            }
        }
        else
        {
            Debug.LogError("find texture error!");
            yield return null;
        }
    }

    /// <summary>
    /// Create-panel list builder. It works like ShowFriendList but takes the panel path and fills
    /// in the level. It adds no select listener and no slide, and it draws both the member list and
    /// the invite list.
    /// </summary>
    void ShowPlayerList(Dictionary<int, PlayerInfo> friendData,string panelName)
    {
        UIDragPanelContents[] drag =
            transform.Find(panelName + "/Grid").gameObject.GetComponentsInChildren<UIDragPanelContents>();
        foreach (UIDragPanelContents d in drag)
        {
            if (d.gameObject.name != "sample")
            {
                Destroy(d.gameObject);
            }
        }

        if (friendData == null)
        {
            Debug.Log("friendData null ! maybe error");
            return;
        }
        GameObject sample = transform.Find(panelName + "/Grid/sample").gameObject;
        if (sample == null)
        {
            Debug.LogError("find team sample error");
            return;
        }

        sample.gameObject.SetActive(false);

        foreach (KeyValuePair<int, PlayerInfo> pair in friendData)
        {
            GameObject go = Instantiate(sample) as GameObject;

            go.SetActive(true);

            UIPanel up = go.GetComponent<UIPanel>();
            if (up != null)
            {
                Destroy(up);
            }

            go.transform.parent = sample.transform.parent;
            go.gameObject.transform.localPosition = new Vector3(0, 0, 0);
            go.gameObject.transform.localScale = new Vector3(1, 1, 1);

            // Uses the same "FriendName_" prefix, so the invite and cancel buttons on these rows
            // can parse the role id back.
            go.gameObject.name = "FriendName_" + pair.Value.roleId.ToString();
            Debug.Log(go.gameObject.name);
            GameObject go_nameText = go.transform.Find("Label_Name").gameObject;
            if (go_nameText == null)
            {
                Debug.LogError("find go_NameLabel error");
                return;
            }

            //name
            UILabel name = go_nameText.GetComponent<UILabel>();
            if (name == null)
            {
                Debug.LogError("find nameText error");
                return;
            }
            name.text = pair.Value.name;

            //roleicon
            GameObject go_roleIcon = go.transform.Find("RoleIcon").gameObject;
            if (go_roleIcon == null)
            {
                Debug.LogError("find go_RoleIcon error");
                return;
            }
            UISprite roleIcon = go_roleIcon.GetComponent<UISprite>();
            if (roleIcon == null)
            {
                Debug.LogError("find roleIcon error");
                return;
            }
            FTFunctionClass.ChangeSprite(go_roleIcon, "head_" + (pair.Value.profession + 1).ToString());

            //level
            GameObject go_level = go.transform.Find("Label_Level").gameObject;
            if (go_level == null)
            {
                Debug.LogError("find go_LevelLabel error");
                return;
            }
            UILabel level = go_level.GetComponent<UILabel>();
            if (level == null)
            {
                Debug.LogError("find levelText error");
                return;
            }
            // The level shown comes from the friend or guild record that CreateTeam copied.
            level.text = pair.Value.level.ToString();
        }

        UIGrid mUIGrid = sample.transform.parent.gameObject.GetComponent<UIGrid>();
        if (mUIGrid != null)
        {
            Destroy(mUIGrid);
        }

        mUIGrid = sample.transform.parent.gameObject.AddComponent<UIGrid>();

        mUIGrid.arrangement = UIGrid.Arrangement.Vertical;
        mUIGrid.cellHeight = 80;
        mUIGrid.repositionNow = true;
    }

    //show my friend      creat team
    void ClickMyFriend()
    {
        // Friend tab on the create panel. It redraws from mDicFriendPlayer, which already excludes
        // invited players, and slides the grid up from y = -310.
        string dragpanel = "Camera/Panel_Creat_Team/PlayerList/Panel_MemberList";
        ShowPlayerList(mDicFriendPlayer, dragpanel);

        GameObject go_grid = transform.Find("Camera/Panel_Creat_Team/PlayerList/Panel_MemberList/Grid").gameObject;
        if (go_grid == null)
        {
            Debug.LogError("find grid gameobject error!");
            return;
        }

        //go_grid's position:(0,-310,0)
        TeamSystemMoveFrom(go_grid.gameObject, -310);
    }

    //show my gang      create team
    void ClickMyGang()
    {
        // Guild tab on the create panel. It does the same with mDicGangPlayer, which excludes
        // invited players and the local player.
        string dragpanel = "Camera/Panel_Creat_Team/PlayerList/Panel_MemberList";
        ShowPlayerList(mDicGangPlayer, dragpanel);

        GameObject go_grid = transform.Find("Camera/Panel_Creat_Team/PlayerList/Panel_MemberList/Grid").gameObject;
        if (go_grid == null)
        {
            Debug.LogError("find grid gameobject error!");
            return;
        }

        //go_grid's position:(0,-310,0)
        TeamSystemMoveFrom(go_grid.gameObject, -310);
    }

    //invite a friend      create team
    void InvitePayer(GameObject btnInvite)
    {
        // The invite button sits on a row, so the row name gives the id: "FriendName_5021" becomes
        // 5021. A name of 11 characters or fewer only logs, and int.Parse throws if the rest is
        // not numeric.
        string name = btnInvite.gameObject.transform.parent.gameObject.name;
        if (name.Length > 11)
        {
            name = name.Substring(11);
        }
        else
        {
            Debug.LogError("find the role id error");
            return;
        }

        int id = int.Parse(name);
        //check the player ,which's type
        PlayerInfo pInfo = new PlayerInfo();
        // Guild first, then friend. A player in both maps leaves both, and the invite map keeps
        // the guild PlayerInfo because the ContainsKey check skips the friend copy.
        if (mDicGangPlayer.ContainsKey(id))
        {
            mDicGangPlayer.TryGetValue(id, out pInfo);
            mDicGangPlayer.Remove(id);

            if (!mDicInvitePlayer.ContainsKey(id))
            {
                mDicInvitePlayer.Add(id, pInfo);
            }
        }

        if (mDicFriendPlayer.ContainsKey(id))
        {
            mDicFriendPlayer.TryGetValue(id, out pInfo);
            mDicFriendPlayer.Remove(id);

            if (!mDicInvitePlayer.ContainsKey(id))
            {
                mDicInvitePlayer.Add(id, pInfo);
            }
        }

        GameObject go_FriendCheck = transform.Find("Camera/Panel_Creat_Team/PlayerList/Checkbox_friend").gameObject;
        if (go_FriendCheck == null)
        {
            Debug.LogError("find go_FriendCheck error");
            return;
        }

        GameObject go_GangCheck = transform.Find("Camera/Panel_Creat_Team/PlayerList/Checkbox_gang").gameObject;
        if (go_GangCheck == null)
        {
            Debug.LogError("find go_GangCheck error");
            return;
        }

        UICheckbox friendCheck = go_FriendCheck.GetComponent<UICheckbox>();
        if (friendCheck == null)
        {
            Debug.LogError("find friendCheck error");
            return;
        }

        string dragpanel = "Camera/Panel_Creat_Team/PlayerList/Panel_MemberList";
        //show my friend,the other choice don't show them
        if (friendCheck.isChecked)
        {
            ShowPlayerList(mDicFriendPlayer, dragpanel);
        }
        else
        {
            ShowPlayerList(mDicGangPlayer, dragpanel);
        }


        //show invite list
        dragpanel = "Camera/Panel_Creat_Team/PlayerList/Panel_invitedPlayer";
        // The invite list is redrawn from the updated map. Its grid lookup below only logs if
        // missing.
        ShowPlayerList(mDicInvitePlayer, dragpanel);

        GameObject go_grid = transform.Find("Camera/Panel_Creat_Team/PlayerList/Panel_invitedPlayer/Grid").gameObject;
        if (go_grid == null)
        {
            Debug.LogError("find grid gameobject error!");
            return;
        } 
    }

    //cancel a payer
    void CanelInvitePlayer(GameObject btnInvite)
    {
        // Parses the id from the row name the same way as InvitePayer. The removed entry goes back
        // to the friend map if the id is in mMyFriend, and to the guild map if it is in mMyGang.
        string name = btnInvite.gameObject.transform.parent.gameObject.name;
        if (name.Length > 11)
        {
            name = name.Substring(11);
        }
        else
        {
            Debug.LogError("find the role id error");
            return;
        }

        string dragpanel = "Camera/Panel_Creat_Team/PlayerList/Panel_MemberList";

        int id = int.Parse(name);
        //check the player ,which's type
        PlayerInfo pInfo = new PlayerInfo();
        if (mDicInvitePlayer.ContainsKey(id))
        {
            mDicInvitePlayer.TryGetValue(id, out pInfo);
            mDicInvitePlayer.Remove(id);

            if (mMyFriend != null)
            {
                foreach (KeyValuePair<int, FriendData> pair in mMyFriend)
                {
                    //is a friend
                    if (pair.Value.playerid == id)
                    {
                        // Each match also redraws the member list from that source, regardless of
                        // which tab is checked. If the player is both a friend and a guild member,
                        // the guild list is drawn last.
                        mDicFriendPlayer.Add(id, pInfo);
                        if (mDicInvitePlayer.ContainsKey(id))
                        {
                            mDicInvitePlayer.Remove(id);
                        }
                        //show friend info
                        ShowPlayerList(mDicFriendPlayer, dragpanel);
                        break;
                    }
                }
            }

            if (mMyGang != null)
            {
                foreach (GM_GangRole role in mMyGang.roles)
                {
                    //is a gang
                    if (role.roleId == id)
                    {
                        mDicGangPlayer.Add(id, pInfo);
                        if (mDicInvitePlayer.ContainsKey(id))
                        {
                            mDicInvitePlayer.Remove(id);
                        }
                        //show gang info
                        ShowPlayerList(mDicGangPlayer, dragpanel);
                        break;
                    }
                }
            }
        }

        dragpanel = "Camera/Panel_Creat_Team/PlayerList/Panel_invitedPlayer";
        //show invite list
        ShowPlayerList(mDicInvitePlayer, dragpanel);

        GameObject go_grid = transform.Find("Camera/Panel_Creat_Team/PlayerList/Panel_invitedPlayer/Grid").gameObject;
        if (go_grid == null)
        {
            Debug.LogError("find grid gameobject error!");
            return;
        } 
    }

    //ok  :  creat team
    void SureCreateMyTeam(GameObject btn)
    {
        // Debounce: a confirmation within half a second of the last stamp only refreshes the stamp
        // and is dropped, so a second click is needed.
        if (Time.time - m_start_time < 0.5f)
        {
            m_start_time = Time.time;
            return;
        }
        moveFont mfont = transform.Find("Camera/Panel_Creat_Team/choose_HardLevel/Hard").GetComponent<moveFont>();
        if (mfont == null)
        {
            Debug.LogError("can not find move font ");
            return;
        }

        // The difficulty is the reverse of the picker index, e.g. select_num 1 gives a hard level
        // of 3.
        mHardLevel = 4 - mfont.select_num;

        List<int> id = new List<int>();
        id.Clear();
        foreach (KeyValuePair<int, PlayerInfo> pair in mDicInvitePlayer)
        {
            id.Add(pair.Value.roleId);
        }

        PanelOutIn("Panel_Quick_Team", true);
        PanelOutIn("Panel_Creat_Team", false);
        //set my info
        mTeamModel.ChapterId = mChapterId;
        // The chapter, difficulty and copy are stored on the model first, so the create request
        // reads the values chosen on this panel.
        mTeamModel.HardLevel = mHardLevel;
        mTeamModel.FbId = mFbId;
        //send create request
        Debug.Log("Debug.LogSendCreateTeamRequest ");
        // The create request is sent before the invitation. The invite list holds every role id
        // still in mDicInvitePlayer and may be empty.
        mTeamModel.notifyfunction("SendCreateTeamRequest", null);

        //send invitetion

        mTeamModel.notifyfunction("SendInviteFriendJoinRequest", id);
    }

    //cancel:do not creat team
    void CloseCreateTeamPanel()
    {
        // Only swaps the panels back. The invite map is kept until the next CreateTeam clears it.
        PanelOutIn("Panel_Quick_Team", true);
        PanelOutIn("Panel_Creat_Team", false);
    }

    /// <summary>
    /// Select callback of a quick-panel row. It stores the row's id and recolours the row (bk_2
    /// with kuang_0 when selected, bk_3 with kuang_2 when not). It then shows or hides Panel_Invite
    /// at the touch height.
    /// </summary>
    void ShowFriendInfo(GameObject parent_go, bool state)
    {
        if (state)
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        }
        string name = parent_go.gameObject.name;
        // The id is derived from the row name by FTFunctionClass.GetCheckBoxId and later read by
        // CheckPlayerInfo and CheckInvitePlayer.
        mLookInfoRoleId = FTFunctionClass.GetCheckBoxId(name);

        GameObject go_sprite_L = parent_go.transform.Find("Sprite_L").gameObject;
        if (go_sprite_L == null)
        {
            Debug.LogError("find left sprite gameobject error");
            return;
        }
        UISprite sprite_L = go_sprite_L.GetComponent<UISprite>();
        if (sprite_L == null)
        {
            Debug.LogError("find left sprite error");
            return;
        }
        GameObject go_sprite_R = parent_go.transform.Find("Sprite_R").gameObject;
        if (go_sprite_R == null)
        {
            Debug.LogError("find right sprite gameobject error");
            return;
        }
        UISprite sprite_R = go_sprite_L.GetComponent<UISprite>();
        if (sprite_R == null)
        {
            Debug.LogError("find right sprite error");
            return;
        }

        if (state)
        {
            ChangeSprite(parent_go.transform.Find("Sprite_L").gameObject, "bk_2");
            ChangeSprite(parent_go.transform.Find("Sprite_R").gameObject, "bk_2");
            ChangeSprite(parent_go.transform.Find("Checkmark").gameObject, "kuang_0");
        }
        else
        {
            ChangeSprite(parent_go.transform.Find("Sprite_L").gameObject, "bk_3");
            ChangeSprite(parent_go.transform.Find("Sprite_R").gameObject, "bk_3");
            ChangeSprite(parent_go.transform.Find("Checkmark").gameObject, "kuang_2");
        }

        #region  SetInvitetionPanelPos
        GameObject go_current = UICamera.currentTouch.current;
        GameObject go_lookInfo = gameObject.transform.Find("Camera/Panel_Invite/Invite/ImgBtn_LookInfo").gameObject;
        GameObject go_invite = gameObject.transform.Find("Camera/Panel_Invite/Invite/ImgBtn_Invite").gameObject;
        // Pressing a button in the popup deselects the row. This early return keeps the popup
        // open, so that button's own handler can still run.
        if (go_current == go_invite || go_current == go_lookInfo)
        {
            gameObject.transform.Find("Camera/Panel_Invite").gameObject.SetActive(true);
            return;
        }
        gameObject.transform.Find("Camera/Panel_Invite").gameObject.SetActive(state);

        GameObject go = transform.Find("Camera/Panel_Invite").gameObject;
        if (go == null)
        {
            Debug.LogError("find invite error");
            return;
        }

        Vector2 clickPos = UICamera.currentTouch.pos;
        // Moves the origin to the screen centre, then scales by the child camera's
        // orthographicSize. Example: height 720, touch y 500 and size 1 give y = 140.
        clickPos = new Vector2(clickPos.x - Screen.width / 2, clickPos.y - Screen.height / 2);
        Camera cam = gameObject.GetComponentInChildren<Camera>();
        clickPos *= cam.orthographicSize;

        // Only the y position of the popup follows the touch; x and z keep their values.
        go.transform.localPosition = new Vector3(go.transform.localPosition.x, clickPos.y, go.transform.localPosition.z);
        #endregion
    }


    //bool look the info about the player
    //so could call the pannel and bool look
    void CheckPlayerInfo(GameObject go)
    {
        // Opens the profile of the stored role id and closes both popups. With no stored id it
        // closes only the player-info popup.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

        if (mLookInfoRoleId == 0)
        {
            Debug.LogError("cannot find the player!");

            gameObject.transform.Find("Camera/Panel_PlayerInfo").gameObject.SetActive(false);

            return;
        }

        Debug.Log("there is do look player infomation");

        ViewProfileManager.GetInstance().OpenViewProfileUI(mLookInfoRoleId);

        gameObject.transform.Find("Camera/Panel_PlayerInfo").gameObject.SetActive(false);
        gameObject.transform.Find("Camera/Panel_Invite").gameObject.SetActive(false);
    }

    //invite one player
    void CheckInvitePlayer(GameObject go)
    {
        // Closes the invite popup and sends a one-element invite list for the stored role id.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

        gameObject.transform.Find("Camera/Panel_Invite").gameObject.SetActive(false);
        if (mLookInfoRoleId == 0)
        {
            Debug.LogError("cannot find the player!");
            return;
        }

        List<int> id = new List<int>();
        id.Add(mLookInfoRoleId);
        mTeamModel.notifyfunction("SendInviteFriendJoinRequest", id);

        gameObject.transform.Find("Camera/Panel_Invite").gameObject.SetActive(false);
    }
    // 播放被拒绝的提示信息
    void NotifyRefused( GM_RefuseJoinReturn refuse)
    {
        // Team model callback. It shows the refuser's name followed by the localized refusal text.
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,refuse.name + Localization.Localize("invite team result 2"));
    }

    //player player info
    public void clickPlayer(GameObject go_check,  bool state)
    {
        // Click on a team member row. The role id is read from the row's Label_RoleId text.
        // int.Parse throws on non-numeric text, and 0 stops here before mLookInfoRoleId changes.
        if (state)
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        }
        int playerid = 0;

        GameObject go_roleId = go_check.transform.Find("Label_RoleId").gameObject;
        if (go_roleId == null)
        {
            Debug.LogError("Find go_RoleId error");
            return;
        }

        UILabel label_roleId = go_roleId.GetComponent<UILabel>();
        if (label_roleId == null)
        {
            Debug.LogError("find label_RoleId component error");
            return;
        }

        playerid = int.Parse(label_roleId.text);
        if (playerid == 0)
        {
            Debug.Log("you choose player id is zero");
            return;
        }

        mLookInfoRoleId = playerid;

        GameObject go_kickoutbtn = transform.Find("Camera/Panel_PlayerInfo/PlayerInfo/ImgBtn_KickOut").gameObject;
        GameObject go_sprite_kuang = transform.Find("Camera/Panel_PlayerInfo/PlayerInfo/Sprite_Kuang").gameObject;

        if (go_kickoutbtn == null)
        {
            Debug.LogError("find kickout button error");
            return;
        }

        if (go_sprite_kuang == null)
        {
            Debug.LogError("find kuag sprite error");
            return;
        }

        GameObject go_current = UICamera.currentTouch.current;
        GameObject go_addFriend = gameObject.transform.Find("Camera/Panel_PlayerInfo/PlayerInfo/ImgBtn_AddFriend").gameObject;
        GameObject go_kickOut = gameObject.transform.Find("Camera/Panel_PlayerInfo/PlayerInfo/ImgBtn_KickOut").gameObject;
        GameObject go_lookInfo = gameObject.transform.Find("Camera/Panel_PlayerInfo/PlayerInfo/ImgBtn_LookInfo").gameObject;
        // As in ShowFriendInfo, a press on the popup's own buttons keeps the popup open instead of
        // following the row's state.
        if (go_current == go_addFriend || go_current == go_kickOut || go_current == go_lookInfo)
        {
            gameObject.transform.Find("Camera/Panel_PlayerInfo").gameObject.SetActive(true);
        }
        else
        {
            GameObject go = gameObject.transform.Find("Camera/Panel_PlayerInfo").gameObject;
            if (go == null)
            {
                return;
            }
            go.SetActive(state);

            // The popup jumps to the row's world position, then drops 70 local units and moves to
            // z = -10.
            Vector3 pos = go_check.transform.position;

            go.transform.position = pos;
            go.transform.localPosition = new Vector3(go.transform.localPosition.x, go.transform.localPosition.y - 70.0f, -10);
        }

        //self
        if (mLookInfoRoleId == FTPlayerLocal.roleInfo.m_RoleID)
        {
            go_kickOut.gameObject.SetActive(false);
            go_addFriend.gameObject.SetActive(false);

            go_sprite_kuang.transform.localPosition = new Vector3(go_sprite_kuang.transform.localPosition.x, 0.5f, go_sprite_kuang.transform.localPosition.z);
            go_sprite_kuang.transform.localScale = new Vector3(go_sprite_kuang.transform.localScale.x, 69, go_sprite_kuang.transform.localScale.z);
        }
        //I have a caption,so show kickout
        else if (mTeamList.AmICaption() && mTeamList.IsInMyTeam((uint)mLookInfoRoleId))
        {
            go_kickoutbtn.SetActive(true);
            go_kickOut.gameObject.SetActive(true);
            go_addFriend.gameObject.SetActive(true);

            go_sprite_kuang.transform.localPosition = new Vector3(go_sprite_kuang.transform.localPosition.x, -60.6f, go_sprite_kuang.transform.localPosition.z);
            go_sprite_kuang.transform.localScale = new Vector3(go_sprite_kuang.transform.localScale.x, 190.7f, go_sprite_kuang.transform.localScale.z);
        }
        else //captain is not me
        {
            go_kickoutbtn.SetActive(false);
            go_kickOut.gameObject.SetActive(false);
            go_addFriend.gameObject.SetActive(true);

            go_sprite_kuang.transform.localPosition = new Vector3(go_sprite_kuang.transform.localPosition.x, -30.1f, go_sprite_kuang.transform.localPosition.z);
            go_sprite_kuang.transform.localScale = new Vector3(go_sprite_kuang.transform.localScale.x, 129.6f, go_sprite_kuang.transform.localScale.z);

        }
    }

    //add friend
    void AddFriend()
    {
        // Closes the popup first. If the stored id is already a friend, it prompts with "add
        // friend 1"; otherwise it sends the friend request with that id.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

        gameObject.transform.Find("Camera/Panel_PlayerInfo").gameObject.SetActive(false);

        if (mLookInfoRoleId == 0)
        {
            Debug.LogError("the roid is zero");
            return;
        }

        if (FriendManager.GetInstance().JudgeIsMyFriendByPlayerId(mLookInfoRoleId))
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("add friend 1"));
        }
        else
        {
            mFriendModel.notifyfunction("RequestAddFriend", mLookInfoRoleId);
        }
    }

    //kick out
    void KickOut()
    {
        // Closes the popup and sends the kick request with the stored id cast to uint. Whether the
        // button was visible is decided earlier in clickPlayer.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

        gameObject.transform.Find("Camera/Panel_PlayerInfo").gameObject.SetActive(false);

        if (mLookInfoRoleId == 0)
        {
            Debug.LogError("the roid is zero");
            return;
        }
        mTeamModel.notifyfunction("SendKickOutRequest", (uint)mLookInfoRoleId);
    }

    //set the selected show
    //set other unselectecd
    void ColorSelected(GameObject obj)
    {

        // obj is a child of a row, so two parents up is the grid holding all rows. Every active
        // row in that grid whose name equals the clicked row's name gets bk_4, and all others get
        // bk_5.
        GameObject dragPanel = obj.transform.parent.transform.parent.gameObject; //can get the player's count on fly
        if (dragPanel == null)
        {
            Debug.LogError("find grid gameobject error!");
            return;
        }
        UIDragPanelContents[] sampleObj =
            dragPanel.GetComponentsInChildren<UIDragPanelContents>();

        string name = obj.transform.parent.gameObject.name;


        GameObject go_sprite_L = obj.transform.parent.Find("Sprite_L").gameObject;
        if (go_sprite_L == null)
        {
            Debug.LogError("find left sprite gameobject error");
            return;
        }
        UISprite sprite_L = go_sprite_L.GetComponent<UISprite>();
        if (sprite_L == null)
        {
            Debug.LogError("find left sprite error");
            return;
        }
        GameObject go_sprite_R = obj.transform.parent.Find("Sprite_R").gameObject;
        if (go_sprite_R == null)
        {
            Debug.LogError("find right sprite gameobject error");
            return;
        }
        UISprite sprite_R = go_sprite_L.GetComponent<UISprite>();
        if (sprite_R == null)
        {
            Debug.LogError("find right sprite error");
            return;
        }

        foreach (UIDragPanelContents sample in sampleObj)
        {
            if (sample.gameObject.name == name)
            {
                FTFunctionClass.ChangeSprite(sample.transform.Find("Sprite_L").gameObject, "bk_4");
                FTFunctionClass.ChangeSprite(sample.transform.Find("Sprite_R").gameObject, "bk_4");
            }
            else
            {
                FTFunctionClass.ChangeSprite(sample.transform.Find("Sprite_L").gameObject, "bk_5");
                FTFunctionClass.ChangeSprite(sample.transform.Find("Sprite_R").gameObject, "bk_5");
            }
        }
    }

    //choose other fb      create team
    void ChooseFb(GameObject imgBtn)
    {
        // Finds the current copy in mStrFbId, then ImgBtn_Down steps to the previous entry and
        // ImgBtn_Up to the next, stopping at either end. Example: ["1001","1002","1003"] with
        // mFbId 1002 and Up selects 1003. A copy missing from the list logs and nothing changes.
        Dictionary<uint, GM_UnlockState> mInfo = mTeamModel.FbUnlockInfo;
        if (mInfo == null)
        {
            Debug.LogError("get fbunlockinfo failed!");
            return;
        }

        int index = -1;
        for (int i = 0; i < mStrFbId.Count; i++)
        {
            if (mStrFbId[i] == mFbId.ToString())
            {
                index = i;
                break;
            }
        }
        if (index == -1)
        {
            Debug.LogError("match the fbid failed");
            return;
        }

        if (imgBtn.name == "ImgBtn_Down")
        {
            //if not less than min value
            if (index > 0)
            {
                index--;

                // The unlock state is checked again, so a step to a copy that is no longer
                // unlocked leaves mFbId and the display unchanged.
                if (IsFbUnlock((uint)(int.Parse(mStrFbId[index]))) > 0)
                {
                    //change sprite
                    ChangeFbNameById(int.Parse(mStrFbId[index]));
                    ChangeFbTextureById(mStrFbId[index]);

                    mFbId = int.Parse(mStrFbId[index]);
                }
                else
                {
                    index++;
                }
            }
        }
        else if (imgBtn.name == "ImgBtn_Up")
        {
            //if not greater than max value
            if (index < mStrFbId.Count - 1)
            {
                index++;

                if (IsFbUnlock((uint)(int.Parse(mStrFbId[index]))) > 0)
                {
                    //change sprite
                    ChangeFbNameById(int.Parse(mStrFbId[index]));
                    ChangeFbTextureById(mStrFbId[index]);

                    mFbId = int.Parse(mStrFbId[index]);
                }
                else
                {
                    index--;
                }
            }
        }
        else
        {
            Debug.LogError("have a error here!");
        }
    }

    /// <summary>
    /// Returns -1 for an id outside 1000 to 2000 or missing unlock data, the unlockstate of the
    /// first entry whose fbtypeid matches, or 0 when no entry matches.
    /// </summary>
    int IsFbUnlock(uint fbId)
    {
        if(fbId < 1000 || fbId > 2000)
        {
            Debug.LogError("fbId is wrong!");
            return -1;
        }

        Dictionary<uint, GM_UnlockState> mInfo = mTeamModel.FbUnlockInfo;
        if (mInfo == null)
        {
            Debug.LogError("get fbunlockinfo failed!");
            return -1;
        }

        foreach(var pair in mInfo)
        {
            if(pair.Value.fbtypeid == fbId)
            {
                return (int)pair.Value.unlockstate;
            }
        }

        return 0;
    }
    //change fbname
    void ChangeFbNameById(int fbId)
    {
        // Sets the create panel title sprite to the copy id, using the same 1000 to 2000 range
        // check as CreateTeam.
        if (fbId < 1000 || fbId > 2000)
        {
            Debug.LogError("Fbid error!fbid = :" + fbId.ToString());
            return;
        }

        GameObject go_spriteFb = transform.Find("Camera/Panel_Creat_Team/FBTitle/SpriteFBName").gameObject;
        if (go_spriteFb == null)
        {
            Debug.LogError("fbNameSprite error");
            return;
        }
        UISprite title_sprite = go_spriteFb.GetComponent<UISprite>();
        if (title_sprite == null)
        {
            Debug.LogError("fbNameSprite  Sprite error");
            return;
        }

        FTFunctionClass.ChangeSprite(go_spriteFb, fbId.ToString());
    }

    //change fb texture
    void ChangeFbTextureById(string strId)
    {
        // Starts the texture load for the given copy id. If the texture object, its UITexture or
        // the pak manager is missing, it returns without changing anything.
        GameObject go_texture = transform.Find("Camera/Panel_Creat_Team/choose_FB/FbTexture").gameObject;
        if (go_texture == null)
        {
            return;
        }
        UITexture texture = go_texture.GetComponent<UITexture>();
        if (texture != null)
        {
            PakFileManager pFileManger = PakFileManager.getInstance();
            if (pFileManger == null)
            {
                return;
            }

            // The texture is assigned once the pak load coroutine has finished.
            StartCoroutine(LoadFbTexture(pFileManger, strId, texture));
        }
    }

    /// <summary>
    /// After the pak load finishes, the texture is applied only if strId still equals mFbId. A
    /// result for a copy that is no longer selected is dropped.
    /// </summary>
    private IEnumerator LoadFbTexture(PakFileManager pFileManger, string strId, UITexture texture)
    {
        TextureHolder holder = new TextureHolder();
        yield return StartCoroutine(pFileManger.getTextureFromPak("icon/" + strId + ".png", holder));
        if (strId == mFbId.ToString())
        {
            texture.mainTexture = holder.m_Texture;
        }
    }

    void ClosePanelPlayerInfo(GameObject obj)
    {
        // Close handler of the player-info popup. It leaves mLookInfoRoleId as it was.
        gameObject.transform.Find("Camera/Panel_PlayerInfo").gameObject.SetActive(false);
    }

    #region panel  in or out
    /// <summary>
    /// Chat broadcast of the player's team, for the captain only. Messages are at least five
    /// seconds apart, and faster clicks get the "no tidy 0" prompt. Example: team 12, copy 1003,
    /// hard 2 send "#team12;1003;2;". With no team, or as a non-captain, nothing happens.
    /// </summary>
    void OnePieceToChat()
    {

        GM_TeamInfo info = mTeamList.FindMyTeam();
        if (info != null)
        {

            Debug.Log(mTeamList.IsCaption(info));
            if (mTeamList.IsCaption(info))
            {
                TimeSpan timeSpan = DateTime.Now - Last_click_time;
                if (timeSpan.TotalSeconds > 5)
                {
                    Last_click_time = DateTime.Now;
                    string channelStr = "#team" + info.teamID + ";"
                       + info.fbtypeID + ";"
                       + info.hardlevel + ";";
                    ChannelManage.GetInterface().sendOneTeamNofity(channelStr);
                }
                else
                {
                    PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("no tidy 0"));
                }
            }
        }
    }

    void CloseWindow()
    {
        // Plays the close sound, then sends leave-team followed by leave-room. Nothing here hides
        // or destroys this UI.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));

        //it's will send be removed
        mTeamModel.notifyfunction("SendLeaveTeamRequest", null);
        mTeamModel.notifyfunction("SendLeaveRoomRequest", null);
    }
    
    /// <summary>
    /// Acts only in two cases: an active panel with isIn false fades out, and an inactive panel
    /// with isIn true fades in. Each UIPanel under it, including inactive ones, gets a new 0.5 s
    /// TweenAlpha. The root is switched on or off only when it carries a UIPanel itself.
    /// </summary>
    void PanelOutIn(string panelName, bool isIn)
    {
        GameObject go = gameObject.transform.Find("Camera/" + panelName).gameObject;
        if (go.activeSelf)
        {
            if (!isIn)
            {
                // The true argument includes inactive children, so panels hidden by an earlier
                // fade-out are also tweened.
                UIPanel[] up = go.GetComponentsInChildren<UIPanel>(true);
                foreach (UIPanel u in up)
                {
                    TweenAlpha ta = u.gameObject.GetComponent<TweenAlpha>();
                    if (ta != null)
                    {
                        Destroy(ta);
                    }
                    ta = u.gameObject.AddComponent<TweenAlpha>();
                    ta.from = 1;
                    ta.to = 0;
                    ta.duration = 0.5f;
                    ta.animationCurve = mTweenCurve;
                    // When the fade-out ends, OnPanelOutFinished deactivates that panel's
                    // GameObject. The fade-in sets no callback, and the panels stay active.
                    ta.onFinished = OnPanelOutFinished;
                    u.alpha = ta.from;
                }
            }
        }
        else
        {
            if (isIn)
            {
                UIPanel[] up = go.GetComponentsInChildren<UIPanel>(true);
                foreach (UIPanel u in up)
                {
                    // Each panel is activated before its tween is added, so the fade-in can run on
                    // objects the fade-out switched off.
                    u.gameObject.SetActive(true);
                    TweenAlpha ta = u.gameObject.GetComponent<TweenAlpha>();
                    if (ta != null)
                    {
                        Destroy(ta);
                    }
                    ta = u.gameObject.AddComponent<TweenAlpha>();
                    ta.from = 0;
                    ta.to = 1;
                    ta.duration = 0.5f;
                    ta.animationCurve = mTweenCurve;
                    u.alpha = ta.from;
                }
            }
        }
    }

    static void OnPanelOutFinished(UITweener t)
    {
        // Static tween callback. It hides the GameObject of the finished tween, which is a UIPanel
        // object from PanelOutIn.
        t.gameObject.SetActive(false);
    }
    #endregion

    #region tween position from
    void TeamSystemMoveFrom(GameObject go_grid, int fromHeight, int toHeight = 0)
    {
        // Any earlier TweenPosition is replaced. The new one slides the grid from (0, fromHeight,
        // 0) to (0, toHeight, 0) once over one second, forcing x and z to 0.
        TweenPosition tp = go_grid.GetComponent<TweenPosition>();
        if (tp != null)
        {
            Destroy(tp);
        }
        tp = go_grid.gameObject.AddComponent<TweenPosition>();

        tp.from = new Vector3(0, fromHeight, 0);
        tp.to = new Vector3(0, toHeight, 0);
        tp.duration = 1.0f;
        tp.style = UITweener.Style.Once;
        tp.animationCurve = mTweenCurve;
        tp.method = UITweener.Method.EaseInOut;
    }
    #endregion


    #region Typewriter
    /// <summary>
    /// set the sprite which change to show  by user
    /// </summary>
    /// <param name="obj">sprite which show</param>
    public static UISprite ChangeSprite(GameObject obj, string pic_name)
    {
        // Shared by ShowFriendInfo. It returns null if the object or its UISprite is missing;
        // otherwise it sets the sprite name, resizes it to the sprite's pixel size, activates the
        // object and returns the sprite.
        if (obj == null)
        {
            return null;
        }
        UISprite p = obj.GetComponent<UISprite>();
        if (p == null)
        {
            return null;
        }
        p.spriteName = pic_name;
        p.MakePixelPerfect();
        obj.SetActive(true);
        return p;
    }
    #endregion
}
