/*
 * Drives a message-source window that reads pending friend, team, challenge (trade), union and
 * system requests from the Information_Source_Manager singleton. For the selected tab it renders
 * one cloned row per request and keeps the tab badges and the main-UI icon in step. Start looks up
 * the models and registers this object for model callbacks. Tab clicks switch m_current_layer;
 * accept and refuse handlers send a response through a model, edit the manager's shared
 * collections in place, then call UpdateInformationList to redraw. Each row carries its request id
 * in its object name, and the button handlers parse it back out. OnDestroy unregisters the view.
 */
using UnityEngine;
using System.Collections.Generic;
using PBMessage;

/// <summary>
/// UI的行为操作
/// </summary>
public class Information_Source_ViewUpdate : MonoBehaviour
{
    /// <summary>
    /// 消息来源面板分类
    /// </summary>
    enum Information_layer
    {
        Friend_layer,///<好友相关
        Union_layer,///<公会相关
        Team_layer,///< 神阶相关
        Challenge_layer,///<挑战相关
        System_layer,///<系统相关
    }
    /// <summary>
    /// Information-source model: it sends trade responses, union-invite refusals and system-message
    /// removals, and receives most of the view registrations.
    /// </summary>
    BaseModel model = null;
    BaseModel m_friend_model = null;
    BaseModel m_team_model = null;
    BaseModel m_union_model = null;
    /// <summary>
    /// Every row cloned by the SetDisplay* methods is added here so ClearItems can destroy the
    /// whole previous list before a redraw.
    /// </summary>
    private List<GameObject> m_obj_manager = null; ///<对象管理
    /// <summary>
    /// Parent of the cloned rows for every tab except System; its UITable lays them out after each
    /// redraw.
    /// </summary>
    private GameObject m_obj_info_table = null;    ///<单个item的容器(上面是标题，下面则是按钮)
    /// <summary>
    /// Parent of the system-message rows, which are placed by hand rather than by a table.
    /// </summary>
    private Transform m_systemtable = null;
    /// <summary>
    /// Selected tab. It decides which list UpdateInformationList redraws and how the row id is read
    /// by the accept and refuse handlers.
    /// </summary>
    private Information_layer m_current_layer = Information_layer.Friend_layer; 
    /// <summary>
    /// Team id taken from an accepted team invite; NotifyJoinRoomResult later sends it as the join
    /// request, and it is 0 until an invite has been accepted.
    /// </summary>
    private int m_current_team_id = 0;
    private string m_path_info_ui = "Anchor/info";                                  //普通消息的容器路径
    private string m_path_systeminfo_ui = "Anchor/system_info";                     //系统消息的容器路径
    private string m_path_info_table = "Anchor/info/info_panel/table";              //消息显示的容器nguiTable路径
    /// <summary>
    /// Template row that lives under the table it is cloned into; clones get a new name, are
    /// activated and are reparented to the same table.
    /// </summary>
    private string m_path_info_item = "Anchor/info/info_panel/table/item";
    private string m_path_systeminfo_item = "Anchor/system_info/info_panel/table/item";
    private string m_path_systeminfo_table = "Anchor/system_info/info_panel/table";
	
   
    /// <summary>
    /// InitializeData must run first, because the registrations below use the models it fetches.
    /// </summary>
    void Start()
    {
        InitializeData();
        //默认只打开普通信息窗口
        OpenShowInfoUI(true);

        // The registered strings match method names in this class (SetDisplayFriendRequestInfo,
        // UpdateInformationList, NotifyJoinRoomResult, CloseInformationWindow), so a rename has to
        // be made on both sides.
        m_friend_model.RegisterViewObject("SetDisplayFriendRequestInfo", gameObject);   //设置出入信息列表	
        model.RegisterViewObject("UpdateInformationList", gameObject);                  //更新信息列表
        model.RegisterViewObject("NotifyJoinRoomResult", gameObject);                  //更新信息列表  
        model.RegisterViewObject("CloseInformationWindow", gameObject);
        // The badges are set, then the friend list is drawn, because m_current_layer starts on
        // Friend_layer.
        ShowInformationCountIcon();
        SetDisplayFriendRequestInfo();
     
    }

    /// <summary>
    /// 打开显示信息窗口
    /// </summary>
    private void OpenShowInfoUI(bool isnormal)
    {
        // The normal and system panels are exclusive: exactly one of them is active after the
        // call.
        GameObject normaluninfo = this.transform.Find(m_path_info_ui).gameObject;
        GameObject sysuninfo = this.transform.Find(m_path_systeminfo_ui).gameObject;
        normaluninfo.SetActive(isnormal);
        sysuninfo.SetActive(!isnormal);
    }
    /// <summary>
    /// 显示图标，说明有新的信息
    /// </summary>
    private void ShowInformationCountIcon()
    {
        // Each getter returns the manager's live collection, so counts read here match what the
        // list methods display and edit.
        List<RequestFriendData> friend_info = Information_Source_Manager.GetInstance().GetFriendData();
        List<RequestTradeData> trade_info = Information_Source_Manager.GetInstance().GetTradeData();
        Dictionary<int, RequestTeamData> teaminfo = Information_Source_Manager.GetInstance().GetTeamData();
        List<RequestUnionData> unioninfo = Information_Source_Manager.GetInstance().GetUnionInfo();
        List<RequestSystemData> sysinfo = Information_Source_Manager.GetInstance().GetSystemData();
        bool show_systeminfo = Information_Source_Manager.GetInstance().show_systeminfo;
        //如果没有消息了，则设置右下角的图标隐藏
        if (friend_info == null && trade_info == null && teaminfo == null && unioninfo.Count == 0&&!show_systeminfo)
        {
            // The main-UI icon is turned off only when there is nothing left in any category. It
            // is never turned back on here.
            Information_Source_Manager.GetInstance().NotifyMainUIChangeIcon(false);
        }

        // The five blocks below share one pattern: if the category has entries, show the badge,
        // write the count into its "num" label and restart its TweenScale pop; otherwise hide the
        // badge.
        Transform tip_transform = this.transform.Find("Anchor/check_panel/check_friend/itemtips");

        if (friend_info != null && friend_info.Count > 0)
        {
            if (tip_transform != null)
            {
                Transform num_transform = tip_transform.Find("num");
                if (num_transform == null)
                {
                    // A missing "num" child returns from the whole method, so the badges for the
                    // later tabs are not updated on that call.
                    return;
                }
                UILabel request_label = num_transform.GetComponent<UILabel>();
                if (request_label != null)
                {
                    request_label.text = friend_info.Count.ToString();
                    tip_transform.gameObject.SetActive(true);
                    TweenScale tween = tip_transform.GetComponent<TweenScale>();
                    tween.Reset();
                    tween.Play(true);
                }
            }
        }
        else
        {
            tip_transform.gameObject.SetActive(false);
        }

        //设置神阶的提示(队伍信息)
        tip_transform = this.transform.Find("Anchor/check_panel/check_team/itemtips");
        // Team requests are counted by dictionary entries, one per key.
        if (teaminfo != null && teaminfo.Count > 0)
        {
            if (tip_transform != null)
            {
                Transform num_transform = tip_transform.Find("num");
                if (num_transform == null)
                {
                    return;
                }
                UILabel request_label = num_transform.GetComponent<UILabel>();
                if (request_label != null)
                {
                    request_label.text = teaminfo.Count.ToString();
                    tip_transform.gameObject.SetActive(true);
                    TweenScale tween = tip_transform.GetComponent<TweenScale>();
                    tween.Reset();
                    tween.Play(true);
                }
            }
        }
        else
        {
            tip_transform.gameObject.SetActive(false);
        }

        //需要显示挑战的数字
        tip_transform = this.transform.Find("Anchor/check_panel/check_challenge/itemtips");
        // The Challenge tab badge counts trade requests.
        if (trade_info != null && trade_info.Count > 0)
        {
            if (tip_transform != null)
            {
                Transform num_transform = tip_transform.Find("num");
                if (num_transform == null)
                {
                    return;
                }
                UILabel request_label = num_transform.GetComponent<UILabel>();
                if (request_label != null)
                {
                    request_label.text = trade_info.Count.ToString();
                    tip_transform.gameObject.SetActive(true);
                    TweenScale tween = tip_transform.GetComponent<TweenScale>();
                    tween.Reset();
                    tween.Play(true);
                }

            }
        }
        else
        {
            tip_transform.gameObject.SetActive(false);
        }

        tip_transform = this.transform.Find("Anchor/check_panel/check_union/itemtips");
        if (unioninfo != null && unioninfo.Count > 0)
        {
            if (tip_transform != null)
            {
                Transform num_transform = tip_transform.Find("num");
                if (num_transform == null)
                {
                    return;
                }
                UILabel request_label = num_transform.GetComponent<UILabel>();
                if (request_label != null)
                {
                    request_label.text = unioninfo.Count.ToString();
                    tip_transform.gameObject.SetActive(true);
                    TweenScale tween = tip_transform.GetComponent<TweenScale>();
                    tween.Reset();
                    tween.Play(true);
                }
            }
        }
        else
        {
            tip_transform.gameObject.SetActive(false);
        }

        tip_transform = this.transform.Find("Anchor/check_panel/check_system/itemtips");
        // The System badge also needs show_systeminfo, which OnButtonClick clears when the System
        // tab is opened. Pending system messages then stop showing a count until the manager sets
        // the flag again.
        if (sysinfo != null && sysinfo.Count > 0 && show_systeminfo)
        {
            if (tip_transform != null)
            {
                Transform num_transform = tip_transform.Find("num");
                if (num_transform == null)
                {
                    return;
                }
                UILabel request_label = num_transform.GetComponent<UILabel>();
                if (request_label != null)
                {
                    request_label.text = sysinfo.Count.ToString();
                    tip_transform.gameObject.SetActive(true);
                    TweenScale tween = tip_transform.GetComponent<TweenScale>();
                    tween.Reset();
                    tween.Play(true);
                }
            }
        }
        else
        {
            tip_transform.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// 隐藏提示图标，当消息为空了
    /// </summary>
    private void HideInformationTips()
    {
        // Hides all five tab badges without reading any request data.
        Transform friendtip_sprite = this.transform.Find("Anchor/check_panel/check_friend/itemtips");
        Transform teamtips_sprite = this.transform.Find("Anchor/check_panel/check_team/itemtips");
        Transform systemtip_sprite = this.transform.Find("Anchor/check_panel/check_system/itemtips");
        Transform unionrtip_sprite = this.transform.Find("Anchor/check_panel/check_union/itemtips");
        Transform challenge_tip=this.transform.Find("Anchor/check_panel/check_challenge/itemtips");
       
        friendtip_sprite.gameObject.SetActive(false);
        teamtips_sprite.gameObject.SetActive(false);
        systemtip_sprite.gameObject.SetActive(false);
        unionrtip_sprite.gameObject.SetActive(false);
        challenge_tip.gameObject.SetActive(false);
    }
 
    /// <summary>
    /// 更新信息列表
    /// </summary>
    private void UpdateInformationList()
    {
        // Badges are refreshed first, then only the open tab's list is rebuilt; the other tabs are
        // redrawn when they are selected.
        ShowInformationCountIcon();
        if (m_current_layer == Information_layer.Friend_layer)
        {
            SetDisplayFriendRequestInfo();
        }
        if (m_current_layer == Information_layer.Challenge_layer)
        {
            SetDisplayTradeRequestInfo();
        }
        if (m_current_layer == Information_layer.System_layer)
        {
            SetDisplaySystemRequestInfo();
        }
        if (m_current_layer == Information_layer.Union_layer)
        {
            SetDisplayUnionRequestInfo();
        }
        if (m_current_layer == Information_layer.Team_layer)
        {
            SetDisplayTeamRequestInfo();
        }
        // The bulk accept and refuse buttons depend on whether the open tab still has entries, so
        // they are updated after the redraw.
        SetButtonActive(m_current_layer);
    }
    #region 成员初始化

    /// <summary>
    /// 成员初始化
    /// </summary>
    private void InitializeData()
    {
        // The list must exist before any SetDisplay* call, since ClearItems and the row builders
        // add to it.
        m_obj_manager = new List<GameObject>();
        m_obj_info_table = transform.Find(m_path_info_table).gameObject;
        m_systemtable = this.transform.Find(m_path_systeminfo_table);
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Information_Source);
        m_friend_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Friend);
        m_union_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union);
        m_team_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_FbTeam);
        if (m_team_model != null)
        {
            // The team model also gets NotifyJoinRoomResult registered, so the join request can be
            // triggered by either model. OnDestroy unregisters this view from the main, friend
            // and team models.
            m_team_model.RegisterViewObject("NotifyJoinRoomResult", gameObject);
        }
    }

    #endregion

    #region 信息消息的显示


    #region UI上部分显示信息


    #region 对象回收管理
    /// <summary>
    /// 对象回收管理
    /// </summary>
    void ClearItems()
    {
        // An early return covers a call that comes before InitializeData has created the list.
        if (m_obj_manager == null)
        {
            return;
        }
        int max_num = m_obj_manager.Count;
        for (int i = 0; i < max_num; i++)
        {
            // DestroyImmediate removes the old rows at once. New rows get the same "item<id>"
            // names and are looked up by path straight away, so an old row destroyed only at frame
            // end could be found in place of the new one.
            DestroyImmediate(m_obj_manager[i]);
        }
        m_obj_manager.Clear();
    }
    #endregion
    /// <summary>
    /// 按钮点击事件
    /// </summary>
    /// <param name="obj">点击对象</param>
    private void OnButtonClick(GameObject obj)
    {
        //切换对应的按钮显示列表
        if ("check_friend" == obj.name && m_current_layer != Information_layer.Friend_layer)
        {
            // Each branch runs only when the tab changes, so clicking the open tab does not
            // rebuild its list. SetButtonActive and the sound below run on every click.
            OpenShowInfoUI(true);
            m_current_layer = Information_layer.Friend_layer;
            SetDisplayFriendRequestInfo();
        }
        else if ("check_union" == obj.name && m_current_layer != Information_layer.Union_layer)
        {
            OpenShowInfoUI(true);
            SetDisplayUnionRequestInfo();
            m_current_layer = Information_layer.Union_layer;
        }
        else if ("check_team" == obj.name && m_current_layer != Information_layer.Team_layer)
        {
            OpenShowInfoUI(true);
            SetDisplayTeamRequestInfo();
            m_current_layer = Information_layer.Team_layer;
        }
        else if ("check_challenge" == obj.name && m_current_layer != Information_layer.Challenge_layer)
        {
            OpenShowInfoUI(true);
            SetDisplayTradeRequestInfo();
            m_current_layer = Information_layer.Challenge_layer;
        }
        else if ("check_system" == obj.name && m_current_layer != Information_layer.System_layer)
        {
            // The System tab swaps to the separate system panel; every other tab uses the normal
            // panel.
            OpenShowInfoUI(false);
            SetDisplaySystemRequestInfo();
            // Opening the System tab counts as reading the messages: the flag is cleared and the
            // badges are recomputed, which hides the System badge.
            Information_Source_Manager.GetInstance().show_systeminfo = false;
            ShowInformationCountIcon();
            m_current_layer = Information_layer.System_layer;

        }
        // A click on any other object name changes no tab but still refreshes the bulk buttons and
        // plays the sound.
        SetButtonActive(m_current_layer);
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
       
    }

    /// <summary>
    /// 接受某条信息
    /// </summary>
    /// <param name="obj">该条信息的Take按钮</param>
    private void OnAcceptButonClick(GameObject obj)
    {
        // Rows are named "item" plus an id, and "item" is four characters, so the id is what
        // follows: "item1234" gives 1234.
        int id = int.Parse(obj.transform.parent.name.Substring(4));
        if (m_current_layer == Information_layer.Friend_layer)
        {
            // For friend requests, 1 means accept and 0 means refuse.
            SendAddFriendResult(1, id);
        }
        else if (m_current_layer == Information_layer.Team_layer)
        {
            // The team id is the dictionary key. In this response 0 means accept;
            // SendAddTeamResult does not read the value.
            SendAddTeamResult(0, id);
        }
        else if (m_current_layer == Information_layer.Challenge_layer)
        {

            // Trade responses use the opposite encoding to friends: 0 is accept and 1 is refuse.
            GM_RequestTradeReturn add_trade_info = new GM_RequestTradeReturn();
            add_trade_info.peerid = id;
            add_trade_info.result = 0;

            model.notifyfunction("SendRequestTradeResultMsg", add_trade_info);
            (ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Trade) as TradeModel).OtherPlayerID = id;
            // After the acceptance is sent and TradeModel.OtherPlayerID is set, the request leaves
            // the shared trade list and this window asks to close.
            AcceptWithOtherplayerTrade(id);
            CloseInformationWindow();
        }
        else if (m_current_layer == Information_layer.Union_layer)
        {

            RequestUnionData request = Information_Source_Manager.GetInstance().GetUnionDataById(id);

            if (request == null)
            {
                return;
            }
            if (m_union_model != null)
            {
                // Joining goes through the union model with the invite's gangGmid. The same
                // RequestRefuseUnionInvite message is then sent with refuseflag 0, so the invite
                // is answered as accepted before it is removed locally.
                m_union_model.notifyfunction("SendReuestJoininUnion", request.gangGmid);
                //接受成功之后则把这条消息清除
                request.refuseflag = 0;
                model.notifyfunction("RequestRefuseUnionInvite", request);
                Information_Source_Manager.GetInstance().RemoveUnionInviteItem(id);
            }
        }
        // Runs for every tab, even after a challenge accept has asked the window to close.
        UpdateInformationList();
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }
    /// <summary>
    /// 拒绝某条信息
    /// </summary>
    /// <param name="obj">该条信息的W按钮</param>
    private void OnRefuseButonClick(GameObject obj)
    {
        // The id is parsed from the row name in the same way as in OnAcceptButonClick.
        int id = int.Parse(obj.transform.parent.name.Substring(4));
        if (m_current_layer == Information_layer.Friend_layer)
        {
            SendAddFriendResult(0, id);
        }
        else if (m_current_layer == Information_layer.Team_layer)
        {
            // The local entry is removed before the refusal is sent, and the list is redrawn here
            // and once more by UpdateInformationList below.
            Information_Source_Manager.GetInstance().DeleteSingleTeamData(id);
            RefuseJionTeam(id);
            SetDisplayTeamRequestInfo();
        }
        else if (m_current_layer == Information_layer.Challenge_layer)
        {
            GM_RequestTradeReturn add_trade_info = new GM_RequestTradeReturn();
            add_trade_info.peerid = id;
            // 1 marks a refused trade.
            add_trade_info.result = 1;
            model.notifyfunction("SendRequestTradeResultMsg", add_trade_info);
            // The refused request is taken out of the shared trade list with the same helper the
            // accept path uses.
            AcceptWithOtherplayerTrade(id);
            SetDisplayTradeRequestInfo();
        }
        else if (m_current_layer == Information_layer.Union_layer)
        {
            // RefuseJoinInUnion redraws itself, so on this path the union list is rebuilt twice.
            RefuseJoinInUnion(id);
        }

        UpdateInformationList();
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }
    /// <summary>
    /// 全部接受的按钮
    /// </summary>
    private void OnApplyAllButtonClick()
    {
        // Bulk accept is handled only on the friend tab; SetButtonActive shows the accept-all
        // button only there.
        if (m_current_layer == Information_layer.Friend_layer)
        {
            List<RequestFriendData> all_friend = Information_Source_Manager.GetInstance().GetFriendData();
            if (all_friend == null || all_friend.Count == 0)
            {
                return;
            }

            int allnum = all_friend.Count;
            for (int i = 0; i < allnum; i++)
            {
                GM_ADDFriendPack info = new GM_ADDFriendPack();
                info.add_f_playerid = all_friend[i].playerid;
                info.add_f_friendid = all_friend[i].friendid;
                info.add_f_flag = 1;

                m_friend_model.notifyfunction("RequestResponseAddFriend", info);
            }

            // The manager's list is cleared in place after every response is sent, so no per-item
            // removal is needed.
            all_friend.Clear();
        }
        UpdateInformationList();
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }
    /// <summary>
    /// 全部拒绝的按钮
    /// </summary>
    private void OnRefuseAllButtonClick()
    {
        // Each branch sends a refusal for every entry in the tab's collection and then clears it.
        // System messages have no bulk refusal.
        if (m_current_layer == Information_layer.Friend_layer)
        {
            List<RequestFriendData> friend_code = Information_Source_Manager.GetInstance().GetFriendData();
            if (friend_code == null || friend_code.Count == 0)
            {
                return;
            }

            int allnum = friend_code.Count;
            for (int i = 0; i < allnum; i++)
            {
                GM_ADDFriendPack info = new GM_ADDFriendPack();
                info.add_f_playerid = friend_code[i].playerid;
                info.add_f_friendid = friend_code[i].friendid;
                info.add_f_flag = 0;

                m_friend_model.notifyfunction("RequestResponseAddFriend", info);
            }

            friend_code.Clear();
        }
        else if (m_current_layer == Information_layer.Team_layer)
        {
            Dictionary<int, RequestTeamData> team_data = Information_Source_Manager.GetInstance().GetTeamData();
            if (team_data == null || team_data.Count == 0)
            {
                return;
            }
            // Bulk team refusal sends each entry's playerid, while the single refuse button sends
            // the dictionary key.
            foreach (KeyValuePair<int, RequestTeamData> key in team_data)
            {
                RefuseJionTeam(key.Value.playerid);
            }
            // The dictionary is cleared only after the loop, because changing it during foreach
            // would break the enumeration.
            team_data.Clear();
        }
        else if (m_current_layer == Information_layer.Challenge_layer)
        {
            List<RequestTradeData> trade_data = Information_Source_Manager.GetInstance().GetTradeData();
            if (trade_data == null || trade_data.Count == 0)
            {
                return;

            }
            int allnum = trade_data.Count;
            for (int i = 0; i < allnum; i++)
            {
                GM_RequestTradeReturn add_trade_info = new GM_RequestTradeReturn();
                add_trade_info.peerid = trade_data[i].playerid;
                // 1 is the trade refusal code, the same as for a single refuse.
                add_trade_info.result = 1;
                model.notifyfunction("SendRequestTradeResultMsg", add_trade_info);
               
            }
            trade_data.Clear();
        }
        else if (m_current_layer == Information_layer.Union_layer)
        {
            List<RequestUnionData> union_data = Information_Source_Manager.GetInstance().GetUnionInfo();
            if (union_data == null || union_data.Count == 0)
            {
                return;
            }

            foreach (RequestUnionData request in union_data)
            {
                if (request == null)
                {
                    continue;
                }

                // Union refusals reuse the RequestRefuseUnionInvite message with refuseflag 1;
                // accept sends the same message with 0.
                request.refuseflag = 1;

                if (model != null)
                {
                    model.notifyfunction("RequestRefuseUnionInvite", request);
                }
            }
            union_data.Clear();
        }
        // Tab badges and bulk buttons refresh after any bulk action, including one that did
        // nothing on the System tab.
        UpdateInformationList();
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }

    #endregion


    #region 好友的请求，进行显示
    /// <summary>
    /// 好友的请求，进行显示
    /// </summary>
    private void SetDisplayFriendRequestInfo()
    {
        // Old rows are cleared first, so with no friend data the tab shows an empty list.
        ClearItems();
        List<RequestFriendData> friend_code = Information_Source_Manager.GetInstance().GetFriendData();
        if (friend_code == null)
        {
            return;
        }
        for (int i = 0; i < friend_code.Count; i++)
        {
            // The template row is cloned for each request and then detached from the template's
            // position and scale by the resets below.
            GameObject request_obj = (GameObject)GameObject.Instantiate(transform.Find(m_path_info_item).gameObject);  //文字行         
            // The row name carries the playerid, which OnAcceptButonClick and OnRefuseButonClick
            // parse back as the id.
            request_obj.name = "item" + friend_code[i].playerid;
            request_obj.transform.parent = m_obj_info_table.transform;
            request_obj.transform.localPosition = new Vector3(0, 0, 0);
            request_obj.transform.localScale = new Vector3(1, 1, 1);
            request_obj.SetActive(true);
            m_obj_manager.Add(request_obj);
            // The label is found by full path from this window's root, which relies on the new row
            // name; the union and system builders look it up under the row instead.
            string requestpath = m_path_info_table + "/" + request_obj.name + "/label_request/Label";
            UILabel request_label = transform.Find(requestpath).GetComponent<UILabel>();

            // NGUI colour markup tints the name, and [-] ends the colour before the localized
            // suffix.
            request_label.text = "[00FF00]" + friend_code[i].player_name + "[-] " + Localization.Localize("information_source 0");          
        }
        // Setting repositionNow makes the UITable lay out the new rows; every row is created at
        // local position zero.
        UITable table = m_obj_info_table.GetComponent<UITable>();
        table.repositionNow = true;
    }
    /// <summary>
    /// 发送添加好友的响应结果
    /// </summary>
    /// <param name="result">响应结果</param>
    /// <param name="id">某个好友的结果</param>
    private void SendAddFriendResult(int result, int id)
    {
        // Finds the request for this playerid, sends the response through the friend model, and
        // removes that entry from the manager's list.
        List<RequestFriendData> friend_code = Information_Source_Manager.GetInstance().GetFriendData();
        if (friend_code == null)
        {
            return;
        }
        for (int i = 0; i < friend_code.Count; i++)
        {
            if (id == friend_code[i].playerid)
            {

                GM_ADDFriendPack response_info = new GM_ADDFriendPack();
                response_info.add_f_playerid = friend_code[i].playerid;
                response_info.add_f_friendid = friend_code[i].friendid;
                response_info.add_f_flag = result;

                m_friend_model.notifyfunction("RequestResponseAddFriend", response_info);
                friend_code.RemoveAt(i);
            }
        }
    }
    #endregion

    #region 队伍的请求

    /// <summary>
    /// 子菜单队伍的处理消息
    /// </summary>
    private void SetDisplayTeamRequestInfo()
    {
        // Team rows are keyed by the dictionary key, so the parsed row id is a key that
        // SendAddTeamResult can look up.
        ClearItems();
        Dictionary<int, RequestTeamData> team_data = Information_Source_Manager.GetInstance().GetTeamData();
        if (team_data == null)
        {
            return;
        }

        foreach (KeyValuePair<int, RequestTeamData> key in team_data)
        {
            GameObject request_obj = (GameObject)GameObject.Instantiate(transform.Find(m_path_info_item).gameObject);  //文字行         
            request_obj.name = "item" + key.Key;
            request_obj.transform.parent = m_obj_info_table.transform;
            request_obj.transform.localPosition = new Vector3(0, 0, 0);
            request_obj.transform.localScale = new Vector3(1, 1, 1);
            request_obj.SetActive(true);
            m_obj_manager.Add(request_obj);
            string requestpath = m_path_info_table + "/" + request_obj.name + "/label_request/Label";
            UILabel request_label = transform.Find(requestpath).GetComponent<UILabel>();

            request_label.text = "[FFFF00]" + key.Value.name + "[-] " + Localization.Localize("information_source 1");          
        }
        UITable table = m_obj_info_table.GetComponent<UITable>();
        table.repositionNow = true;
    }
    /// <summary>
    /// 响应神阶请求,暂时只有接受的
    /// </summary>
    /// <param name="result">响应结果 0 接受</param>
    /// <param name="id">神阶id</param>
    private void SendAddTeamResult(int result, int id)
    {
        // Expects an entry under this id; the key comes from a row built from the same dictionary.
        Dictionary<int, RequestTeamData> team_data = Information_Source_Manager.GetInstance().GetTeamData();
        // The team id is stored before the entry is removed, because SetTeamInfo and
        // NotifyJoinRoomResult read it afterwards.
        m_current_team_id = team_data[id].team_id;
        team_data.Remove(id);
        SetDisplayTeamRequestInfo();
        SetTeamInfo();
        GTScene gtScene = FallenTitan.FTCharacterManager.GetManager().GetScene();
        // Opens the team window as a sub-window; its callback then closes this information window.
        ZalveFen.GTWindowManager.OpenWindow(gtScene, "ui/scene_team_info/teamsystem", GTWindow.WindowLayer.SubWindow, typeof(foropenwindow), OpenTeamUiCallback);

        // The local player's pathfinding is stopped when the team window opens.
        FallenTitan.FTPlayerLocal.Instance().stopFindPath();
    }
    /// <summary>
    /// Runs once the team window is open and closes the information source window through the
    /// manager.
    /// </summary>
    private void OpenTeamUiCallback(GTWindow win)
    {
        Information_Source_Manager.GetInstance().CloseInfoSourceWindow();
    }
    /// <summary>
    /// 设置神阶信息
    /// </summary>
    private void SetTeamInfo()
    {
        // Prepares the team model for an invite: chapter and difficulty state are reset and the
        // accepted team id and invite flag are set.
        TeamSystem_Model teammodel = (TeamSystem_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_FbTeam);
        if (teammodel != null)
        {
            teammodel.ChapterId = 0;
            teammodel.FbId = 0;
            teammodel.HardLevel = 0;
            //测试只有神殿
            teammodel.ChapterId = 1;
            // The team id copied here comes from SendAddTeamResult.
            teammodel.TeamId = m_current_team_id;
            teammodel.IsInvite = true;
        }
    }

    /// <summary>
    /// 只有当玩家已经在神阶界面看到队伍列表的话，才执行
    /// </summary>
    void NotifyJoinRoomResult()
    {
        // Sends the team id stored by the last accepted invite as an unsigned value; with no
        // accepted invite this is 0.
        m_team_model.notifyfunction("SendJoinTeamRequest", (uint)m_current_team_id);
    }
    #endregion

    #region 挑战
    /// <summary>
    /// 挑战的请求
    /// </summary>
    private void SetDisplayTradeRequestInfo()
    {
        // Same row-building pattern as the friend list, without a colour tag on the name.
        ClearItems();
        List<RequestTradeData> trade_data = Information_Source_Manager.GetInstance().GetTradeData();
        if (trade_data == null)
        {
            return;
        }
        for (int i = 0; i < trade_data.Count; i++)
        {
            GameObject request_obj = (GameObject)GameObject.Instantiate(transform.Find(m_path_info_item).gameObject);  //文字行         
            // The row id is the requester's playerid, which the challenge handlers send back as
            // peerid.
            request_obj.name = "item" + trade_data[i].playerid;
            request_obj.transform.parent = m_obj_info_table.transform;
            request_obj.transform.localPosition = new Vector3(0, 0, 0);
            request_obj.transform.localScale = new Vector3(1, 1, 1);
            request_obj.SetActive(true);
            m_obj_manager.Add(request_obj);
            string requestpath = m_path_info_table + "/" + request_obj.name + "/label_request/Label";
            UILabel request_label = transform.Find(requestpath).GetComponent<UILabel>();

            request_label.text = trade_data[i].playername.ToString() + Localization.Localize("information_source 3");  
        }
        UITable table = m_obj_info_table.GetComponent<UITable>();
        table.repositionNow = true;
    }
    /// <summary>
    /// 从数据中清除该某个人的挑战数据
    /// </summary>
    /// <param name="playerid"></param>
    void AcceptWithOtherplayerTrade(int playerid)
    {
        // Removes the trade request whose playerid matches from the manager's list, for both
        // accept and refuse.
        List<RequestTradeData> trade_data = Information_Source_Manager.GetInstance().GetTradeData();
        if (trade_data == null)
        {
            return;
        }
        for (int i = 0; i < trade_data.Count; i++)
        {
            if (trade_data[i].playerid == playerid)
            {
                // The list is edited in place, so the next redraw and badge count no longer
                // include this request.
                trade_data.RemoveAt(i);
            }
        }
    }
    #endregion

    #region 系统消息

    /// <summary>
    /// 系统消息
    /// </summary>
    private void SetDisplaySystemRequestInfo()
    {
        // An empty list or a missing template leaves the System panel cleared.
        ClearItems();
        List<RequestSystemData> sys_info = Information_Source_Manager.GetInstance().GetSystemData();
        if (sys_info == null || sys_info.Count == 0)
        {
            return;
        }
        Transform itemTransform = this.transform.Find(m_path_systeminfo_item);
        if (itemTransform == null)
        {
            return;
        }
        int index = 0;
        // The loop runs from the last entry to the first, so the newest message is at the top:
        // with three messages, index 2 goes to y 0, index 1 to y -60 and index 0 to y -120.
        for (int i = sys_info.Count - 1; i >= 0; --i)
        {
            GameObject request_obj = (GameObject)GameObject.Instantiate(itemTransform.gameObject);  //文字行         
            request_obj.name = "item" + sys_info[i].infoid;
            request_obj.transform.parent = m_systemtable;          
            // System rows are placed by hand at 60-unit steps, since this table is not
            // repositioned.
            request_obj.transform.localPosition = new Vector3(0, 0 + index * -60, 0);
            request_obj.transform.localScale = new Vector3(1, 1, 1);
            request_obj.SetActive(true);
            m_obj_manager.Add(request_obj);
            string requestpath = "label_request/Label";
            string requesttimepath = "label_request/time";
            Transform namelabel = request_obj.transform.Find(requestpath);
            if (namelabel != null)
            {
                UILabel request_label = namelabel.GetComponent<UILabel>();
                request_label.text = sys_info[i].content;
            }
            Transform timelabel = request_obj.transform.Find(requesttimepath);
            if (timelabel != null)
            {
                UILabel time_label = timelabel.GetComponent<UILabel>();
                time_label.text = sys_info[i].time;
            }
            // Each message shown asks the model to remove it by infoid, so showing the tab is what
            // consumes the messages.
            model.notifyfunction("RequestRemoveSysteminfo", sys_info[i].infoid);
            index++;
        }
    }

    #endregion

    #region 公会

    /// <summary>
    /// 控制全部接受或者拒绝的按钮控制
    /// </summary>
    private void SetButtonActive(Information_layer layer)
    {
        // Each tab decides whether the accept-all and refuse-all buttons are visible. Both stay
        // hidden when the tab has no entries and on the System tab.
        Transform all_accept = this.transform.Find("Anchor/info/button_all_accept");                   //全部接受
        Transform all_refuse = this.transform.Find("Anchor/info/button_all_refuse");                   //全部拒绝

        bool acceptb = false;
        bool refuseb = false;
        // Friends is the only tab with both buttons, so refuse-all moves left to x -155 to sit
        // beside accept-all.
        if (layer == Information_layer.Friend_layer)
        {
            List<RequestFriendData> friend_code = Information_Source_Manager.GetInstance().GetFriendData();
            if (friend_code != null && friend_code.Count > 0)
            {
                all_refuse.localPosition = new Vector3(-155, -240, 0);
                acceptb = true;
                refuseb = true;
            }
        }
        else if (layer == Information_layer.Challenge_layer)
        {
            List<RequestTradeData> trade_data = Information_Source_Manager.GetInstance().GetTradeData();
            if (trade_data != null && trade_data.Count > 0)
            {
                // On tabs with only refuse-all, the button is placed at x 10.
                all_refuse.localPosition = new Vector3(10, -240, 0); ;
                refuseb = true;
            }
        }
        else if (layer == Information_layer.Team_layer)
        {
            Dictionary<int, RequestTeamData> friend_code = Information_Source_Manager.GetInstance().GetTeamData();
            if (friend_code != null && friend_code.Count > 0)
            {
                all_refuse.localPosition = new Vector3(10, -240, 0); ;
                refuseb = true;
            }
        }
        else if (layer == Information_layer.Union_layer)
        {
            List<RequestUnionData> union_info = Information_Source_Manager.GetInstance().GetUnionInfo();
            if (union_info != null && union_info.Count > 0)
            {
                all_refuse.localPosition = new Vector3(10, -240, 0); ;
                refuseb = true;
            }
        }
        // Both buttons are set on every call, so switching tabs also hides buttons left on by the
        // previous tab.
        all_accept.gameObject.SetActive(acceptb);
        all_refuse.gameObject.SetActive(refuseb);
    }

    /// <summary>
    /// 子菜单库的处理消息
    /// </summary>
    private void SetDisplayUnionRequestInfo()
    {
        // Union rows follow the friend pattern but skip any lookup that returns null.
        ClearItems();
        List<RequestUnionData> union_infos = Information_Source_Manager.GetInstance().GetUnionInfo();
        if (union_infos == null)
        {
            return;
        }
        // A missing template leaves the list empty.
        Transform itemTransform = this.transform.Find(m_path_info_item);
        if (itemTransform == null)
        {
            return;
        }

        for (int i = 0; i < union_infos.Count; i++)
        {
            GameObject request_obj = (GameObject)GameObject.Instantiate(itemTransform.gameObject);  //文字行         
            request_obj.name = "item" + union_infos[i].playerid;
            request_obj.transform.parent = m_obj_info_table.transform;
            request_obj.transform.localPosition = new Vector3(0, 0, 0);
            request_obj.transform.localScale = new Vector3(1, 1, 1);
            request_obj.SetActive(true);
            m_obj_manager.Add(request_obj);
            //用于显示具体信息
            string requestpath = m_path_info_table + "/" + request_obj.name + "/label_request/Label";
            // A missing label leaves that row without text, and the other rows are still drawn.
            Transform reqesttransform = this.transform.Find(requestpath);
            if (reqesttransform != null)
            {
                UILabel request_label = reqesttransform.GetComponent<UILabel>();
                request_label.text = "[9900FF]"+union_infos[i].gangName + "[-] " + Localization.Localize("information_source 2");
            }
        }
        UITable table = m_obj_info_table.GetComponent<UITable>();
        table.repositionNow = true;
    }
    /// <summary>
    /// 拒绝加入公会
    /// </summary>
    void RefuseJoinInUnion(int id)
    {
        // Does nothing if the manager has no invite with this id; otherwise the refusal is sent
        // when the model exists, and the invite is then removed locally and the lists redrawn.
        RequestUnionData request = Information_Source_Manager.GetInstance().GetUnionDataById(id);

        if (request == null)
        {
            return;
        }
        if (model != null)
        {
            request.refuseflag = 1;
            model.notifyfunction("RequestRefuseUnionInvite", request);
        }
        // The invite is removed locally even when the model is missing and no refusal was sent.
        Information_Source_Manager.GetInstance().RemoveUnionInviteItem(id);
        UpdateInformationList();
    }
    #endregion
    /// <summary>
    /// 拒绝加入队伍
    /// </summary>
    /// <param name="playerid"></param>
    void RefuseJionTeam(int playerid)
    {
        // The team model is fetched on every call instead of reading m_team_model, and nothing is
        // sent if it is missing.
        BaseModel pmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_FbTeam);
        if (pmodel != null)
        {
            pmodel.notifyfunction("SendRefuseTeamInviteRequest", (uint)playerid);
        }
    }
    #endregion

    #region 右上角关闭按钮
    /// <summary>
    /// 右上角关闭按钮
    /// </summary>
    void Btn_returnOnclicked()
    {
        // The close sound is started before the window is closed.
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        CloseInformationWindow();
    }

    private void CloseInformationWindow()
    {
        // Closes by passing this window's GameObject to the window manager.
        ZalveFen.GTWindowManager.closeWindow(gameObject);
    }
    #endregion

    #region 左上角帮助按钮

    /// <summary>
    /// 左上角帮助按钮
    /// </summary>
    void Btn_helpOnclicked()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }

    #endregion

    
    /// <summary>
    /// Unregisters from every model this view registered with in Start and InitializeData, skipping
    /// any model that was not found.
    /// </summary>
    void OnDestroy()
    {
        if (model != null)
        {
            model.UngisterViewObject(gameObject);
        }
        if (m_friend_model != null)
        {
            m_friend_model.UngisterViewObject(gameObject);
        }
        if (m_team_model != null)
        {
            m_team_model.UngisterViewObject(gameObject);
        }

    }
}
