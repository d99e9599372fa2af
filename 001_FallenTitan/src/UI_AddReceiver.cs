/*
 * Builds a receiver picker listing the player's friends and, when the player is in a union, the
 * union's other members, as rows cloned from template items. Friends come from FriendManager at
 * once. Union members are requested from the union model while a loading indicator shows, and
 * getMyganginfo fills receiverDic and then draws the union list. Clicking a row toggles its
 * checkbox and stores that row's name; confirming passes the stored name to the GetFriend delegate
 * and closes the window.
 */
using UnityEngine;
using System.Collections.Generic;

public class UI_AddReceiver : MonoBehaviour 
{
    public delegate void getFriend(string name);
    /// <summary>
    /// Assigned by the code that opens this window. SureClose calls it with the chosen name, or
    /// with null when no row is checked.
    /// </summary>
    public getFriend GetFriend;

    private Dictionary<int, FriendData> friendDic;
    private UnionsModel unionModel;
    /// <summary>
    /// Holds the name from the last row checked in ClickOneReceiver. It is null before any click
    /// and after that row is unchecked.
    /// </summary>
    private string receiver;
    private bool isJoinUnion;
    /// <summary>
    /// Union members keyed by role id and filled by AddMember. It is created in Start before
    /// RequestUnionInfo or CreateUnion use it.
    /// </summary>
    private Dictionary<int, ReceiverInfo> receiverDic;
    private void Start()
    {
       

        //得到好友
        friendDic = FriendManager.GetInstance().GetFriendInfo(1);
        CreateFriend();
        //请求并得到公会
        receiverDic = new Dictionary<int, ReceiverInfo>();
        unionModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union) as UnionsModel;
        if (unionModel != null)
        {
            isJoinUnion = unionModel.getAmIInUnion();
        }
        // When the player is not in a union, CreateUnion runs at once with the still-empty
        // dictionary and shows the no-member text.
        if (isJoinUnion)
        {
            RequestUnionInfo();
        }
        else
        {
            CreateUnion();
        }
    }
    /// <summary>
    /// 创建好友和他的信息
    /// </summary>
    private void CreateFriend()
    {
        Transform header = transform.Find("Camera/Anchor/Panel/center/friend");
        Transform model = header.Find("Panel/grid/item");
        if (friendDic == null || friendDic.Count == 0)
        {
            SetLabel(header.Find("Label"), Localization.Localize("has no friend"));
        }
        else
        {
            // index advances only for non-null friends, so null entries leave no gap in the list.
            int index = 0;
            foreach (int key in friendDic.Keys)
            {
                FriendData friend = friendDic[key];
                if (friend != null)
                {
                    Transform item = MathOperation.Clone(model, key.ToString()).transform;
                    // Each row is offset 43 units per index below the template; for example, the
                    // third row (index 2) sits 86 units lower.
                    item.localPosition -= index * 43 * Vector3.up; 
                    SetLabel(item.Find("Label1"), friend.name);
                    SetLabel(item.Find("Label2"), friend.level.ToString());
                    // Builds a localization key such as "professional 3" from the profession
                    // number.
                    string profession = Localization.Localize(string.Join(" ", new string[] { "professional", friend.profession.ToString() }));
                    SetLabel(item.Find("Label3"), profession);
                    index++;
                }
            }
        }
    }
    /// <summary>
    /// 创建公会
    /// </summary>
    private void CreateUnion()
    {
        Transform header = transform.Find("Camera/Anchor/Panel/center/union");
        if (receiverDic == null || receiverDic.Count == 0)
        {
            SetLabel(header.Find("Label"), Localization.Localize("has no union member"));
        }
        else
        {
            Transform model = header.Find("Panel/grid/item");
            int index = 0;
            foreach (int key in receiverDic.Keys)
            {
                Transform item = MathOperation.Clone(model, key.ToString()).transform;
                item.localPosition -= index * 43 * Vector3.up; 
                SetLabel(item.Find("Label1"), receiverDic[key].name);
                SetLabel(item.Find("Label2"), receiverDic[key].lv);
                SetLabel(item.Find("Label3"), receiverDic[key].profession);
                index++;
            }
        }
    }
    /// <summary>
    /// 创建公会所有成员
    /// </summary>
    private void CreateMember()
    {
        // When the player is in a union, clones a single green header row named "1" with
        // placeholder dashes.
        Transform model = transform.Find("Camera/Anchor/Panel/center/union/Panel/grid/item"); 
        int index = 0;
        if (isJoinUnion)
        {
            index++;
            Transform item = MathOperation.Clone(model, index.ToString()).transform;
            UILabel label1 = item.Find("Label1").GetComponent<UILabel>();
            UILabel label2 = item.Find("Label2").GetComponent<UILabel>();
            UILabel label3 = item.Find("Label3").GetComponent<UILabel>();
            label1.color = Color.green;
            label2.color = Color.green;
            label3.color = Color.green;
            label1.text = Localization.Localize("my union all member");
            label2.text = "--";
            label3.text = "--";
        }
    }

    private void OnDestroy()
    {
        // Stops the "send" loading indicator so it does not remain after this window is destroyed,
        // for example before any union reply has arrived.
        Wait.stopWait("send");
    }
    /// <summary>
    /// 点击公会成员某一条信息
    /// </summary>
    /// <param name="go"></param>
    private void ClickOneReceiver(GameObject go)
    {
        if (go == null)
        {
            return;
        }

        Transform item = go.transform;
        UICheckbox checkBox = item.Find("Checkbox").GetComponent<UICheckbox>();
        // Only this row's checkbox is toggled and other rows keep their state, while receiver
        // holds just this row's name.
        checkBox.isChecked = !checkBox.isChecked;
        if (checkBox.isChecked)
        {
            UILabel label = item.Find("Label1").GetComponent<UILabel>();
            receiver = label.text;
        }
        else
        {
            receiver = null;
        }

        Transform grid = item.parent;
        // The grid's shared "background" highlight is shown and sprung to the clicked row's
        // position.
        Transform mark = grid.Find("background");
        if (!mark.gameObject.activeSelf)
        {
            mark.gameObject.SetActive(true);
        }
        SpringPosition position = mark.GetComponent<SpringPosition>();
        position.target = go.transform.localPosition;
        position.enabled = true;
    }
    /// <summary>
    /// 确认选择好友点击事件
    /// </summary>
    /// <param name="go"></param>
    private void SureClose(GameObject go)
    {
        if (GetFriend != null)
        {
            GetFriend(receiver);
        }
        CloseWindow(go);
    }
    /// <summary>
    /// 得到某个好友信息
    /// </summary>
    /// <param name="playerId"></param>
    /// <returns></returns>
    private FriendData GetFriendData(int playerId)
    {
        FriendData data = null; 
        if (friendDic != null && friendDic.Count > 0)
        {
            if (friendDic.ContainsKey(playerId))
            {
                data = friendDic[playerId];
            }
        }
        return data; 
    }
    /// <summary>
    /// 关闭窗口
    /// </summary>
    /// <param name="go"></param>
    private void CloseWindow(GameObject go)
    {
        // Closes the window through this component's GameObject rather than through go.
        ZalveFen.GTWindowManager.closeWindow(gameObject);
    }
    /// <summary>
    /// 请求公会信息
    /// </summary>
    private void RequestUnionInfo()
    {
        if (unionModel != null)
        {
            // Registers this GameObject under "getMyganginfo", the name of the handler below. It
            // then shows the "send" indicator and asks the model to request all union info.
            unionModel.RegisterViewObject("getMyganginfo",gameObject);
            Wait.showLoad("send", Vector2.zero);
            unionModel.notifyfunction("SendRequestAllUnionInfo", null);
        }
    }
    /// <summary>
    /// 得到公会成员信息
    /// </summary>
    /// <param name="pdata"></param>
    private void getMyganginfo(PBMessage.GM_MyGang pdata)
    {
        Wait.stopWait("send"); 
        if (pdata != null)
        {
            List<PBMessage.GM_GangRole> list = pdata.roles;
            if (list != null)
            {
                //排除自己
                int playerId = FallenTitan.FTPlayerLocal.roleInfo.m_RoleID;
                foreach (PBMessage.GM_GangRole info in list)
                {
                    if (info.roleId == playerId)
                    {
                        continue;
                    }
                    string profession = Localization.Localize(string.Join(" ", new string[] { "professional", info.vocation.ToString() }));
                    AddMember(info.roleId, new string[] { info.name,info.lv.ToString(),profession}); 
                } 
            }
        }
        // Runs even when pdata or its role list is null; in that case the no-member text is shown.
        CreateUnion(); 
    }
    /// <summary>
    /// 合成公会信息
    /// </summary>
    /// <param name="playerId"></param>
    /// <param name="strArray"></param>
    private void AddMember(int playerId, params string[] strArray)
    {
        // For a duplicate role id the first entry is kept. With fewer than three strings, name, lv
        // and profession stay null.
        if (!receiverDic.ContainsKey(playerId))
        {
            ReceiverInfo info = new ReceiverInfo();
            info.playerId = playerId;
            if (strArray != null && strArray.Length >= 3)
            {
                info.name = strArray[0];
                info.lv = strArray[1];
                info.profession = strArray[2];
            }
            receiverDic.Add(playerId, info);
        }
    }
    /// <summary>
    /// 设置标签
    /// </summary>
    /// <param name="trans"></param>
    /// <param name="text"></param>
    private void SetLabel(Transform trans, string text)
    {
        if (trans == null)
        {
            return;
        }
        UILabel label = trans.GetComponent<UILabel>();
        if (label != null)
        {
            label.text = text;
        }
    }
    /// <summary>
    /// Holds the display-ready strings for one union member row; lv and profession are already
    /// text.
    /// </summary>
    public class ReceiverInfo
    {
        public int playerId;
        public string name; 
        public string lv;
        public string profession;
    }
}
