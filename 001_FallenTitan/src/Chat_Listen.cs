/*
 * Runs the chat input window: it links to the main chat list in the scene, keeps linked item
 * references in the shared channel state, and sends typed text to that list. Start finds the
 * controls, registers the object under "OpenPrivateChat", hooks the input's edit callback, and
 * switches to private mode if the shared state asks for it. Each frame runs the five-second send
 * cooldown and closes the window on a click outside it. Item links added by AddMessage record
 * character offsets into the input, which AddAndRemove checks after edits and FindEquip turns into
 * equip tokens when sending.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using FallenTitan;
public class Chat_Listen : MonoBehaviour {

    GameObject tool;
    UILabel chat_label;
    UIInput input;
    GameObject mainUI;
    MainChat_Listen mainChat_list;
    /// <summary>
    /// Send gate: cleared by clearInput after a send and set again by coolingTime once
    /// interval_count seconds have passed.
    /// </summary>
    bool is_send = true;
    float interval_time = 0f;
    /// <summary>
    /// Cooldown length in seconds; interval_time counts up toward it.
    /// </summary>
    float interval_count = 5.0f;
    ChannelManage channelManage;
    BaseModel model;

    void Awake() {
        
    }

    void Start() {
        ChannelManage.GetInterface().is_openChat = true;
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Chat);
        if (model == null) {
            return;
        }
        // Registered under the same name as OpenPrivateChat, so the chat model can reach this
        // object for private chats.
        model.RegisterViewObject("OpenPrivateChat", this.gameObject);
        FTSceneMain sceneMain = NGUITools.FindInParents<FTSceneMain>(gameObject);
        mainUI = sceneMain.gameObject.transform.Find("ui").gameObject;
        mainChat_list = mainUI.GetComponentInChildren<MainChat_Listen>();
        if (sceneMain == null || mainUI == null) {
            Helper.LogError("find uiMain error...");
        }
        if (tool == null) {
            tool = transform.Find("Camera/Panel/Anchor Bottom/tool").gameObject;
        }
        chat_label = transform.Find("Camera/Panel/Anchor Bottom/tool/chatInput/Label").GetComponent<UILabel>();
        input = transform.Find("Camera/Panel/Anchor Bottom/tool/chatInput").GetComponent<UIInput>();
        // Every edit the input reports is checked against the stored item links.
        input.addAndRemove = AddAndRemove;
        // Collisions on the main chat list are turned off while this window is open; CloseWindow
        // turns them back on.
        mainChat_list.setAllCollision(false);
        GTUIImageButton btn = transform.Find("Camera/Panel/Anchor Bottom/tool/kind_list/microphone_button").GetComponent<GTUIImageButton>();
        if (btn != null) {
            btn.EnableAnim(false);
        }
        
        channelManage = ChannelManage.GetInterface();
        // The private-chat flag is set in the shared ChannelManage before this window opens, so
        // opening in private mode needs no extra call.
        if (channelManage.private_chat) {
            OpenPrivateChat();
        } else {
            mainChat_list.setBorderSize(true);
        }
        
    }

    void Update() {
        coolingTime();
        ClickCloseChat();
    }

    /// <summary>
    /// Example: at 60 frames per second, about 300 frames pass after a send before is_send is true
    /// again.
    /// </summary>
    void coolingTime() {
        if (is_send) {
            return;
        }
        interval_time += Time.deltaTime;
        float t = interval_count - interval_time;
        if (t <= 0) {
            interval_time = 0;
            is_send = true;
        }
    }

    /// <summary>
    /// Clears the private target and sets the channel back to Comprehensive even when the window is
    /// destroyed without CloseWindow.
    /// </summary>
    void OnDestroy() {
        ChannelManage.GetInterface().private_chat = false;
        ChannelManage.GetInterface().private_name = string.Empty;
        ChannelManage.GetInterface().private_Id = 0;
        ChannelManage.GetInterface().Id = ChannelType.Comprehensive;
    }
    ///////////////////////////////////////UI//////////////////////////////////////
    /// <summary>
    /// UI操作
    /// </summary>

    void CloseWindow() {
        // Undoes what Start and OpenPrivateChat set up: private target, channel, item links, list
        // collisions and border size. It then shows the main chat_com object again and closes
        // through FTWindowsChat.
        ChannelManage.GetInterface().is_openChat = false;
        if (channelManage.private_chat) {
            channelManage.private_chat = false;
            channelManage.private_name = string.Empty;
            channelManage.private_Id = 0;
            channelManage.Id = ChannelType.Comprehensive;            
            mainChat_list.setChatChannel(ChannelManage.GetInterface().Id);
        } else {
            mainChat_list.setChatChannel(ChannelManage.GetInterface().Id);
        }
        mainChat_list.chatBorderState = 0;
        channelManage.sendGoods_list.Clear();
        mainChat_list.setAllCollision(true);
        mainChat_list.setBorderSize(false);
        GameObject chat_obj = mainUI.transform.Find("Camera/Anchor Bottom/other/chat_com").gameObject;
		chat_obj.SetActive(true);
        FTWindowsChat wind = transform.GetComponent<FTWindowsChat>();
        wind.CloseWindows();         
    }

    void FaceButton() {
        GameObject BagView = transform.Find("Camera/Panel/Anchor Bottom/tool/BagView").gameObject;
        GameObject faceview = transform.Find("Camera/Panel/Anchor Bottom/tool/faceImages").gameObject;
        BagView.SetActive(false);
        faceview.SetActive(true);
    }

    void BagButton() {
        GameObject BagView = transform.Find("Camera/Panel/Anchor Bottom/tool/BagView").gameObject;
        GameObject faceview = transform.Find("Camera/Panel/Anchor Bottom/tool/faceImages").gameObject;
        BagView.SetActive(true);
        faceview.SetActive(false);
    }

    //前台开始录制
    void Record_OnPress() {
        mainChat_list.Record_OnPress();
    }

    //前台结束录制
    void Record_OnRelease() {
        mainChat_list.Record_OnRelease();
    }


    /// <summary>
    /// 添加表情打字内容
    /// </summary>
    /// <param name="face">表情名称.</param>
    public void AddOneFace(string face) {
        
        // Setting supportEncoding afterwards lets the label render the inserted face markup.
        input.text += face;        
        chat_label.supportEncoding = true;
    }

    public void AddMessage(Type_Object obj) {
        string name = string.Empty;
        name = obj.m_name;
        // The display text is the item name wrapped in two localized strings, and that whole
        // string is what later searches match against.
        string message_check = Localization.Localize("goodsBorder 0") + name + Localization.Localize("goodsBorder 1");
        // Offsets are taken before and after the append. Example: input "hi" and a ten-character
        // display text give star 2, end 12 and length 10.
        int begin = input.text.Length;
        input.text += message_check;
        int end = input.text.Length;
        GoodsDetail goodsDetail = new GoodsDetail();
        goodsDetail.star = begin;
        goodsDetail.end = end;
        goodsDetail.s_color = obj.s_color;
        goodsDetail.length = message_check.Length;
        goodsDetail.m_name = message_check;
        goodsDetail.typeId = obj.m_id;
        goodsDetail.GMId = obj.GMID;
        channelManage.sendGoods_list.Add(goodsDetail);
        chat_label.supportEncoding = true;
    }

    /// <summary>
    /// Drops every stored item link whose display text no longer appears in text, or whose recorded
    /// range has been cut short or changed.
    /// </summary>
    public void AddAndRemove(string text) {
        int count = channelManage.sendGoods_list.Count;
        if (count == 0) {
            return;
        }
        for (int i = 0; i < count; i++) {
            GoodsDetail goodsData = channelManage.sendGoods_list[i];
            int length = text.Length;
            //测试是否一样
            int find = text.IndexOf(goodsData.m_name);
            // Example: text of length 8 against a link with end 12 removes the link even if the
            // name appears earlier.
            if (find == -1 || length < goodsData.end) {
                channelManage.sendGoods_list.RemoveRange(i, 1);
                Helper.LogError("remove" + i);
                // Stepping i and count back keeps the next link, now at index i, from being
                // skipped.
                i--;
                count--;
                continue;
            }
            // The text must still hold the display string at its original offset, so a link
            // shifted by edits before it is dropped.
            string result = text.Substring(goodsData.star, goodsData.length);
            if (!result.Equals(goodsData.m_name)) {
                channelManage.sendGoods_list.RemoveRange(i, 1);
                Helper.LogError("remove" + i);
                i--;
                count--;
            }
        }
    }

    public void OpenPrivateChat() {
        ChannelManage.GetInterface().Id = ChannelType.Privates;
        mainChat_list.setBorderSize(true);
        GameObject name_obj = transform.Find("Camera/Panel/Anchor Bottom/tool/private_name").gameObject;
        name_obj.SetActive(true);
        UILabel name_label = transform.Find("Camera/Panel/Anchor Bottom/tool/private_name/Label").GetComponent<UILabel>();
        name_label.text = ChannelManage.GetInterface().private_name + ":";
        // The name label's width sets the input's size and position. Example: relativeSize.x of 3
        // gives x 60, lineWidth 350 and a local x of -50.
        int x = (int)(name_label.relativeSize.x * 20);
        UILabel input_label = transform.Find("Camera/Panel/Anchor Bottom/tool/chatInput/Label").GetComponent<UILabel>();
        input_label.pivot = UIWidget.Pivot.Left;
        input_label.lineWidth = 410 - x;
        input_label.transform.localPosition = new Vector3(-110 + x, -4, -2);
        // Id ends up as Comprehensive. SendChatMessage picks private sending from the private_chat
        // flag, not from Id.
        ChannelManage.GetInterface().Id = ChannelType.Comprehensive;
    }

    /// <summary>
    /// 用户删除了内容
    /// </summary>
    void RemoveInputContent() {
        string input_text = input.text;
        if (input_text.Length > 0) {
            // Deletes only the last character, then checks item links again against the shorter
            // text.
            input.text = input_text.Remove(input_text.Length - 1, 1);
            AddAndRemove(input.text);
        }
    }

    /// <summary>
    /// 给服务器发送聊天信息
    /// </summary>
    void SendChatMessage() {

        if (!is_send) {
            string d = Localization.Localize("chat send error 11");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, d);
            return;
        }
        //检查是否有私聊对象
        int max = (int)ChannelManage.GetInterface().Id;
        // A channel value of 4 shows a localized prompt and nothing is sent.
        if (max == 4) {
            string c = Localization.Localize("chat send error 7");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, c);
            return;
        }
        // The value 0 is mapped to 5 before the +1 below, so the server channel is 6. Other values
        // send as value+1, for example 2 sends as 3.
        if (max == 0) {
            max = 5;
        }
        chat_label = transform.Find("Camera/Panel/Anchor Bottom/tool/chatInput/Label").GetComponent<UILabel>();
        //检查输入内容是否为空
        if (chat_label == null || chat_label.text.Equals(string.Empty)) {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("chat send error 8"));
            return;
        }

        PBMessage.GM_GetChatInfo obj = new PBMessage.GM_GetChatInfo();
        obj.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        obj.receName = string.Empty;
        obj.channel = max + 1;
        obj.word = chat_label.text;
        if (ChannelManage.GetInterface().private_chat) {
            // Private chat overrides the channel with 3 and adds the receiver's name and id.
            obj.channel = 3;
            obj.receName = ChannelManage.GetInterface().private_name;
            obj.receroleid = ChannelManage.GetInterface().private_Id;
        }
        obj.word = FindEquip(obj.word);
        mainChat_list.SendOneChat(obj);
        // The callback is stored on the main list after the send call. The cooldown, clearing the
        // input and dropping links only happen when the list invokes it.
        mainChat_list.clearInput = clearInput;
    }
    void clearInput() {
        is_send = false;
        input.text = string.Empty;
        ChannelManage.GetInterface().sendGoods_list.Clear();
    }
    /// <summary>
    /// Swaps each linked item's display text in str for a "#equip&lt;typeId&gt;;&lt;GMId&gt;;"
    /// token, going through sendGoods_list in order. It stops at the first link whose text is not
    /// found.
    /// </summary>
    public string FindEquip(string str) {
        int i = 0;
        bool exist = true;
        int shift = 0;
        List<GoodsDetail> goodsList = ChannelManage.GetInterface().sendGoods_list;
        while (exist) {
            int find = -1;
            string findStr = string.Empty;

            if (goodsList.Count == i) {
                exist = false;
                return str;
            } else if (goodsList.Count > i) {
                findStr = goodsList[i].m_name;
                find = str.IndexOf(findStr);
            }

            if (find > -1) {
                GoodsDetail goodsDetail = goodsList[i];
                int start = goodsDetail.star + shift;
                int length = goodsDetail.length;
                uint typeId = goodsDetail.typeId;
                // Example: typeId 1001 and GMId 7 give "#equip1001;7;", which is 13 characters.
                string replaceStr = "#equip" + typeId.ToString() + ";" + goodsDetail.GMId.ToString()+";";
                str = str.Remove(start, length);
                str = str.Insert(start, replaceStr);
                // The replacement text differs in length from the display text, so later items'
                // starts are shifted by the accumulated difference. This holds when the items sit
                // in list order.
                shift += replaceStr.Length - length;
                i ++;
            } else {
                exist = false;
            }
        }
        return string.Empty;
    }

    void ClickCloseChat() {       

        // Runs every frame from Update. A left click that lands outside both downFrame and the
        // main chat list's colliders closes the window.
        if (Input.GetMouseButtonDown(0)) {
            GameObject downFrame = transform.Find("Camera/Panel/Anchor Bottom/tool/Body/downFrame").gameObject;
            Rect rect = GetRect(downFrame);
            Vector2 vector = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            if (!rect.Contains(vector) && !mainChat_list.GetCollision(vector)) {
                CloseWindow();
            }
        }
    }

    Rect GetRect(GameObject obj) {

        // Builds a screen rectangle centred horizontally on the object, with its bottom edge at
        // the object's screen y. Example: scale.x 400 and screenScale 1.5 give a width of 600
        // starting 300 pixels left of centre.
        Vector3 worldScreen = UICamera.currentCamera.WorldToScreenPoint(obj.transform.position);
        Vector3 scale = obj.transform.localScale;
        float width = scale.x * FTSceneManager.screenScale;
        float height = scale.y * FTSceneManager.screenScale;
        float x = worldScreen.x - width / 2;
        float y = worldScreen.y;
        Rect rect = new Rect(x, y, width, height);
        return rect;
    }
}
