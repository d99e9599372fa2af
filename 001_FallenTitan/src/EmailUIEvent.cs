/*
 * Runs the mail window: an inbox list with a reading pane and numbered attachment slots, and a
 * sent list with a compose panel. Start registers this object with the mail model under names that
 * are also method names in this class, such as UpdateReceiverBox and SendEmailReturn, and those
 * methods are how model results reach the view. Requests go out through model.notifyfunction with
 * a string name. List rows are cloned from a template named item, and each row's detail child is
 * renamed to its mail gmid so that a click can recover the mail. Shared fields tie the steps
 * together: selectReMailid picks the mail shown in the reading pane, and oneKeyReceive with
 * receiveIndex runs a chain of ReceiveAllItem requests, one mail per reply, while the other
 * receive and delete actions stay blocked.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;
using FallenTitan;

public class EmailUIEvent : MonoBehaviour
{
    /// <summary>
    /// The mail model, fetched in Start; every request in this class goes through its
    /// notifyfunction by name, and OnDestroy unregisters this object from it.
    /// </summary>
    private BaseModel model;
    /// <summary>
    /// Fetched and registered for ShowTypeObject only the first time an attachment type is found
    /// neither in the local table nor on the mail, so it stays null while every attachment type is
    /// known.
    /// </summary>
    private BaseModel dynamicModel;
    /// <summary>
    /// Gmid of the mail open in the reading pane; 0 means nothing is selected, which GetAllItem,
    /// DeleteReceiverEmail and ReplyEmail check and which UpdateReceiverBox uses to hide the
    /// highlight.
    /// </summary>
    private ulong selectReMailid;
    /// <summary>
    /// Gmid of the sent mail being viewed; ClickSendEmailOneItem sets it and SelectSendBoxEmail
    /// ignores 0.
    /// </summary>
    private ulong selectSeMailid;
    private string receiverName;
    /// <summary>
    /// Set by SetReceiverName and read only in Start, so it opens the compose panel only when the
    /// name arrives before Start runs.
    /// </summary>
    private bool showSendBox;
    /// <summary>
    /// Recipient field of the compose panel; ReplyEmail and ChooseOneReceiver write into it, while
    /// SendEmail finds the same field again by path.
    /// </summary>
    private UIInput receiverInput;
    //sendState g_mail_child
    private Transform sendStateWord;
    //当前点击的邮件附件
    //点击item的时候调用[SetClickEmailItem]
    private EmailItem curClickItem;
    /// <summary>
    /// Queue of 1-based attachment slot numbers waiting for a type lookup; InitAllItem appends and
    /// ShowTypeObject takes from the front, so replies fill slots in the order the requests were
    /// made.
    /// </summary>
    private List<int> showIndexList;
    /// <summary>
    /// Most inbox rows built and the cap shown in the count label, e.g. 120 mails display as 99/99.
    /// </summary>
    private static readonly int RECEIVER_EMAIL_NUM = 99;
    private static readonly int SENDER_EMAIL_NUM = 20;
    /// <summary>
    /// These byte-length caps and the recipient and content caps are checked in SendEmail through
    /// GetStringBtyeLength; each prompt shows half the cap, e.g. 20 gives 10 and 600 gives 300.
    /// </summary>
    private static readonly int EMAIL_TITLE_NUM = 20;
    private static readonly int RECEIVER_NAME_LEN = 14;
    private static readonly int EMAIL_CONTENT_NUM = 600; 
    /// <summary>
    /// Built once by InitProperyDialogBtn and then reused.
    /// </summary>
    private Dictionary<FunctionButton, EventHandler> funcbtnDic;
    /// <summary>
    /// True while a one-key receive chain runs; GetItem, GetAllItem, ClickGetAllItem and both
    /// delete actions return at once while it is set, and OneKeyReciveAppdixReturn uses it to pass
    /// replies into the chain.
    /// </summary>
    private bool oneKeyReceive;
    /// <summary>
    /// Inbox position of the mail last requested by the chain; -1 means before the first, because
    /// ReceiveNextEmail increments before it scans.
    /// </summary>
    private int receiveIndex = -1;
    /// <summary>
    /// Set true when a chain starts and cleared when any reply leaves its mail still holding
    /// attachments; it chooses the final prompt.
    /// </summary>
    private bool receiveAllItem;
    /// <summary>
    /// Stops a second SendEmail until SendEmailReturn arrives; switching between the two panels
    /// also sets it back to true.
    /// </summary>
    private bool canSend;

    /// <summary>
    /// Writes the localized remaining-time caption into the template row; Awake runs before Start
    /// builds any clones, so every clone made from the template carries the caption.
    /// </summary>
    void Awake()
    {
        Transform tf = transform.Find("Camera/Panel-Receive/Panel-L/all-email");
        if (tf != null)
        {
            FTFunctionClass.ChangeLabeText(tf, "UIGrid/item/detail/Label", Localization.Localize("remain time"));
        }
    }
    // Use this for initialization
    void Start ()
    {
        // Each registered name is the name of a method below; all registrations happen before the
        // first panel is built.
        canSend = true;
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Email);
        model.RegisterViewObject("UpdateReceiverBox", gameObject);
        model.RegisterViewObject("UpdateSendBox", gameObject);
        model.RegisterViewObject("SendEmailReturn", gameObject);
        model.RegisterViewObject("DelReceiveBoxEmailReturn", gameObject);
        model.RegisterViewObject("OneKeyReciveAppdixReturn", gameObject);
        model.RegisterViewObject("ReciveAppdixReturn", gameObject);
        Transform sendState = transform.Find("Camera/Panel-Send/Panel-R/sendState");
        sendStateWord = sendState.Find("word");
        // The field is cached here once; other code reaches the same input again by path.
        if (receiverInput == null)
        {
            receiverInput = sendStateWord.Find("receiverInput").GetComponent<UIInput>();
        }
        // ShowSendBox
        if (showSendBox)
        {
            // The name is written after the switch because SwitchSendEmailBox runs UpdateSendBox,
            // which ends by clearing every compose input.
            SwitchSendEmailBox();
            SetInputLabelText(receiverInput, receiverName);
        }
        else
        {
            SwitchReceiverEmailBox();
        }
        //收件人选择按钮特效暂时关闭
        GTUIImageButton img_tween = sendState.Find("Button (chooseReceiver)").GetComponent<GTUIImageButton>();
        if (img_tween != null)
        {
            img_tween.EnableAnim(false);
        }
    }
    
    /// <summary>
    /// Removes every view name registered in Start; the dynamic model registration from InitAllItem
    /// is separate.
    /// </summary>
    void OnDestroy()
    {
        if (model != null)
        {
            model.UngisterViewObject(gameObject);
        }
    }

    /// <summary>
    /// Whenever the window object is disabled, which Unity also does before destroying it, the
    /// camera is returned to smooth movement and state 1 and ClickNpcReturn is raised with no data.
    /// </summary>
    void OnDisable()
    {
        FTCameraControlManage.m_move_type = FTTRigger.Attribute.CameraMoveType.SmoothMove;
        FTCameraControlManage.GetInstance().gotoState(1);
        ClientEvent.singleton().sendEvent(EventId.ClickNpcReturn, null);
    }

    /// <summary>
    /// Has effect only when it runs before Start; a null or empty name leaves the inbox as the
    /// opening panel.
    /// </summary>
    void SetReceiverName(string name)
    {
        receiverName = name;
        if (!string.IsNullOrEmpty(receiverName))
            showSendBox = true;
    }

    /// <summary>
    /// Keeps the attachment slot last clicked, which GetItem needs to name the single item to
    /// receive.
    /// </summary>
    void SetClickEmailItem(EmailItem item)
    {
        curClickItem = item;
    }
    
    /// <summary>
    /// Refreshes the count label first, then rebuilds the inbox rows from the manager's list and
    /// restores the highlight on the selected mail.
    /// </summary>
    void UpdateReceiverBox()
    {
        UpdateReceiverEmailNum(GetReceiveBoxEmailNum());

        Transform focusPanel = transform.Find("Camera/Panel-Receive/Panel-L/all-email");
        Transform detail = focusPanel.Find("UIGrid/detail");
        Transform item = focusPanel.Find("UIGrid/item");
        // Called with the template and the same cap used for cloning, before any new row is made.
        ZalveFen.MathOperation.DestroyClone(item, RECEIVER_EMAIL_NUM);
        EmailManager eMgr = EmailManager.GetInstance();
        List<GM_Mail> mailList = eMgr.ReceiveList;
        // With no mail the highlight is hidden and parked at the origin; the count label has
        // already been set to 0 above.
        if (mailList == null || mailList.Count == 0)
        {
            detail.gameObject.SetActive(false);
            detail.localPosition = Vector3.zero;
            return;
        }
        // CompareDate orders oldest first and the loop walks from the end, so the newest mail
        // becomes the top row; when there are more than 99 mails the oldest ones get no row.
        mailList.Sort(CompareDate);
        int i = mailList.Count - 1;
        int j = 0;
        for (; i >= 0; i--)
        {
            GM_Mail mail = mailList[i];
            if (j >= RECEIVER_EMAIL_NUM)
            {
                break;
            }           
            // The clone is named after the template plus its 1-based row number, e.g. item1 and
            // item2, which ChangeEmailTypeIcon(GM_Mail) relies on when it looks a row up.
            Transform newItem = ZalveFen.MathOperation.Clone(item, string.Join(string.Empty, new string[] { item.name, (j + 1).ToString() })).transform;
            // Each row sits 60 units below the one before; the third row (j = 2) is moved 120
            // units down from the template.
            newItem.localPosition -= 60 * j * Vector3.up;
            Transform mailTrans = newItem.Find("detail");
            if (mailTrans != null)
            {
                // Renaming the clickable child to the mail gmid lets ClickOneEmailInReceiveBox
                // parse the id back from the clicked object's name.
                mailTrans.name = mail.gmid.ToString();
                ChangeEmailTypeIcon(mail, newItem);
            }
            UILabel label1 = newItem.Find("Label1").GetComponent<UILabel>();
            UILabel label2 = newItem.Find("Label2").GetComponent<UILabel>();
            UILabel label3 = newItem.Find("Label3").GetComponent<UILabel>();
            SetLabelText(label1, mail.name);
            SetLabelText(label2, mail.subject);
            SetLabelText(label3, GetReceiveMailLeftTime(mail.time, mail.leftTime));
            // Moves the highlight to the selected mail's new row, so a selection survives a
            // rebuild even when the mail's row changes.
            if (mail.gmid == selectReMailid)
            {
                detail.localPosition = newItem.localPosition;
                detail.gameObject.SetActive(true);
            }
            j++;
        }
        // The scroll position is reset after the rows are replaced.
        UIDraggablePanel panel = focusPanel.GetComponent<UIDraggablePanel>();
        if (panel != null)
        {
            panel.ResetPosition();
        }
        //如果没有选择邮件
        //将detail放在第一封邮件上(默认状态)
        if (selectReMailid == 0)
        {
            detail.gameObject.SetActive(false);
            detail.localPosition = Vector3.zero;
        }
    }

    /// <summary>
    /// Adds keepTime days to the parsed send time and shows the time left until then in whole days
    /// or hours, rounding any part up; an empty or unparseable time gives null.
    /// </summary>
    public string GetReceiveMailLeftTime(string time, int keepTime)
    {
        if (string.IsNullOrEmpty(time))
        {
            return null;
        }
        DateTime sendTime;
        if (DateTime.TryParse(time, out sendTime))
        {
            // The expiry is send time plus keepTime days, and MathOperation.TimeInterval measures
            // the span from now to it.
            sendTime = sendTime.AddDays(keepTime);
            TimeSpan span = MathOperation.TimeInterval(DateTime.Now, sendTime);
            string showText = string.Empty;
            // The day count is rounded up when any hours, minutes or seconds remain: 2 days 3
            // hours gives 3, exactly 2 days gives 2, and the number is inserted before the
            // localized day text.
            if (span.Days > 0)
            {
                showText = Localization.Localize("aday");
                if (span.Hours > 0 || span.Minutes > 0 || span.Seconds > 0)
                {
                    showText = showText.Insert(0, (span.Days + 1).ToString());
                }
                else
                {
                    showText = showText.Insert(0, span.Days.ToString());
                }
            }
            else
            {
                // Under a day the hours are rounded up the same way: 5 hours 10 minutes gives 6,
                // and 40 minutes gives 1.
                showText = Localization.Localize("anhour");
                if (span.Minutes > 0 || span.Seconds > 0)
                {
                    showText = showText.Insert(0, (span.Hours + 1).ToString());
                }
                else
                {
                    showText = showText.Insert(0, span.Hours.ToString());
                }
            }
            return showText;
        }
        return null;
    }

    /// <summary>
    /// Rebuilds the sent list the same way as the inbox, with a cap of 20 and the raw time string
    /// in the third label, then clears the compose inputs; so a successful send and each switch to
    /// this panel leave the fields empty.
    /// </summary>
    void UpdateSendBox()
    {
        Transform leftPanel = transform.Find("Camera/Panel-Send/Panel-L");
        //提示文本
        UILabel inform = leftPanel.Find("Label (noEmail)").GetComponent<UILabel>();
        int count = GetSendBoxEmailNum();
        // When there are mails the prompt text is emptied, but its object keeps whatever active
        // state it had.
        if (count == 0)
        {
            inform.text = Localization.Localize("email inform 2");
            inform.gameObject.SetActive(true);
        }
        else
        {
            inform.text = string.Empty;
        }
        //容量显示文本
        UILabel content = leftPanel.Find("bottom/Label").GetComponent<UILabel>();
        content.text = string.Join("/", new string[] { count.ToString(), SENDER_EMAIL_NUM.ToString() });
        //邮件信息显示
        Transform focusPanel = leftPanel.Find("send-email/UIGrid");
        if (focusPanel == null)
        {
            return;
        }
        Transform detail = focusPanel.Find("detail");
        detail.gameObject.SetActive(false);
        Transform item = focusPanel.Find("item");
        ZalveFen.MathOperation.DestroyClone(item, SENDER_EMAIL_NUM);
        //默认显示在第一封邮件
        detail.localPosition = item.localPosition;
        EmailManager eMgr = EmailManager.GetInstance();
        List<GM_Mail> mailList = eMgr.SendList;
        // A null list returns before ClearInputOnSendBox, so the compose fields keep their text,
        // while an empty list goes on and clears them.
        if (mailList == null)
        {
            return;
        }
        //按发送邮件先后排列邮件，并显示信息
        mailList.Sort(CompareDate);
        // As in the inbox, the list is sorted oldest first and walked from the end, so the newest
        // sent mail becomes the top row.
        int i = mailList.Count - 1;
        int j = 0;
        for (; i >= 0; i--)
        {
            GM_Mail mail = mailList[i];
            if (j >= SENDER_EMAIL_NUM)
            {
                break;
            }
            Transform newItem = ZalveFen.MathOperation.Clone(item, string.Join(string.Empty, new string[] { item.name, (j + 1).ToString() })).transform;
            newItem.localPosition -= 60 * j * Vector3.up;
            Transform mailTrans = newItem.Find("detail");
            if (mailTrans != null)
            {
                mailTrans.name = mail.gmid.ToString();
            }
            j++;
            UILabel label1 = newItem.Find("Label1").GetComponent<UILabel>();
            UILabel label2 = newItem.Find("Label2").GetComponent<UILabel>();
            UILabel label3 = newItem.Find("Label3").GetComponent<UILabel>();
            SetLabelText(label1, mail.name);
            SetLabelText(label2, mail.subject);
            SetLabelText(label3, mail.time);
        }
        // Here the draggable panel sits on the grid's parent, while in the inbox it is on the
        // focus panel itself.
        UIDraggablePanel panel = focusPanel.parent.GetComponent<UIDraggablePanel>();
        if (panel != null)
        {
            panel.ResetPosition();
        }
        ClearInputOnSendBox();
    }

    #region
    //邮件类型显示
    void ChangeEmailTypeIcon(GM_Mail mail, Transform mailTrans)
    {
        // Following the inline state notes (0 read, 2 replied), any state other than 2 switches
        // between the read and unread icons and shows the attachment mark when the manager lists
        // items for the mail; the wan marker shows for every nonzero state.
        if (mail == null || mailTrans == null)
        {
            return;
        }
        //NORMAL OR DALIY
        if (mail.state != 2 /*REPLIED*/)
        {
            Transform read_tmp = mailTrans.Find("read");
            Transform unread_tmp = mailTrans.Find("unread");
            if (mail.state == 0 /*READ*/)
            {
                unread_tmp.gameObject.SetActive(false);
                read_tmp.gameObject.SetActive(true);
            }
            else
            {
                read_tmp.gameObject.SetActive(false);
                unread_tmp.gameObject.SetActive(true);
            }
            //如果有附件标记附件
            Transform mark = mailTrans.Find("mark");
            List<EmailItemProp> items = EmailManager.GetInstance().FindItemInReceiveBox(mail.gmid);
            if (items == null || items.Count == 0)
            {
                mark.gameObject.SetActive(false);
            }
            else
            {
                mark.gameObject.SetActive(true);
            }
        }
        Transform wanTrans = mailTrans.Find("wan");
        //是否显示已返回邮件
        if (mail.state != 0)
        {
            wanTrans.gameObject.SetActive(true);
        }
        else
        {
            wanTrans.gameObject.SetActive(false);
        }
    }

    //邮件序号是从小到大的
    void ChangeEmailTypeIcon(GM_Mail mail)
    {
        // Turns the manager's index into a row name by subtracting it from the inbox count,
        // matching the newest-first numbering: with 5 mails an index of 2 looks up item3, and a
        // negative result means there is no row.
        int index = EmailManager.GetInstance().GetEmailIndex(mail);
        index = GetReceiveBoxEmailNum() - index;
        if (index < 0)
        {
            return;
        }
        Transform root = transform.Find("Camera/Panel-Receive/Panel-L/all-email/UIGrid");
        if (root != null)
        {
            string node = index.ToString().Insert(0, "item");
            ChangeEmailTypeIcon(mail, root.Find(node));
        }
    }
    #endregion

    /// <summary>
    /// Fills the reading pane; mail types 0 and 2 go through FilterEmail first, and all slots are
    /// cleared before this mail's attachments are loaded, so nothing is left over from the previous
    /// mail.
    /// </summary>
    void SelectOneReceiverBoxEmail(GM_Mail mail)
    {
        if (mail == null)
        {
            Helper.Log("email not exist !");
            return;
        }
        Transform right = transform.Find("Camera/Panel-Receive/Panel-R/word");
        UILabel sender = right.Find("sender/Label").GetComponent<UILabel>();
        UILabel topic = right.Find("topic/Label").GetComponent<UILabel>();
        UILabel content = right.Find("content/offset/Label").GetComponent<UILabel>();
        SetLabelText(sender, mail.name);
        SetLabelText(topic, mail.subject);
        if (mail.type == 0 || mail.type == 2)
        {
            SetLabelText(content, FilterEmail(mail.word));
        }
        else
        {
            SetLabelText(content, mail.word);
        }
        DeleteAllItem();
        InitAllItem(mail.gmid);
    }

    /// <summary>
    /// Replaces each [id:amount] tag in the text with a colored item name and amount, keeps other
    /// bracketed text as it is, and recurses on whatever follows each bracket; null or empty input
    /// gives null.
    /// </summary>
    string FilterEmail(string content)
    {
        if (string.IsNullOrEmpty(content))
        {
            return null;
        }
        int startIndex = content.IndexOf("[");
        if (startIndex < 0)
        {
            return content;
        }
        int endIndex = content.IndexOf("]");
        // The closing bracket is searched from the start of the string; when it is missing, comes
        // before the opening one or directly after it, the text is returned unchanged, later tags
        // included.
        if (endIndex < 0 || endIndex <= (startIndex + 1))
        {
            return content;
        }
        string inContent = content.Substring(startIndex + 1, endIndex - startIndex - 1);
        int colonPos = inContent.IndexOf(":");
        // A bracket with no colon, or with the colon first, is kept as it is, e.g. an NGUI color
        // tag like [FFFFFF], and only the text after it is filtered further.
        if (colonPos <= 0)
        {
            return string.Join(string.Empty, new string[] { content.Substring(0, endIndex + 1), FilterEmail(content.Substring(endIndex + 1)) });
        }
        // White is the default NGUI color; an id that does not parse or is not in the local table
        // keeps white and an empty name.
        string color = "[FFFFFF]";
        string name = string.Empty;
        int id;
        if (int.TryParse(inContent.Substring(0, colonPos), out id))
        {
            Type_Object obj = Local_Type_Object.getInstance().GetObj((uint)id);
            if (obj != null)
            {
                name = obj.m_name;
                color = Localization.Localize(obj.m_color.ToString().Insert(0, "color "));
            }
        }
        string str = Localization.Localize("special symbol");
        // The tag becomes the color code, the special-symbol text with the item name inserted
        // after its first character, "x ", the amount after the colon, and NGUI's [-] that ends
        // the color; for [101:3] with a known object the amount is 3.
        inContent = string.Join(string.Empty, new string[] { color, str.Insert(1, name), "x ", inContent.Substring(colonPos + 1), "[-]" });
        string surplus = content.Substring(0, startIndex);
        string after = content.Substring(endIndex + 1);
        // Text before the bracket is kept and the recursive call handles any later brackets, so
        // tags are replaced left to right.
        return string.Join(string.Empty, new string[] { surplus, inContent, FilterEmail(after) });
    }

    //领取一个物品时[ptf:GetItem]
    void GetItem(GameObject go)
    {
        // Sends ReceiveOneItem with a two-entry list: the selected mail's gmid, then the clicked
        // attachment's gmid; InitProperyDialogBtn maps the receive button here.
        if (oneKeyReceive)
        {
            return;
        }
        if (curClickItem == null)
        {
            return;
        }
        List<long> data = new List<long>();
        data.Add((long)selectReMailid);
        data.Add(curClickItem.Gmid);
        model.notifyfunction("ReceiveOneItem", data);
    }

    //领取邮件所有物品时[ptf:GetAllItem]
    void GetAllItem(GameObject go)
    {
        // With no selection or no attachments the -1 prompt is shown and nothing is requested.
        if (oneKeyReceive)
        {
            return;
        }
        if (selectReMailid == 0)
        {
            ReciveAppdixReturnPromotion(-1);
            return;
        }
        List<EmailItemProp> items = EmailManager.GetInstance().FindItemInReceiveBox(selectReMailid);
        if (items == null || items.Count == 0)
        {
            ReciveAppdixReturnPromotion(-1);
            return;
        }
        if (model != null)
        {
            model.notifyfunction("ReceiveAllItem", (long)selectReMailid);
        }
    }

    //一键领取全部附件时
    void ClickGetAllItem(GameObject go)
    {
        // Both flags are set before the first request; when nothing can be received,
        // ReceiveNextEmail has already cleared the chain state, and otherwise the send loading
        // indicator stays up until the chain ends or CloseWindow stops it.
        if (oneKeyReceive)
        {
            return;
        }
        oneKeyReceive = true;
        receiveAllItem = true;
        if (!ReceiveNextEmail())
        {
            //提示已经没有邮件
            ReciveAppdixReturnPromotion(-1);
        }
        else
        {
            Wait.showLoad("send");
        }
    }

    /// <summary>
    /// Scans forward from the mail after the last one requested, skips mails without attachments
    /// and sends ReceiveAllItem for the first mail found; e.g. with four mails where only positions
    /// 1 and 3 hold attachments, calls request 1, then 3, then return false.
    /// </summary>
    bool ReceiveNextEmail()
    {
        List<GM_Mail> mailList = EmailManager.GetInstance().ReceiveList;
        if (mailList == null || mailList.Count == 0)
        {
            oneKeyReceive = false;
            receiveIndex = -1;
            Wait.stopWait("send");
            return false;
        }
        GM_Mail mail = null;
        receiveIndex++;
        for (; receiveIndex < mailList.Count; receiveIndex++)
        {
            mail = mailList[receiveIndex];
            List<EmailItemProp> items = EmailManager.GetInstance().FindItemInReceiveBox(mail.gmid);
            if (items == null || items.Count == 0)
            {
                continue;
            }
            else
            {
                break;
            }
        }
        // The index equals the count when the scan found no mail with attachments, so the chain
        // state is reset and the indicator stopped.
        if (mailList.Count <= receiveIndex)
        {
            oneKeyReceive = false;
            receiveIndex = -1;
            Wait.stopWait("send");
            return false;
        }
        if (model != null)
        {
            model.notifyfunction("ReceiveAllItem", (long)mail.gmid);
        }
        return true;
    }

    /// <summary>
    /// Loads slot i + 1 for each attachment, in the order the manager lists them, and resolves each
    /// item's type object.
    /// </summary>
    void InitAllItem(ulong emailGmid)
    {
        List<EmailItemProp> itemProps = EmailManager.GetInstance().FindItemInReceiveBox(emailGmid);
        if (itemProps == null || itemProps.Count == 0)
        {
            return;
        }
        Transform root = transform.Find("Camera/Panel-Receive/Panel-R/appdix");
        for (int i = 0; i < itemProps.Count; i++)
        {
            Transform itemTran = root.Find((i + 1).ToString());
            EmailItemProp emailItem = itemProps[i];
            EmailItem item = itemTran.GetComponent<EmailItem>();
            if (item == null)
            {
                item = itemTran.gameObject.AddComponent<EmailItem>();
            }
            else
            {
                // A slot that already has an EmailItem is re-enabled rather than given a second
                // component.
                item.enabled = true;
            }
            item.Gmid = emailItem.Gmid;
            item.Num = emailItem.Num;
            item.Indate = emailItem.Indate;
            item.seal = emailItem.Seal;
            // Type lookup order: the local object table, then the item stored on the mail at the
            // same index, then an asynchronous request; IsDynamicGift is true whenever the local
            // table lacks the type.
            Type_Object to = Local_Type_Object.getInstance().GetObj((uint)emailItem.TypeId);
            if (to == null)
            {
                //先从邮件中获取
                to = EmailManager.GetInstance().GetItemByIndex(emailGmid, i);
                if (to == null)
                {
                    if (dynamicModel == null)
                    {
                        dynamicModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_DynamicObject);
                        dynamicModel.RegisterViewObject("ShowTypeObject", gameObject);
                    }
                    if (showIndexList == null)
                    {
                        showIndexList = new List<int>();
                    }
                    // The slot number is queued before the request so that ShowTypeObject knows
                    // which slot the reply fills.
                    showIndexList.Add(i + 1);
                    dynamicModel.notifyfunction("RequestObjectInfo", emailItem.TypeId);
                }
                else
                {
                    item.SetObj(to);
                }
                item.IsDynamicGift = true;
            }
            else
            {
                item.SetObj(to);
                item.IsDynamicGift = false;
            }
        }
    }

    //删除所有附件时[ptf:EmailUIEvent]
    void DeleteAllItem()
    {
        Transform root = transform.Find("Camera/Panel-Receive/Panel-R/appdix");
        // The message goes to the appdix node and all its children; DontRequireReceiver keeps
        // Unity from reporting an error for nodes without a DeleteTextureAndHide method.
        root.gameObject.BroadcastMessage("DeleteTextureAndHide", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// The id at position i is looked for only in slots i + 1 through 4 and the first match is
    /// hidden; e.g. the second id checks slots 2, 3 and 4.
    /// </summary>
    void DeletePartItem(ulong emailId, string[] deleteItemArray)
    {
        Transform root = transform.Find("Camera/Panel-Receive/Panel-R/appdix");
        for (int i = 0; i < deleteItemArray.Length; i++)
        {
            //用邮件中的物品数量减
            for (int j = i + 1; j <= 4; j++)
            {
                EmailItem item = root.Find(j.ToString()).GetComponent<EmailItem>();
                if (item == null)
                {
                    continue;
                }
                if (deleteItemArray[i] == item.Gmid.ToString())
                {
                    item.DeleteTextureAndHide();
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Shows the read-only state of the right panel and fills its receiver, topic and content
    /// labels from the sent mail; a missing mail leaves the panel unchanged.
    /// </summary>
    void SelectSendBoxEmail()
    {
        if (selectSeMailid == 0)
        {
            return;
        }
        EmailManager eMgr = EmailManager.GetInstance();
        GM_Mail mail = eMgr.FindEmailInSendBox(selectSeMailid);
        if (mail == null)
        {
            return;
        }
        Transform basePath = SwitchSendBoxState(false);
        Transform subPath = basePath.Find("word");
        UILabel receiver = subPath.Find("receiver/Label").GetComponent<UILabel>();
        UILabel topic = subPath.Find("topic/Label").GetComponent<UILabel>();
        UILabel content = subPath.Find("content Panel/offset/Label").GetComponent<UILabel>();
        SetLabelText(receiver, mail.name);
        SetLabelText(topic, mail.subject);
        SetLabelText(content, mail.word);
    }

    //设置收件箱的邮件总数
    void UpdateReceiverEmailNum(int num)
    {
        // Negative counts are ignored; the displayed count is capped at 99, and the empty-inbox
        // prompt is shown only for 0.
        if (num < 0)
        {
            return;
        }
        Transform receivePanel = transform.Find("Camera/Panel-Receive/Panel-L");
        UILabel mailNum = receivePanel.Find("bottom/Label").GetComponent<UILabel>();

        if (num > RECEIVER_EMAIL_NUM)
        {
            num = RECEIVER_EMAIL_NUM;
        }
        mailNum.text = string.Join("/", new string[] { num.ToString(), RECEIVER_EMAIL_NUM.ToString() });
        //提示文本
        UILabel label = receivePanel.Find("Label (noEmail)").GetComponent<UILabel>();
        if (num == 0)
        {
            label.text = Localization.Localize("email inform 1");
            label.gameObject.SetActive(true);
        }
        else
        {
            label.text = string.Empty;
        }
    }

    /// <summary>
    /// Every result from -11 to 0 shows a prompt, including 0; only 0 rebuilds the sent list, which
    /// also empties the compose fields.
    /// </summary>
    void SendEmailReturn(GM_Result result)
    {
        if (result == null)
        {
            return;
        }
        SendEmailReturnPromotion(result.m_Result);
        if (result.m_Result == 0)
        {
            UpdateSendBox();
        }
        canSend = true;
    }
    //一键领取=>OneKeyGetAllEmail
    void OneKeyReciveAppdixReturn(GM_Result pdata)
    {
        // Closes any open dialog first; while a chain runs the whole reply is handled by
        // OneKeyReciveAllAppdixReturn, and otherwise it is the result of a single mail's
        // receive-all.
        UtilityDialogFactory.CloseOpenDialog();
        //写成这样是为了使用代码
        if (oneKeyReceive)
        {
            OneKeyReciveAllAppdixReturn(pdata);
            return;
        }
        if (pdata == null)
        {
            return;
        }
        bool receiveAll = false;
        if (pdata.m_Result == 0)
        {
            string[] deleteItemArray = null;
            // userData holds the mail id and the received item ids separated by semicolons, as
            // GetDeleteItemArray parses it.
            ulong mailId = GetDeleteItemArray(pdata.userData, ref deleteItemArray);
            if (deleteItemArray != null)
            {
                bool hide = selectReMailid == mailId;
                // Four or more ids run the all-item animation over every attachment of the mail,
                // and fewer animate only the matching slots; slots are hidden only when this mail
                // is the one on display.
                if (deleteItemArray.Length >= 4)
                {                  
                    OneEmailAllItemFly(mailId, hide);
                }
                else if (deleteItemArray.Length > 0)
                {
                    OneEmailPartItemFly(mailId, deleteItemArray, hide);
                }
            }
            // The full-success prompt is used only when the manager no longer lists attachments
            // for the mail; otherwise the -2 prompt shows.
            List<EmailItemProp> items = EmailManager.GetInstance().FindItemInReceiveBox(mailId);
            if (items == null || items.Count == 0)
            {
                receiveAll = true;
            }
        }
        OneKeyReceiveInform(receiveAll, pdata.m_Result);
    }
    
    //领取全部附件=>ReciveAllAppdix
    void OneKeyReciveAllAppdixReturn(GM_Result pdata)
    {
        // Handles one step of the chain: animates the received items, marks the mail read if it is
        // now empty, then asks ReceiveNextEmail for the next mail, and shows the final prompt when
        // there is none.
        if (pdata == null)
        {
            return;
        }
        if (pdata.m_Result == 0)
        {
            string[] deleteItemArray = null;
            ulong mailId = GetDeleteItemArray(pdata.userData, ref deleteItemArray);
            if (deleteItemArray != null)
            {
                bool hide = selectReMailid == mailId;
                if (deleteItemArray.Length >= 4)
                {
                    OneEmailAllItemFly(mailId, hide);
                }
                else if (deleteItemArray.Length > 0)
                {
                    OneEmailPartItemFly(mailId, deleteItemArray, hide);
                }
            }
            List<EmailItemProp> items = EmailManager.GetInstance().FindItemInReceiveBox(mailId);
            if (items == null || items.Count == 0)
            {
                // An emptied mail is marked read both through a request and locally, and then its
                // row icons are refreshed.
                GM_Mail mail = EmailManager.GetInstance().FindEmailInReceiveBox(mailId);
                if (mail != null && mail.state != 0 /*READ*/)
                {
                    model.notifyfunction("RequestReadEmail", (long)mail.gmid);
                    mail.state = 0 /*READ*/;
                }
                ChangeEmailTypeIcon(mail);
            }
            else
            {
                // Any mail that still holds attachments after its reply turns the final prompt
                // into -2.
                receiveAllItem = false;
            }
        }
        // The next mail is requested only when a reply arrives, so the chain has at most one
        // request outstanding.
        if (!ReceiveNextEmail())
        {
            OneKeyReceiveInform(receiveAllItem, pdata.m_Result);
        }
    }

    /// <summary>
    /// On success the prompt uses the server result code; otherwise it uses -2 and clears the chain
    /// flags.
    /// </summary>
    void OneKeyReceiveInform(bool receiveAll, int result)
    {
        if (receiveAll)
        {
            ReciveAppdixReturnPromotion(result);
        }
        else
        {
            ReciveAppdixReturnPromotion(-2);
            oneKeyReceive = false;
            receiveIndex = -1;
        }
    }

    /// <summary>
    /// Splits userData at the first semicolon: "12;34;56;" returns 12 and sets the array to {"34",
    /// "56"}, since the last character is dropped before splitting; "12;" returns 12 and leaves the
    /// array null; null or empty input returns 0.
    /// </summary>
    private ulong GetDeleteItemArray(string temp, ref string[] deleteArray)
    {
        if (!string.IsNullOrEmpty(temp))
        {
            int position = temp.IndexOf(';');
            string t1 = temp.Substring(0, position);
            ulong mailId = ulong.Parse(t1);
            t1 = temp.Substring(position + 1);
            if (!string.IsNullOrEmpty(t1) && temp.Length - position - 2 > 0)
            {
                temp = temp.Substring(position + 1, temp.Length - position - 2);
                deleteArray = temp.Split(new char[] { ';' });
            }
            return mailId;
        }
        return 0;
    }
    //领取单个附件=>ReciveAppdix
    void ReciveAppdixReturn(GM_Result pdata)
    {
        // Closes any open dialog; a successful single-item receive animates the matching slots and
        // prompts with result 0, while a failure shows the -2 prompt rather than the server code.
        UtilityDialogFactory.CloseOpenDialog();
        if (pdata == null)
        {
            return;
        }
        //领取所有邮件是否回结束[IN EmailMgr]
        bool receiveAll = false;
        if (pdata.m_Result == 0)
        {
            //userData  archor : data
            string[] deleteItemArray = null;
            ulong mailId = GetDeleteItemArray(pdata.userData, ref deleteItemArray);
            if (deleteItemArray != null)
            {
                bool hide = selectReMailid == mailId;
                if (deleteItemArray.Length > 0)
                {
                    OneEmailPartItemFly(mailId, deleteItemArray, hide);
                }
            }
            receiveAll = true;
        }
        OneKeyReceiveInform(receiveAll, pdata.m_Result);
    }

    //邮件发送失败信息
    void SendEmailReturnPromotion(int result)
    {
        // Codes -11 to 0 use the send-error keys and -28 to -21 the item-error keys, e.g. "email
        // send error -9"; any other code shows nothing.
        if (result >= -11 && result <= 0)
        {
            //email send error -11
            //email send error 0
            string prompt = Localization.Localize(string.Join(" ", new string[] { "email send error", result.ToString() }));
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, prompt);
        }
        else if (result >= -28 && result <= -21)
        {
            //email item error -28
            //email item error -21
            string prompt = Localization.Localize(string.Join(" ", new string[] { "email item error", result.ToString() }));
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, prompt);
        }
    }

    //删除一封邮件
    void DelReceiveBoxEmailReturn(int result)
    {
        // After a successful delete the selection and the reading pane are cleared before the
        // inbox is rebuilt, so UpdateReceiverBox finds no selected mail and hides the highlight.
        if (result == 0)
        {
            // The sound coroutine runs on the scene manager's object, so it is not tied to this
            // window's lifetime.
            FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff("uieffect/10017.mp3", 1f));
            string prompt = Localization.Localize("email delete success");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, prompt);
            selectReMailid = 0;
            Transform right = transform.Find("Camera/Panel-Receive/Panel-R/word");
            UILabel sender = right.Find("sender/Label").GetComponent<UILabel>();
            UILabel topic = right.Find("topic/Label").GetComponent<UILabel>();
            UILabel content = right.Find("content/offset/Label").GetComponent<UILabel>();
            SetLabelText(sender, string.Empty);
            SetLabelText(topic, string.Empty);
            SetLabelText(content, string.Empty);
            DeleteAllItem();
            UpdateReceiverBox();
        }
        else
        {
            string prompt = Localization.Localize(string.Join(" ", new string[] { "mailDeleteResult", result.ToString() }));
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, prompt);
        }
    }

    //领取附件的信息反馈
    void ReciveAppdixReturnPromotion(int result)
    {
        //email item error -1
        string str = Localization.Localize(string.Join(" ", new string[] { "email item error", result.ToString() }));
        // Callers pass -1 when there was nothing to request and -2 when attachments remain or the
        // request failed.
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, str);
    }

    //按剩余时间比较排序
    int CompareLeftDate(GM_Mail mail1, GM_Mail mail2)
    {
        // Orders by leftTime ascending, equal values comparing as 0.
        if (mail1.leftTime > mail2.leftTime)
        {
            return 1;
        }
        else if (mail1.leftTime < mail2.leftTime)
        {
            return -1;
        }
        return 0;
    }

    /// <summary>
    /// Orders by parsed send time ascending; Convert.ToDateTime turns a null string into
    /// DateTime.MinValue, so such mails sort as oldest, while an unparseable string throws.
    /// </summary>
    int CompareDate(GM_Mail mail1, GM_Mail mail2)
    {
        DateTime date1 = Convert.ToDateTime(mail1.time);
        DateTime date2 = Convert.ToDateTime(mail2.time);
        return date1.CompareTo(date2);
    }

    //接收邮件点击
    void ClickOneEmailInReceiveBox(GameObject obj)
    {
        // obj is a row's child named with the mail gmid, its parent is the row, and the row's
        // parent holds the highlight, which is sprung to the row; the highlight moves even when
        // the name does not parse.
        Transform newParent = obj.transform.parent;
        Transform detail = newParent.parent.Find("detail");
        detail.gameObject.SetActive(true);
        if (detail.localPosition != newParent.localPosition)
        {
            SpringPosition sp = detail.GetComponent<SpringPosition>();
            sp.target = newParent.localPosition;
            sp.enabled = true;
        }
        long gmid;
        if (!long.TryParse(obj.name, out gmid))
        {
            return;
        }
        selectReMailid = (ulong)gmid;
        EmailManager eMgr = EmailManager.GetInstance();
        GM_Mail mail = eMgr.FindEmailInReceiveBox(selectReMailid);
        // The mail is marked read locally right after the request, so the icons are updated at
        // once.
        if (mail != null && mail.state != 0 /*READ*/)
        {
            model.notifyfunction("RequestReadEmail", gmid);
            //因为在处理已读邮件的函数中有更改该值的操作因此不需要更改
            mail.state = 0 /*READ*/;
        }
        ChangeEmailTypeIcon(mail, obj.transform.parent);
        SelectOneReceiverBoxEmail(mail);
    }

    //已发送邮件点击
    void ClickSendEmailOneItem(GameObject obj)
    {
        // Moves the sent-list highlight the same way as the inbox and then shows the clicked sent
        // mail in read-only form.
        Transform newParent = obj.transform.parent;
        Transform detail = newParent.parent.Find("detail");
        detail.gameObject.SetActive(true);
        if (detail.localPosition != newParent.localPosition)
        {
            SpringPosition sp = detail.GetComponent<SpringPosition>();
            sp.target = newParent.localPosition;
            sp.enabled = true;
        }
        ulong mailId;
        if (!ulong.TryParse(obj.name, out mailId))
        {
            return;
        }
        selectSeMailid = mailId;
        SelectSendBoxEmail();
    }

    /// <summary>
    /// Hides the send panel and sets its alpha to 0, ticks the receive tab, rebuilds the inbox and
    /// fades the receive panel and its list in.
    /// </summary>
    void SwitchReceiverEmailBox()
    {
        canSend = true;
        //设置邮件发送面板消失
        UIPanel panel_1 = transform.Find("Camera/Panel-Send").GetComponent<UIPanel>();
        // Alpha 0 together with the deactivation means the panel starts transparent when
        // SwitchSendEmailBox fades it in again.
        panel_1.alpha = 0f;
        panel_1.gameObject.SetActive(false);
       
        Transform panel = transform.Find("Camera/Panel-Receive");
        panel.gameObject.SetActive(true);
        UICheckbox uiCheck = transform.Find("Camera/top/btnReceive").GetComponent<UICheckbox>();
        if (uiCheck != null || !uiCheck.isChecked)
        {
            uiCheck.isChecked = true;
        }
        
        UpdateReceiverBox();
        TweenAlpha tAlpha = panel.GetComponent<TweenAlpha>();
        TweenAlpha tAlphaR = panel.Find("Panel-L/all-email").GetComponent<TweenAlpha>();
        FadeIn(tAlpha);
        FadeIn(tAlphaR);
    }

    /// <summary>
    /// Mirror of SwitchReceiverEmailBox for the send side; it also selects the compose state, and
    /// UpdateSendBox clears the compose fields.
    /// </summary>
    void SwitchSendEmailBox()
    {
        canSend = true;
        //设置邮件接收面板消失
        UIPanel panel_1 = transform.Find("Camera/Panel-Receive").GetComponent<UIPanel>();
        panel_1.alpha = 0f;
        panel_1.gameObject.SetActive(false);
        
        Transform panel = transform.Find("Camera/Panel-Send");
        panel.gameObject.SetActive(true);
        UICheckbox uiCheck = transform.Find("Camera/top/btnSend").GetComponent<UICheckbox>();
        if (uiCheck != null || !uiCheck.isChecked)
        {
            uiCheck.isChecked = true;
        }

        SwitchSendBoxState(true);
        UpdateSendBox();
        TweenAlpha tAlpha = panel.GetComponent<TweenAlpha>();
        TweenAlpha tAlphaL = panel.Find("Panel-L/send-email").GetComponent<TweenAlpha>();
        FadeIn(tAlpha);
        FadeIn(tAlphaL);
    }

    /// <summary>
    /// Only OK sends DeleteEmail, using whatever mail is selected when the dialog answers.
    /// </summary>
    void CallbackDeleteOneEmail(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            if (model != null)
            {
                model.notifyfunction("DeleteEmail", (long)selectReMailid);
            }
        }
    }

    /// <summary>
    /// Sends -1 where the single delete sends the selected gmid.
    /// </summary>
    void CallbackDeleteAllEmail(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            if (model != null)
            {
                model.notifyfunction("DeleteEmail", -1);
            }
        }
    }

    //删除收件箱里所有的邮件
    void ClearAllReceiverEmail()
    {
        // Refuses during a chain, on an empty inbox and when every mail still holds attachments;
        // otherwise asks for confirmation before deleting.
        if (oneKeyReceive)
        {
            return;
        }
        string str = null;
        int count = GetReceiveBoxEmailNum();
        if (count == 0)
        {
            str = Localization.Localize("email delete error 5");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, str);
        }
        else
        {
            // When the number of mails with attachments equals the total, no mail could be
            // deleted.
            int withItemCount = EmailManager.GetInstance().GetEmailNumHasItem();
            if (withItemCount == count)
            {
                str = Localization.Localize("has item delete email error");
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, str);
                return;
            }
            str = Localization.Localize("emial delete all promotion");
            GTScene currScene = GTSceneManager.GetManager().GetCurrentScene();
            GTWindowManager.DialogBox(currScene, str, GTDialog.DialogStyle.OKCancel, CallbackDeleteAllEmail);
        }
    }

    //删除当前选择的邮箱箱子里的邮件
    void DeleteReceiverEmail()
    {
        // The checks run in this order: empty inbox, then no selection, then attachments still
        // present, and only then the confirmation dialog.
        if (oneKeyReceive)
        {
            return;
        }
        string str = null;
        if (GetReceiveBoxEmailNum() <= 0)
        {
            //邮箱中无邮件
            str = Localization.Localize("email delete error 5");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, str);
            return;
        }
        if (selectReMailid == 0)
        {
            //没有选择邮件
            str = Localization.Localize("no choose email");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, str);
            return;
        }
        //如果有附件则不能删除
        List<EmailItemProp> items = EmailManager.GetInstance().FindItemInReceiveBox(selectReMailid);
        if (items != null && items.Count > 0)
        {
            str = Localization.Localize("has item delete email error");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, str);
            return;
        }
        str = Localization.Localize("emial delete promotion");
        GTScene currScene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.DialogBox(currScene, str, GTDialog.DialogStyle.OKCancel, CallbackDeleteOneEmail);
    }

    //回复邮件
    void ReplyEmail()
    {
        // Mail types 0 and 2 cannot be replied to; any other type opens the compose panel with the
        // sender's name as recipient.
        if (selectReMailid == 0)
        {
            //未选择回复邮件
            string str = Localization.Localize("email reply inform 1");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, str);
            return;
        }
        GM_Mail mail = EmailManager.GetInstance().FindEmailInReceiveBox(selectReMailid);
        //如果邮件不存在则不能回复也不能删除
        if (mail == null)
        {
            //未选择回复邮件
            string str = Localization.Localize("email reply inform 1");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, str);
            return;
        }
        if (mail.type == 0 || mail.type == 2)
        {
            //客服邮件不能回复
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("email reply inform 2"));
        }
        else
        {
            // The switch comes first because UpdateSendBox clears the inputs; only the label is
            // written, and it is what GetInputLabelText reads when sending.
            SwitchSendEmailBox();
            receiverName = mail.name;
            receiverInput.useLabelTextAtStart = true;
            receiverInput.label.text = receiverName; 
        }
    }

    //发送邮件
    void SendEmail()
    {
        // Checks recipient, topic and content in that order and stops at the first problem, using
        // the local codes -9, -8, -10 and -11 or a length prompt.
        UIInput targetInput = sendStateWord.Find("receiverInput").GetComponent<UIInput>();
        string target = GetInputLabelText(targetInput);
        if (string.IsNullOrEmpty(target))
        {
            SendEmailReturnPromotion(-9);
            return;
        }
        // Sending to oneself is caught by an exact match against the local player's name.
        if (target == FTPlayerLocal.roleInfo.m_Name)
        {
            SendEmailReturnPromotion(-8);
            return;
        }
        // The lengths are measured in bytes by GetStringBtyeLength, while the prompt shows half
        // the cap, e.g. 7 for a recipient cap of 14.
        if (ZalveFen.MathOperation.GetStringBtyeLength(target) > RECEIVER_NAME_LEN)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, string.Format(Localization.Localize("receiver name length limit"), RECEIVER_NAME_LEN / 2));
            return;
        }
        UIInput topicInput = sendStateWord.Find("topicInput").GetComponent<UIInput>();
        string topic = GetInputLabelText(topicInput);
        if (string.IsNullOrEmpty(topic))
        {
            SendEmailReturnPromotion(-10);
            return;
        }
        if (ZalveFen.MathOperation.GetStringBtyeLength(topic) > EMAIL_TITLE_NUM)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, string.Format(Localization.Localize("email title length limit"), EMAIL_TITLE_NUM / 2));
            return;
        }
        UIInput contentInput = sendStateWord.Find("content Panel/contentInput").GetComponent<UIInput>();
        string content = GetInputLabelText(contentInput);
        if (string.IsNullOrEmpty(content))
        {
            SendEmailReturnPromotion(-11);
            return;
        }
        //content length
        if (ZalveFen.MathOperation.GetStringBtyeLength(content) > EMAIL_CONTENT_NUM)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, string.Format(Localization.Localize("email content length limit"), EMAIL_CONTENT_NUM / 2));
            return;
        }
        // canSend is checked only after validation, so invalid input still gets its prompt while a
        // send is pending.
        if (!canSend)
        {
            return;
        }
        if (model != null)
        {
            // The pack holds one mail whose roleId is the sender's; here name holds the recipient,
            // whereas a received mail's name is shown as its sender.
            GM_PlayerMailPack pack = new GM_PlayerMailPack();
            pack.roleId = FTPlayerLocal.roleInfo.m_RoleID;
            GM_Mail mail = new GM_Mail();
            mail.roleId = FTPlayerLocal.roleInfo.m_RoleID;
            mail.name = target;
            mail.subject = topic;
            mail.word = content;
            pack.mails.Add(mail);
            model.notifyfunction("SendEmailWithItem", pack);
            // canSend goes false only when the request was actually sent.
            canSend = false;
        }
    }

    //清除阅读框中的文字
    void ClearInputOnReceiveBox()
    {
        // Empties every label under the reading pane's word node.
        UILabel[] labels = transform.Find("Camera/Panel-Receive/Panel-R/word").GetComponentsInChildren<UILabel>();
        foreach (UILabel label in labels)
        {
            SetLabelText(label, string.Empty);
        }
    }

    //清除发送邮件面板文字
    void ClearInputOnSendBox()
    {
        // Goes through SetInputLabelText for each compose input, so it also turns off
        // label-at-start mode and clears each default text.
        UIInput[] uiLabels = sendStateWord.GetComponentsInChildren<UIInput>();
        foreach (UIInput label in uiLabels)
        {
            SetInputLabelText(label, string.Empty);
        }
    }

    /// <summary>
    /// Shows either the compose state or the read-only state and returns the one now active, or
    /// null when that node is missing.
    /// </summary>
    Transform SwitchSendBoxState(bool isSendState)
    {
        string path = "Camera/Panel-Send/Panel-R";
        Transform lookState = transform.Find(string.Join("/", new string[] { path, "lookState" }));
        Transform sendState = transform.Find(string.Join("/", new string[] { path, "sendState" }));
        if (lookState != null)
        {
            lookState.gameObject.SetActive(!isSendState);
        }
        if (sendState != null)
        {
            sendState.gameObject.SetActive(isSendState);
        }
        if (isSendState)
        {
            return sendState;
        }
        else
        {
            return lookState;
        }
    }

    int GetReceiveBoxEmailNum()
    {
        return EmailManager.GetInstance().GetReceiveBoxNum();
    }

    int GetSendBoxEmailNum()
    {
        return EmailManager.GetInstance().GetSendBoxNum();
    }

    /// <summary>
    /// Reply to RequestObjectInfo: stores the type object with the manager under the selected mail
    /// and the first queued slot number, shows it in that slot, then removes that slot from the
    /// queue.
    /// </summary>
    void ShowTypeObject(Type_Object to)
    {
        if (showIndexList != null && showIndexList.Count > 0)
        {
            EmailManager.GetInstance().AddItem(selectReMailid, showIndexList[0], to);
            // The slot is the child named by its number under appdix, as InitAllItem looks it up.
            Transform row = transform.Find(string.Join(string.Empty, new string[] { "Camera/Panel-Receive/Panel-R/appdix/", showIndexList[0].ToString() }));
            if (row != null)
            {
                EmailItem item = row.GetComponent<EmailItem>();
                item.SetObj(to);
            }
            showIndexList.RemoveAt(0);
        }
    }

    //点击选择收件人按钮弹出好友列表
    void ClickChooseReceiver(GameObject go)
    {
        // Opens the receiver picker window and passes OpenAddReceiverWindow as the callback for
        // the opened window.
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene,
            "ui/scene_email/receiver",
            GTWindow.WindowLayer.GrandsonWindow,
            typeof(FTWindowAddEmail),
            OpenAddReceiverWindow);
    }

    void OpenAddReceiverWindow(GTWindow ui)
    {
        // The picker's GetFriend delegate is pointed at ChooseOneReceiver, so a chosen friend's
        // name lands in the recipient field.
        UI_AddReceiver auto = ui.transform.GetComponent<UI_AddReceiver>();
        if (auto != null)
        {
            auto.GetFriend = ChooseOneReceiver;
        }
    }
    //选择收件人
    void ChooseOneReceiver(string name)
    {
        // Writes through SetInputLabelText so that both the input text and its label hold the
        // name.
        receiverName = name;
        SetInputLabelText(receiverInput, receiverName);
    }

    /// <summary>
    /// For each attachment on the mail, slot i sends its item type to MoveToBag; null items and
    /// missing slots are skipped, and slots are hidden only when hide is true.
    /// </summary>
    void OneEmailAllItemFly(ulong gmid, bool hide)
    {
        Transform root = transform.Find("Camera/Panel-Receive/Panel-R/appdix");
        GM_Mail mail = EmailManager.GetInstance().FindEmailInReceiveBox(gmid);
        if (mail == null || mail.items == null)
        {
            return;
        }
        for (int i = 1; i <= mail.items.Count; i++)
        {
            GM_MailItem mitem = mail.items[i - 1];
            if (mitem == null)
            {
                continue;
            }
            Transform itemTran = root.Find(i.ToString());
            if (itemTran == null)
            {
                continue;
            }
            EmailItem item = itemTran.GetComponent<EmailItem>();
            if (item == null)
            {
                item = itemTran.gameObject.AddComponent<EmailItem>();
            }
            item.MoveToBag((uint)mitem.typeId);
            if (hide)
            {
                item.DeleteTextureAndHide();
            }
        }
    }

    /// <summary>
    /// Ids are matched by position: entry i - 1 of the array is compared only with the mail's item
    /// i - 1; e.g. {"34"} against items 34 and 56 animates only slot 1.
    /// </summary>
    void OneEmailPartItemFly(ulong gmid, string[] deleteArray, bool hide)
    {
        Transform root = transform.Find("Camera/Panel-Receive/Panel-R/appdix");
        EmailManager eMgr = EmailManager.GetInstance();
        GM_Mail mail = eMgr.FindEmailInReceiveBox(gmid);
        if (mail == null || mail.items == null)
        {
            return;
        }
        for (int i = 1; i <= mail.items.Count; i++)
        {
            GM_MailItem mitem = mail.items[i - 1];
            if (mitem == null)
            {
                continue;
            }
            // Items beyond the end of the array are left alone.
            if (deleteArray != null && deleteArray.Length > (i - 1))
            {
                if (deleteArray[i - 1] == mitem.gmid.ToString())
                {
                    Transform itemTran = root.Find(i.ToString());
                    if (itemTran == null)
                    {
                        continue;
                    }
                    EmailItem item = itemTran.GetComponent<EmailItem>();
                    if (item == null)
                    {
                        item = itemTran.gameObject.AddComponent<EmailItem>();
                    }
                    item.MoveToBag((uint)mitem.typeId);
                    if (hide)
                    {
                        item.DeleteTextureAndHide();
                    }
                }
            }
        }
    }

    //界面淡入控制
    void FadeIn(TweenAlpha ta)
    {
        // Reset followed by Play(true) restarts the fade from its start, even when it has already
        // finished.
        if (ta != null)
        {
            ta.Reset();
            ta.Play(true);
        }
    }

    /// <summary>
    /// Stops the send loading indicator and closes any dialog before asking the model for
    /// RequestShowNewEmail and closing the window.
    /// </summary>
    void CloseWindow()
    {
        Wait.stopWait("send");
        UtilityDialogFactory.CloseOpenDialog();
        model.notifyfunction("RequestShowNewEmail", null);
        GTWindowManager.closeWindow(gameObject);
    }

    /// <summary>
    /// ugly编码
    /// </summary>
    /// <param name="targetInput"></param>
    /// <param name="content"></param>
    void SetInputLabelText(UIInput targetInput, string content)
    {
        // Turns off label-at-start mode and clears the default text before writing, then sets both
        // the input text and its label, since GetInputLabelText reads the label.
        if (targetInput == null)
        {
            return;
        }
        if (targetInput.useLabelTextAtStart)
        {
            targetInput.useLabelTextAtStart = false;
            targetInput.defaultText = string.Empty;
        }
        targetInput.text = content;
        targetInput.label.text = content;
    }

    string GetInputLabelText(UIInput input)
    {
        // A null input gives null, which SendEmail treats the same as empty text.
        if (input == null)
        {
            return null;
        }
        return input.label.text;
    }

    void SetLabelText(string path, string text)
    {
        // The path is relative to this window; a missing node or label is ignored.
        Transform target = this.transform.Find(path);
        if (target != null)
        {
            UILabel t = target.GetComponent<UILabel>();
            if (t != null)
            {
                t.text = text;
            }
        }
    }

    void SetLabelText(UILabel label, string text)
    {
        if (label == null)
        {
            return;
        }
        label.text = text;
    }
    /// <summary>
    /// The map is created on the first call with the receive button mapped to GetItem, and later
    /// calls return that same dictionary.
    /// </summary>
    public Dictionary<FunctionButton, EventHandler> InitProperyDialogBtn()
    {
        if (funcbtnDic == null)
        {
            funcbtnDic = new Dictionary<FunctionButton, EventHandler>();
            funcbtnDic.Add(FunctionButton.receiveBtn, GetItem);
        }
        return funcbtnDic;
    }
}
