/*
 * Turns one chat message into a row of NGUI widgets inside a clone of a template object. Start
 * registers AddOneMessage as the channel manager's oneChannel handler. For each message,
 * AddOneMessage destroys the previously shown clone, builds a new one and calls StringHandle.
 * StringHandle cuts the text into TextStruct segments in str_list by scanning for the markers
 * imgvip, img, #select, #equip and #team, then lays the segments out left to right. The Clone
 * methods share the pos cursor and the mLine counter, and they wrap at MaxWidth. Afterwards the
 * result is kept in oneMessge, and the layout state is reset for the next message.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using FallenTitan;

public class OneChatImage : MonoBehaviour 
{
    /// <summary>
    /// One slot per marker searched in StringHandle; it sizes keyNum and bounds the sort in
    /// FindMinNumber.
    /// </summary>
    private const int MaxLength = 5;
    /// <summary>
    /// Layout cursor in the clone's local space: each widget is placed at pos and x then advances
    /// by the widget's width, while a new line sets x back to 0 and lowers y.
    /// </summary>
    private Vector3 pos = new Vector3(0, 0, -3f);
    public GameObject m_template_obj = null;
    private UILabel m_template_label = null;
    private UISprite m_template_sprite = null;
    private UISprite m_template_icon = null;
    private GameObject m_template_record = null;
    private Vector3 fixed_pos;
    /// <summary>
    /// Right-hand limit for x; labels are cut to the width left before it, and sprites wrap once
    /// they would pass it.
    /// </summary>
    private int MaxWidth = 10000;
    /// <summary>
    /// Prefix for the message clone (compName + itemId) and for every segment widget (compName +
    /// mLine + kind).
    /// </summary>
    private string compName = "chat_";
    /// <summary>
    /// Wrapped-line counter, used only in widget names; a name ending in "H" marks a widget placed
    /// at x 0.
    /// </summary>
    private int mLine = 0;
    /// <summary>
    /// Segments produced by the parsing phase of StringHandle, in display order; the layout phase
    /// reads them, and AddOneMessage clears them afterwards.
    /// </summary>
    private List<TextStruct> str_list = new List<TextStruct>();
    /// <summary>
    /// Indexed by FBlv in splitTeam, which clamps FBlv to 0..3, so exactly four entries are needed.
    /// </summary>
    private string[] fbcolor = { "[7694FD]", 
                                 "[C87BFB]",
                                 "[F47ABB]", 
                                 "[E37E84]"};

    public bool is_stop = true;
    private int itemId;
    public ChannelType channelId;
    public OneMessage oneMessge = null;
    private ChannelManage m_channel = null;
    /// <summary>
    /// IndexOf results for the five markers, with -1 meaning absent; FindMinNumber sorts the array
    /// in place, so StringHandle refills it on every pass.
    /// </summary>
    private int[] keyNum;
    // Use this for initialization
    void Start ()
    {
        // Allocated before the handler is registered below, so it exists before the first message
        // arrives.
        keyNum = new int[MaxLength];
        if (m_template_obj != null)
        {
            m_template_obj.gameObject.SetActive(false);
        }

        m_channel = ChannelManage.GetInterface();
        m_channel.oneChannel = new HandlingMessage<OneChatMessage>(AddOneMessage);
    }

    // Update is called once per frame
    void Update ()
    {       
	}

    private void AddOneMessage(OneChatMessage oneChat)
    {
        // Only one message is shown at a time, so the previous clone is destroyed first.
        if (oneMessge != null)
        {
            Destroy(oneMessge.obj);
            oneMessge = null;
        }
        string chatName = compName + oneChat.itemId;
        // If a child named chat_<itemId> is already under this transform, nothing is built; the
        // earlier message has already been destroyed by then.
        Transform existing = transform.Find(chatName);
        if (existing != null)
        {
            return;
        }

        GameObject gameobj = Instantiate(m_template_obj) as GameObject;
        gameobj.SetActive(true);
        gameobj.name = compName + oneChat.itemId.ToString();
        itemId = oneChat.itemId;
        gameobj.transform.parent = m_template_obj.transform.parent;
        gameobj.transform.position = m_template_obj.transform.position;
        gameobj.transform.localScale = m_template_obj.transform.localScale;
        // The template fields are re-pointed at this clone's own hidden children, so every widget
        // cloned from them during layout becomes a sibling inside this message object.
        m_template_label = gameobj.transform.Find("Label").GetComponent<UILabel>();
        m_template_label.gameObject.SetActive(false);
        m_template_sprite = gameobj.transform.Find("Sprite").GetComponent<UISprite>();
        m_template_sprite.gameObject.SetActive(false);
        m_template_icon = gameobj.transform.Find("icon").GetComponent<UISprite>();
        m_template_icon.gameObject.SetActive(false);
        m_template_record = gameobj.transform.Find("record").gameObject;
        m_template_record.SetActive(false);

        StringHandle(oneChat);

        OneMessage a_message = new OneMessage();
        a_message.obj = gameobj;
        // postion records the cursor after layout, which is the end of the last widget; line holds
        // the number of wraps.
        a_message.obj_postion = gameobj.transform.localPosition;
        a_message.postion = pos;
        a_message.itemId = itemId;
        a_message.line = mLine;
        oneMessge = a_message;

        // Layout state is reset for the next message: pos goes back to the start, and
        // mLine and str_list are cleared.
        pos = new Vector3(0, 0, -3f);
        mLine = 0;
        str_list.Clear();
    }

    void  StringHandle(OneChatMessage oneChat)
    {
        string str = oneChat.message;
        ChannelType Id = oneChat.Id;
        // Kind 0 messages first have their prefix consumed: a VIP icon, then, unless the message
        // is a system message, a clickable player name; the marker scan then starts on the
        // remainder.
        if (oneChat.kind == 0)
        {
            if (oneChat.is_vip)
            {
                vipPlayer(ref str, oneChat);
            }
            if (!oneChat.is_system)
            {
                PlayerName(ref str, oneChat);
            }
        }
        // Every branch removes characters from the front of str, so the loop ends once the whole
        // message has been split into str_list.
        while (str.Length > 0)
        {
            // imgvip is tested before img because text beginning with imgvip also begins with img;
            // the order of the if chain decides which handler wins at position 0.
            keyNum[0] = str.IndexOf("imgvip");
            keyNum[1] = str.IndexOf("img");
            keyNum[2] = str.IndexOf("#select");
            keyNum[3] = str.IndexOf("#equip");
            keyNum[4] = str.IndexOf("#team");

            if (0 == keyNum[0])
            {
                CheckingFace(ref str, "imgvip", 6, 4, true);
            }
            else if (0 == keyNum[1])
            {
                CheckingFace(ref str, "img", 3, 4, false);
            }
            else if (0 == keyNum[2])
            {
                getSelectName(ref str);
            }
            else if (0 == keyNum[3])
            {
                splitGoods(ref str, oneChat);
            }
            else if (0 == keyNum[4])
            {
                splitTeam(ref str, oneChat);
            }
            else
            {
                 //找一个索引位置最小的
                int atX = FindMinNumber();
                // Example: for "hello img1101" keyNum is {-1, 6, -1, -1, -1}, so FindMinNumber
                // returns 6. "hello " becomes a plain segment, and on the next pass img sits at
                // position 0. A result of 0 cannot reach here because a marker at 0 is handled
                // above.
                if (atX > 0)
                {
                    string text = str.Substring(0, atX);
                    TextStruct s_text = new TextStruct();
                    s_text.info = text;
                    s_text.type = TextType.None;
                    str_list.Add(s_text);
                    str = str.Remove(0, atX);
                }
                else if (atX == -1)
                {
                    TextStruct s_text = new TextStruct();
                    s_text.info = str;
                    s_text.type = TextType.None;
                    str_list.Add(s_text);
                    str = str.Remove(0, str.Length);
                }
            }

        }
        // Layout phase: plain and face segments return the new cursor, while Select and Icon
        // segments move pos themselves.
        int StringNum = str_list.Count;
        for (int count = 0; count < StringNum; count++)
        {
            TextStruct m_temp = str_list[count];
            switch (m_temp.type)
            {
                case TextType.None:
                    pos = CloneLabel(m_temp.info, Id);
                    break;
                case TextType.Face:
                    pos = CloneFace(m_temp.info);
                    break;
                case TextType.Select:
                    CloneCollisionLabel(m_temp, Id);
                    break;
                case TextType.Icon:
                    CloneIcon(m_temp.info);
                    break;
            }
        }
        // A voice record widget, if present, is laid out after all text segments.
        if (oneChat.m_record != null)
        {
            CloneRecord(oneChat);
        }


    }
    /// <summary>
    /// Sorts keyNum ascending with a two-way bubble sort, then returns the first entry that is not
    /// -1, which is the nearest marker position; it returns -1 when no marker was found. Example:
    /// {-1, 6, 12, -1, -1} becomes {-1, -1, -1, 6, 12} and 6 is returned.
    /// </summary>
    int FindMinNumber()
    {
        int BEGIN = 0;
        int END = MaxLength - 1;
        bool b_exchange = true; //设定排序开关
        int i = 0;                                // 设定交换标志
        while (b_exchange)
        {
            b_exchange = false;                   //把交换标志打开，为假
            for (i = BEGIN; i < END; i++)
            {
                if (keyNum[i] > keyNum[i + 1])     // 前面的数字大于后面的     
                {
                    int iTemp = keyNum[i];          //借助中间变量iTemp,交换两个数
                    keyNum[i] = keyNum[i + 1];
                    keyNum[i + 1] = iTemp;
                    b_exchange = true;	//因为有交换，所以交换标志为打开
                }
            }
            // A forward pass leaves the largest value at END and a backward pass leaves the
            // smallest at BEGIN, so both bounds shrink each round.
            END--;
            for (i = END; i > BEGIN; i--)
            {
                //倒序时最小数字放到前面去
                if (keyNum[i] < keyNum[i - 1])
                {
                    int iTemp = keyNum[i];
                    keyNum[i] = keyNum[i - 1];
                    keyNum[i - 1] = iTemp;
                    //序列有序改变，flag设置为true
                    b_exchange = true;
                }
            }
            BEGIN++;
        }


        // IndexOf never returns less than -1, so all the -1 entries are sorted to the front and
        // skipped here.
        for (int m_temp = 0; m_temp < MaxLength; m_temp++)
        {
            if (keyNum[m_temp] != -1)
            {
                return keyNum[m_temp];
            }
        }
        return -1;
    }


    /// <summary>
    /// Looks for "vip" at a fixed offset: 17 for the local player's own private messages and 15
    /// otherwise. If it is found, the text before it becomes a plain segment, "vip" is dropped and
    /// an icon segment vip_chat_&lt;grade&gt; is added. Text too short to hold the tag is left
    /// unchanged.
    /// </summary>
    void vipPlayer(ref string str, OneChatMessage oneChat)
    {
        string vip = String.Empty;
        int length = 3;
        int index = 0;
        if (FTPlayerLocal.roleInfo.m_RoleID == oneChat.roleId && oneChat.is_private)
        {
            index = 17;
            if (str.Length < index + length)
            {
                return;
            }
            vip = str.Substring(index, length);
        }
        else
        {
            index = 15;
            if (str.Length < index + length)
            {
                return;
            }
            vip = str.Substring(index, length);
        }

        if (vip.Equals("vip"))
        {
            string tempText = str.Substring(0, index);
            TextStruct item = new TextStruct();
            item.info = tempText;
            item.type = TextType.None;
            str_list.Add(item);

            str = str.Remove(0, index + length);

            TextStruct vipLevel = new TextStruct();
            vipLevel.info = "vip_chat_" + oneChat.vip_grade.ToString();
            vipLevel.type = TextType.Icon;
            str_list.Add(vipLevel);

        }
    }

    void PlayerName(ref string str, OneChatMessage oneChat)
    {
        string name = string.Empty;
        int roleId = 0;
        // The local player's own private message names the receiver; anyone else's message names
        // the sender. The local player's own public message leaves name empty and is skipped.
        if (FTPlayerLocal.roleInfo.m_RoleID == oneChat.roleId && oneChat.Id == ChannelType.Privates)
        {
            name = oneChat.private_name;
            roleId = oneChat.rece_roleId;
        }
        else if (FTPlayerLocal.roleInfo.m_RoleID != oneChat.roleId)
        {
            name = oneChat.send_Name;
            roleId = oneChat.roleId;
        }

        if (name == string.Empty)
        {
            return;
        }
        
        //找名字；
        int indexof = str.IndexOf(name);
        if (indexof < 0)
        {
            Helper.LogError("read player name fail!!!");
            return;
        }

        int atX = indexof + name.Length;
        string text = str.Substring(0, atX);
        TextStruct s_text = new TextStruct();
        s_text.info = text;
        s_text.funtionName = "PrivateChat";
        s_text.content = name;
        s_text.type = TextType.Select;
        s_text.roleId = roleId;
        str_list.Add(s_text);
        str = str.Remove(0, atX);
    }

    /// <summary>
    /// key is the marker, star is where its digits start and length is the digit count. Text too
    /// short for marker plus digits is emitted whole as plain text. An invalid face emits only the
    /// marker as plain text, so the characters after it are rescanned. Example: "img1105hi" parses
    /// "1105", adds Face "1105" and leaves "hi".
    /// </summary>
    void CheckingFace(ref string str, string key, int star, int length, bool is_face)
    {
        int index = 0;
        if (str.Length < key.Length + length)
        {
            TextStruct Temp_text = new TextStruct();
            Temp_text.info = str.Substring(0, str.Length);
            Temp_text.type = TextType.None;
            str_list.Add(Temp_text);

            str = str.Remove(0, str.Length);
            return;
        }

        bool is_numeric = isNumberic(str.Substring(star, length), ref index);

        bool is_vipGrade = PlayerVipMessage.getInterface().getVip().m_viplv > 0;
        // A face is valid only if its four characters parse and fall within 1101..1148; vip faces
        // also need the local player's VIP level above 0.
        if ((!is_numeric) || (index > 1148 || index < 1101) || (!is_vipGrade && is_face))
        {          
            TextStruct Temp_text = new TextStruct();
            Temp_text.info = str.Substring(0, key.Length);
            Temp_text.type = TextType.None;
            str_list.Add(Temp_text);

            str = str.Remove(0, key.Length);
            return;
        }

        if (is_numeric)
        {
            // Drops the marker and its four digits; both callers pass length 4.
            str = str.Remove(0, key.Length + 4);

            TextStruct item = new TextStruct();
            if (is_face)
            {
                item.info = "vip" + index.ToString();
            }
            else
            {
                item.info = index.ToString();
            }
            item.type = TextType.Face;
            str_list.Add(item);
        }
    }

    /// <summary>
    /// Convert.ToInt32 throws on non-numeric text; the exception is caught and logged, and the
    /// method returns false with result still -1.
    /// </summary>
    bool isNumberic(string str, ref int result)
    {
        result = -1;
        try
        {
            result = Convert.ToInt32(str);
            return true;
        }
        catch (Exception e)
        {           
            Helper.LogError(e.ToString());
            return false;
        }
    }

    /// <summary>
    /// Clones the label template, fits as much text as the current line allows and places it at
    /// pos. Any remainder is laid out by a recursive call on a new line. The recursion updates the
    /// pos field, and that field is what is returned.
    /// </summary>
    Vector3 CloneLabel(string text,ChannelType channel)
    {
        UILabel newLabelComponent = Instantiate(m_template_label) as UILabel;
        newLabelComponent.gameObject.SetActive(true);

        newLabelComponent.name = compName + mLine.ToString() + "label";
        if(pos.x == 0)
        {
             newLabelComponent.name = compName + mLine.ToString() + "labelH";
        }

        newLabelComponent.transform.parent = m_template_label.transform.parent;
        newLabelComponent.transform.position = m_template_label.transform.position;
        newLabelComponent.transform.localScale = m_template_label.transform.localScale;

        UIFont a_font = newLabelComponent.font;

        float s_Size = newLabelComponent.transform.localScale.x;
        // Line height is the label's y scale plus 2 units.
        float s_Height = newLabelComponent.transform.localScale.y + 2f;
        // Width left in font units, since the label's x scale sets its size; for example, pos.x
        // 400 with scale 20 gives (10000 - 400) / 20 = 480.
        float maxLength = (MaxWidth - pos.x) / s_Size;
        //计算需要显示的文本
        string a_text = a_font.WrapText(text, maxLength, 1, true);
        // Whatever did not fit on this line stays in text for the next line.
        text = text.Remove(0, a_text.Length);

        newLabelComponent.text = a_text;
        newLabelComponent.transform.localPosition = pos;
        // relativeSize.x is in scale units, so multiplying by the scale gives the local width to
        // advance by.
        pos += new Vector3(newLabelComponent.relativeSize.x * s_Size, 0, 0);

        // System text is red and Word text is orange; other channels keep the template colour.
        if (channel == ChannelType.System)
        {
            newLabelComponent.color = Color.red;
        }
        else if (channel == ChannelType.Word)
        {
            newLabelComponent.color = new Color(0.98f, 0.6f, 0.09f);
        }
        if (text.Length > 0)
        {
            mLine++;
            // A new line starts at x 0, one line height lower; z becomes 0 here.
            pos = new Vector3(0, pos.y - s_Height, 0);
            CloneLabel(text, channel);
        }

        return pos;
    }

    /// <summary>
    /// Places a 56 by 56 face sprite. If it would pass MaxWidth, mLine is increased and x goes back
    /// to 0, while y and z keep their values.
    /// </summary>
    Vector3 CloneFace(string text)
    {     
        UISprite newFaceComponent = Instantiate(m_template_sprite) as UISprite;
        newFaceComponent.gameObject.SetActive(true);
        newFaceComponent.transform.parent = m_template_sprite.transform.parent;
        newFaceComponent.transform.position = m_template_sprite.transform.position;
        newFaceComponent.transform.localScale = new Vector3(56, 56, 1);
        newFaceComponent.spriteName = text;
        float f_x = pos.x + newFaceComponent.transform.localScale.x;
        if ((int)f_x > MaxWidth)
        {
            mLine++;
            pos = new Vector3(0, pos.y, pos.z);
        }

        newFaceComponent.name = compName + mLine.ToString() + "sprite";
        if (pos.x == 0)
        {
            newFaceComponent.name = compName + mLine.ToString() + "spriteH";
        }
        newFaceComponent.transform.localPosition = pos;
        pos += new Vector3(newFaceComponent.transform.localScale.x, 0, 0);

        return pos;
    }

    /// <summary>
    /// Clones the record template next to the other widgets. Its label shows the duration as
    /// "&lt;second&gt; ''", and a RecordClick_Listen holding the recordId is attached; the state is
    /// off when is_tell_sever is false. Its width comes from the "brack" child sprite and wraps the
    /// same way as CloneFace.
    /// </summary>
    Vector3 CloneRecord(OneChatMessage oneChat)
    {
        GameObject newFaceComponent = Instantiate(m_template_record) as GameObject;
        newFaceComponent.SetActive(true);
        newFaceComponent.transform.parent = m_template_sprite.transform.parent;
        newFaceComponent.transform.position = m_template_sprite.transform.position;
        newFaceComponent.transform.localScale = Vector3.one;

        UISprite sprite = newFaceComponent.transform.Find("brack").GetComponent<UISprite>();
        if (sprite == null)
        {
            Helper.LogError("ChatTextImage.cs CloneRecord Function sprite is null..");
            return Vector3.zero;
        }

        UILabel label =  newFaceComponent.transform.Find("Label").GetComponent<UILabel>();
        label.text = oneChat.m_record.second.ToString() + " ''";
        label.transform.localPosition = new Vector3(60, -14, -10);


        RecordClick_Listen click = newFaceComponent.AddComponent<RecordClick_Listen>();
        click.recordId = oneChat.m_record.recordId;
        click.play_state = RecordClick_Listen.RecordState.RecordState_normal;
        if (!oneChat.m_record.is_tell_sever)
        {
            click.play_state = RecordClick_Listen.RecordState.RecordState_off;
        }
        float f_x = pos.x + sprite.transform.localScale.x;
        if ((int)f_x > MaxWidth)
        {
            mLine++;
            pos = new Vector3(0, pos.y, pos.z);
        }

        newFaceComponent.name = compName + mLine.ToString() + "sprite";
        if (pos.x == 0)
        {
            newFaceComponent.name = compName + mLine.ToString() + "spriteH";
        }
        newFaceComponent.transform.localPosition = pos;
        pos += new Vector3(sprite.transform.localScale.x, 0, 0);

        return pos;
    }

    /// <summary>
    /// Places a 31 by 17 icon sprite 8 units below the cursor line and advances x without any wrap
    /// check.
    /// </summary>
    void CloneIcon(string text)
    {
        UISprite newFaceComponent = Instantiate(m_template_icon) as UISprite;
        newFaceComponent.gameObject.SetActive(true);
        newFaceComponent.transform.parent = m_template_sprite.transform.parent;
        newFaceComponent.transform.position = m_template_sprite.transform.position;
        newFaceComponent.transform.localScale = new Vector3(31, 17, 1);
        newFaceComponent.spriteName = text;
        newFaceComponent.name = compName + mLine.ToString() + "Icon";

        float s_x = newFaceComponent.transform.localScale.x;
        newFaceComponent.transform.localPosition = new Vector3(pos.x, pos.y - 8, pos.z);
        pos += new Vector3(s_x, 0, 0);
    }

    /// <summary>
    /// Builds a one-line clickable label holding the whole segment text. WrapText is used only to
    /// learn whether the text fits on the current line. A collider and a ChatPopupEvent carrying
    /// the segment are added, and pos advances by the label's width.
    /// </summary>
    void CloneCollisionLabel(TextStruct text, ChannelType channel)
    {
        UILabel newLabelComponent = Instantiate(m_template_label) as UILabel;
        newLabelComponent.gameObject.SetActive(true);

        newLabelComponent.transform.parent = m_template_label.transform.parent;
        newLabelComponent.transform.position = m_template_label.transform.position;
        newLabelComponent.transform.localScale = m_template_label.transform.localScale;

        UIFont a_font = newLabelComponent.font;

        float s_Size = newLabelComponent.transform.localScale.x;
        float s_Height = newLabelComponent.transform.localScale.y + 2f;

        newLabelComponent.maxLineCount = 1;
        float maxLength = (MaxWidth - pos.x) / s_Size;
        //计算需要显示的文本
        string a_text = a_font.WrapText(text.info, maxLength, 1, true);


        newLabelComponent.text = text.info.ToString();
        if (channel == ChannelType.System)
        {
            newLabelComponent.color = Color.red;
        }
        else if (channel == ChannelType.Word)
        {
            newLabelComponent.color = new Color(0.98f, 0.6f,0.09f);
        }
        //添加碰撞边界
        BoxCollider boxCollider = NGUITools.AddWidgetCollider(newLabelComponent.gameObject);        
        // If the fitted prefix is shorter than the text, the label moves to the start of the next
        // line before it is placed. For example, a 30-character name with room for 20 goes to a
        // new line.
        if (a_text.Length < text.info.Length)
        {
            mLine++;
            pos = new Vector3(0, pos.y - s_Height, 0);
        }

        newLabelComponent.transform.localPosition = pos;
        newLabelComponent.name = compName + mLine.ToString() + "label";
        if (pos.x == 0)
        {
            newLabelComponent.name = compName + mLine.ToString() + "labelH";
        }

        if (boxCollider)
        {
            boxCollider.center = new Vector3(boxCollider.center.x, boxCollider.center.y, -3);
        }

        ChatPopupEvent am = newLabelComponent.gameObject.AddComponent<ChatPopupEvent>();
        am.textDetail = text;

        float width = newLabelComponent.relativeSize.x * s_Size;
        pos += new Vector3(width, 0, 0);
    }

    //创建下划线
    void CloneUnderline(UILabel label, string color)
    {
        // Draws an underline: a copy of the label is filled with as many underscores as cover its
        // width and then moved 14 units down. Example: totalWidth 300 and oneWidth 12 give 25 more
        // underscores after the first.
        float totalWidth =  label.relativeSize.x * (label.transform.localScale.x + 2);
        UILabel newLabelComponent = Instantiate(label) as UILabel;
        newLabelComponent.name = label.name;
        newLabelComponent.transform.parent = label.transform.parent;
        newLabelComponent.transform.localPosition = label.transform.localPosition;
        newLabelComponent.transform.localScale = label.transform.localScale;
        newLabelComponent.text = "_";
        float oneWidth = newLabelComponent.relativeSize.x * (newLabelComponent.transform.localScale.x + 2);

        newLabelComponent.text = color +"_";

        int num = (int)(totalWidth / oneWidth);

        for (int i = 0; i < num; ++i)
        {           
            newLabelComponent.text += "_";
        }
        newLabelComponent.transform.localPosition += new Vector3(0, -14, 0);
    }

    string getImageName(string text)
    {
        // After the first three characters are dropped, text must contain ';', because the part
        // before it is returned.
        text = text.Remove(0, 3);
        int index = text.IndexOf(";");
        string str = text.Substring(0, index);

        return str;
    }
    //选中物品名字
    void getSelectName(ref string text)
    {
        int index = text.IndexOf(";");
        if (index == -1)
        {
            TextStruct s_text = new TextStruct();
            s_text.info = text.Substring(0, 7);
            s_text.type = TextType.None;
            str_list.Add(s_text);
            text = text.Remove(0, 7);
        }
        else
        {
            string name = text.Substring(7, index - 7);
            int nameId = 0;
            // A failed parse leaves nameId at -1 before the cast.
            isNumberic(name, ref nameId);
            uint typeId = (uint)nameId;
            Type_Object back = Local_Type_Object.getInstance().GetObj(typeId);
            if (back == null)
            {
                TextStruct s_text = new TextStruct();
                s_text.info = text.Substring(0, 7);
                s_text.type = TextType.None;
                str_list.Add(s_text);
                text = text.Remove(0, 7);
            }
            else
            {
                name = Localization.Localize("goodsBorder 0") + back.m_name + Localization.Localize("goodsBorder 1");
                name = back.s_color + name + "[-]";
                TextStruct s_text = new TextStruct();
                s_text.info = name;
                s_text.funtionName = "DebugLog";
                s_text.content = name;
                s_text.typeId = typeId;
                s_text.type = TextType.Select;
                str_list.Add(s_text);
                text = text.Remove(0, index + 1);
            }

        }
    }

    //获得竞技场的组队信息
    void splitTeam(ref string str, OneChatMessage oneChat)
    {
        int teamId = 0;
        int FBid = 0;
        int FBlv = 0;
        string rest = str.Remove(0, 5);
        if (!readTeamField(ref rest, out teamId)
            || !readTeamField(ref rest, out FBid)
            || !readTeamField(ref rest, out FBlv))
        {
            TextStruct plain = new TextStruct();
            plain.info = str.Substring(0, 5);
            plain.type = TextType.None;
            str_list.Add(plain);
            str = str.Remove(0, 5);
            return;
        }
        // FBlv is clamped to 0..3 so it stays a valid index into fbcolor.
        if (FBlv > 3)
        {
            FBlv = 3;
        }
        if (FBlv < 0)
        {
            FBlv = 0;
        }
        str = rest;

        FBDetail a_FBDetail = FBManage.getInitialize().getNowChooseFBDetail(10, 1, FBid);

        string text = Localization.Localize("goodsBorder 0") + a_FBDetail.name + Localization.Localize("goodsBorder 1");
        text = fbcolor[FBlv] + text + Localization.Localize("hard " + FBlv.ToString());

        text += Localization.Localize("fb team go");
        TextStruct s_text = new TextStruct();
        s_text.info = text;
        s_text.type = TextType.None;
        str_list.Add(s_text);

        TextStruct s_text_2 = new TextStruct();
        s_text_2.info = Localization.Localize("click team go");
        s_text_2.type = TextType.Select;
        s_text_2.fbId = FBid;
        s_text_2.fblv = FBlv;
        s_text_2.teamId = teamId;
        s_text_2.funtionName = "ClickJionTeam";
        str_list.Add(s_text_2);
    }

    /// <summary>
    /// Handles "#equip&lt;typeId&gt;;&lt;GMId&gt;;". Unknown ids, or text with no ';', emit the
    /// 6-character marker as plain text. A known id becomes a Select segment with the sender's
    /// roleId and the item's m_id. The GMId field after it is consumed too. Example:
    /// "#equip501;88;x" gives typeId 501, GMId 88 and leaves "x".
    /// </summary>
    void splitGoods(ref string str, OneChatMessage oneChat)
    {
        int index = str.IndexOf(";");
        if (index == -1)
        {
            TextStruct s_text = new TextStruct();
            s_text.info = str.Substring(0, 6);
            s_text.type = TextType.None;

            str_list.Add(s_text);
            str = str.Remove(0, 6);
        }
        else
        {
            string name = str.Substring(6, index - 6);
            int nameId = 0;
            isNumberic(name, ref nameId);
            uint typeId = (uint)nameId;
            Type_Object back = Local_Type_Object.getInstance().GetObj(typeId);  
            if (back == null)
            {
                TextStruct s_text = new TextStruct();
                s_text.info = str.Substring(0, 6);
                s_text.type = TextType.None;

                str_list.Add(s_text);
                str = str.Remove(0, 6);
            }
            else
            {
                name = Localization.Localize("goodsBorder 0") + back.m_name + Localization.Localize("goodsBorder 1");
                name = back.s_color + name + "[-]";
                TextStruct s_text = new TextStruct();
                s_text.info = name;
                s_text.roleId = oneChat.roleId;
                s_text.funtionName = "DebugLog";
                s_text.content = "111111";
                s_text.type = TextType.Select;
                s_text.typeId = back.m_id;
                str = str.Remove(0, index + 1);

                s_text.GMId = splitGMId( ref  str);
                str_list.Add(s_text);
            }

        }
    }

    /// <summary>
    /// Reads the integer before the first ';' and consumes it together with the ';'. On a missing
    /// ';' or a failed parse it returns false, leaves str unchanged and sets value to 0.
    /// </summary>
    private bool readTeamField(ref string str, out int value)
    {
        value = 0;
        int indexOf = str.IndexOf(";");
        if (indexOf < 0 || !int.TryParse(str.Substring(0, indexOf), out value))
        {
            return false;
        }
        str = str.Remove(0, indexOf + 1);
        return true;
    }

    /// <summary>
    /// Returns 0 and leaves str unchanged when there is no ';'. Otherwise the field is consumed
    /// even if long.TryParse fails, in which case gmId is 0.
    /// </summary>
    long splitGMId(ref string str)
    {
        int index = str.IndexOf(";");
        if (index < 0)
        {
            return 0;
        }
        string name = str.Substring(0, index);    
        str = str.Remove(0, index + 1);
        long gmId;
        long.TryParse(name, out gmId);
        return gmId;
    }

}
