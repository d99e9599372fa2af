/*
 * Lays out one channel's chat messages as rows of NGUI widgets. ChannelManage calls
 * AcceptOneMessage and RemoveOneMessage through delegates wired in Start, and each accepted
 * message gets its own clone of a hidden template object. StringHandle splits the text into tokens
 * (plain text, emoticons, clickable links, icons) by scanning for markup keys, and the Clone
 * methods place each token at the shared cursor pos, moving to a new line index mLine when
 * MaxWidth runs out. FindHight then aligns every line vertically against the line above or the
 * previous message, and it finds elements only by their names: prefix, line number, kind, and an H
 * suffix for the element that starts a line. Finally updateChatPostion shifts the whole list up so
 * the newest content stays within MaxHight; pos, mLine, itemId, str_list and the m_template_*
 * fields are per-message scratch state, so messages must be built one at a time.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using FallenTitan;
using PBMessage;

public class ChatTextImage : MonoBehaviour
{
    ////////////////////////////////变量, 常亮////////////////
    private const int MaxLength = 5;

	/// <summary>
	/// Its parent must be this object, because AddOneMessage and FindHight find each cloned message
	/// by name with this.transform.Find.
	/// </summary>
	public GameObject m_template_obj;		// 父物体模板
    // 对象和其坐标
    private UILabel m_template_label;		// label模板
    /// <summary>
    /// These child templates are read again from each new message object in AddOneMessage, so
    /// clones made during StringHandle end up inside that message.
    /// </summary>
    private UISprite m_template_sprite;		// 表情模板
    private UISprite m_template_icon;		// 图片模板
    private GameObject m_template_record;   // 录音模板
	/// <summary>
	/// Token buffer that StringHandle's parsing pass fills and its render pass consumes;
	/// AddOneMessage clears it once the message is done.
	/// </summary>
	List<TextStruct> str_list = new List<TextStruct>();
	/// <summary>
	/// Reloaded from ChannelManage before each use, so the overflow added in updateChatPostion
	/// never accumulates.
	/// </summary>
	private Vector3 fixed_pos;		// 相对顶点坐标

	/// <summary>
	/// Layout cursor: x is the next free spot on the current line and y is the current line's
	/// height. x is reset after each message but y carries over, so later messages are laid out
	/// below earlier ones.
	/// </summary>
	private Vector3 pos = new Vector3(0, 0, -3);			// 初始坐标
    private int mLine;				// 初始行数
    /// <summary>
    /// Id of the message being built; FindHight and FindUpImgVec use it to find that message's
    /// object by name.
    /// </summary>
    private int itemId;
    public  ChannelType  channelId;      // 该控件对应频道

	/// <summary>
	/// Messages in arrival order; while the next message is laid out, the last entry counts as the
	/// previous message.
	/// </summary>
	public List<OneMessage> oneMessge_List;

    // 动态获取最大宽度, 最大高度
	private int MaxWidth = 330;		
	/// <summary>
	/// Both limits are overwritten from ChannelManage in AcceptOneMessage and updateChatPostion;
	/// these defaults apply only before then.
	/// </summary>
	private int MaxHight = 230;
    /// <summary>
    /// Prefix for message objects (prefix plus item id) and for their elements (prefix plus line
    /// number plus kind).
    /// </summary>
    private string compName = "chat_";
    private ChannelManage m_channel;
    /// <summary>
    /// Scratch array with one IndexOf result per markup key, sorted in place by FindMinNumber.
    /// </summary>
    private int[] keyNum;            //最近的和数组的下标
    /// <summary>
    /// 消息框的位置
    /// </summary>
    private float icon_offset_y = 8;

    /// <summary>
    /// Source of the screen rectangle that BoxColliderClear passes to each link; while it is null
    /// that method returns at once.
    /// </summary>
    public  GameObject chatBorder_obj;
    /// <summary>
    /// Color codes indexed by team difficulty, which splitTeam clamps to 0..3 so the index stays
    /// inside these four entries.
    /// </summary>
    private string[] fbcolor = new string[] { "[7694FD]", "[C87BFB]", "[F47ABB]", "[E37E84]" };
    /// <summary>
    /// 拖放控件(全局唯一)
    /// </summary>
    public  UIDraggablePanel dragPanel;
    public bool is_stop = true;

    ////////////////////////////////变量, 常亮 END////////////////

    void Start()
    {
        // 初始化变量
        keyNum = new int[MaxLength];
		oneMessge_List = new List<OneMessage>();
        // The template is only a source for Instantiate, so it stays hidden.
        if (m_template_obj != null)
        {
            m_template_obj.gameObject.SetActive(false);
        }
        m_channel = ChannelManage.GetInterface();
        dragPanel = NGUITools.FindInParents<UIDraggablePanel>(gameObject);
        if (dragPanel == null)
        {
            // Returning here also skips the delegate registration below, so this panel never
            // receives or removes messages.
            Helper.LogError("ChatTextImage is error!!!!");
            return;
        }
        // Each channel panel hooks its own add and delete callbacks into ChannelManage; only the
        // comprehensive channel also handles the end of a drag through onPress. Channels not
        // listed register nothing.
        switch (channelId)
        {
            case ChannelType.Comprehensive:
                dragPanel.onDragFinished = onPress;
                m_channel.compreChannel = AcceptOneMessage;
                m_channel.compreDelete = RemoveOneMessage;
                break;
            case ChannelType.Team:
                m_channel.teamChannel = AcceptOneMessage;
                m_channel.teamDelete = RemoveOneMessage;
                break;
            case ChannelType.Society:
                m_channel.societyChannel = AcceptOneMessage;
                m_channel.societyDelete = RemoveOneMessage;
                break;
            default:
                break;
        }
        // Panels for channels other than the one ChannelManage currently shows start hidden. The
        // visible panel becomes the forward target of the shared collision object, so that
        // object's input reaches it.
        if (ChannelManage.GetInterface().Id != this.channelId)
        {
            this.transform.gameObject.SetActive(false);
        }
        else
        {
            // 联系collision
            MainChat_Listen ml = NGUITools.FindInParents<MainChat_Listen>(gameObject);
            // Requires a MainChat_Listen ancestor whose hierarchy contains this exact child path.
            UIForwardEvents collision_event = ml.transform.Find("chat/channel_panel/collision").GetComponent<UIForwardEvents>();
            collision_event.target = this.transform.gameObject;
        }
    }

	void Update()
	{
        
	}

	/// <summary>
	/// ChannelManage calls this for each new message. The size limits and the anchor are read fresh
	/// from it every time.
	/// </summary>
	private  void AcceptOneMessage(OneChatMessage one)
	{
		MaxWidth = m_channel.Width;
		MaxHight = m_channel.Hight;
		fixed_pos = m_channel.FixedPos;
        // A hidden panel is switched on while the message is built and off again afterwards.
        // FindHight and Length_ use GetComponentsInChildren, which skips inactive objects by
        // default, so layout on an inactive panel would find no elements.
        if (ChannelManage.GetInterface().Id != this.channelId)
        {
            this.transform.gameObject.SetActive(true);
        }
		AddOneMessage(one);
        if (ChannelManage.GetInterface().Id != this.channelId)
        {
            this.transform.gameObject.SetActive(false);
        }
	}

    /// <summary>
    /// Destroys and removes only the first entry with a matching id. The remaining messages keep
    /// their positions and the panel offset is not recomputed.
    /// </summary>
    private  void RemoveOneMessage(int itemId)
    {
        for (int i = 0; i < oneMessge_List.Count; i++)
        {
            if (oneMessge_List[i].itemId == itemId)
            {
                Destroy(oneMessge_List[i].obj);
                oneMessge_List.RemoveRange(i, 1);
                break;
            }
        }
    }

    /// <summary>
    /// Coroutine that hides every message when is_ is false, by pushing it 10000 units along x.
    /// When is_ is true it puts each message back at the position stored when it was added. With an
    /// empty list it yields without moving anything.
    /// </summary>
    public IEnumerator ChangeChannel(bool is_)
    {
        if (oneMessge_List.Count == 0)
        {
            yield return 0;
        }
        for(int i = 0;i < oneMessge_List.Count;i++)
        {
            GameObject obj = oneMessge_List[i].obj;
            Vector3 vec = oneMessge_List[i].obj_postion;
            if (!is_)
            {
                obj.transform.localPosition = new Vector3(
                    vec.x + 10000, vec.y, vec.z);
            }else{
                obj.transform.localPosition = vec;
            }
	    }
		yield return 0;
    }
	/// <summary>
	/// 生成一个聊天框
	/// </summary>
	/// <param name="oneChat"></param>
	private void AddOneMessage(OneChatMessage oneChat)
	{
        // A message whose object name already exists under this panel is ignored, so a repeated
        // item id adds nothing.
        string str = compName + oneChat.itemId;
        Transform tmpObj = this.transform.Find(str);
        if (tmpObj != null)
        {
            return;
        }
        // 实例化父物体
        GameObject father = Instantiate(m_template_obj) as GameObject;
        father.SetActive(true);
        // The clone is named prefix plus item id; the duplicate check above, FindHight and
        // FindUpImgVec all find it by this name.
        father.name = compName + oneChat.itemId.ToString();
        itemId = oneChat.itemId;
        father.transform.parent = m_template_obj.transform.parent;
        father.transform.position = m_template_obj.transform.position;
        father.transform.localScale = m_template_obj.transform.localScale;
        // Every message object sits at the same local position. Lines are placed by y values taken
        // from pos, which keeps growing downward across messages.
        father.transform.localPosition = new Vector3(0, 0, -10);
		// 获得label模板
        m_template_label = father.transform.Find("Label").GetComponent<UILabel>();
		// The element templates inside the new message are hidden and stored in fields, so the
		// Clone methods copy from this message and parent their clones into it.
		m_template_label.gameObject.SetActive(false);
		// 获得sprite模板
        m_template_sprite = father.transform.Find("Sprite").GetComponent<UISprite>();
		m_template_sprite.gameObject.SetActive(false);
        m_template_icon = father.transform.Find("icon").GetComponent<UISprite>();
        m_template_icon.gameObject.SetActive(false);
        m_template_record = father.transform.Find("record").gameObject;
        m_template_record.SetActive(false);

        // Order matters: StringHandle creates the elements, then FindHight aligns them before this
        // message is added to oneMessge_List, so the list's last entry still means the previous
        // message.
        StringHandle(oneChat);
        FindHight();

        OneMessage message = new OneMessage();
        message.obj = father;
        message.obj_postion = father.transform.localPosition;
        message.postion = pos;
        message.itemId = itemId;
        // The last line index is stored so Length_ and FindUpItemImgVec can later find this
        // message's bottom line by name.
        message.line = mLine;
        oneMessge_List.Add(message);
		// updateChatPostion can only measure this message as the newest once it is in the list.
		updateChatPostion();
        // Reset for the next message: x returns to the start of a line, y is kept so the next
        // message starts below this one, and z goes back to -3.
        pos = new Vector3(0, pos.y, -3);
        mLine = 0;
		str_list.Clear();
	}

	public void updateChatPostion()
	{
		m_channel = ChannelManage.GetInterface();
		MaxWidth = m_channel.Width;
		MaxHight = m_channel.Hight;
		fixed_pos = m_channel.FixedPos;
		float hight = 0;
		// Overflow is the content height from Length_ minus the visible height. Example: Length_
		// 300 with MaxHight 230 gives 70, so the panel is lifted 70 above FixedPos; at 200 it
		// stays at FixedPos.
		hight = Length_()-MaxHight;
		if (hight > 0)
		{
			fixed_pos += new Vector3(0,hight,0);
			transform.localPosition = fixed_pos;
		}else{
			transform.localPosition = fixed_pos; 
		}
	}

    /// <summary>
    /// 聊天信息处理
    /// </summary>
    /// <param name="oneChat"></param>
    private void StringHandle(OneChatMessage oneChat)
    {
        // Works in two passes: first the text is cut into TextStructs in str_list, then each token
        // is cloned at the cursor in order.
        string str = oneChat.message;
		ChannelType id = oneChat.Id;
        // vip,名字
        if (oneChat.kind == 0)
        {
            // For kind 0 the sender prefix is handled first. The VIP marker becomes an icon and
            // the linked player name becomes a clickable token, and both are consumed from the
            // front of str.
            if (oneChat.is_vip)
            {
                vipPlayer(ref str, oneChat);
            }
            if (!oneChat.is_system)
            {
                PlayerName(ref str, oneChat);
            }
        }

        // Every branch below removes at least one character from the front of str, which is what
        // lets this loop end.
        while (str.Length > 0)
        {
            // imgvip is tested before img because any string that starts with imgvip also starts
            // with img.
            keyNum[0] = str.IndexOf("imgvip");
            keyNum[1] = str.IndexOf("img");
            keyNum[2] = str.IndexOf("#select");
            keyNum[3] = str.IndexOf("#equip");
            keyNum[4] = str.IndexOf("#team");

            // 表情vip 
            if (keyNum[0] == 0)
            {
                CheckingFace(ref str, "imgvip", 6, 4, true);
            }
            else if (keyNum[1] == 0)    // 表情
            {
                CheckingFace(ref str, "img", 3, 4, false);
            }
            else if (keyNum[2] == 0)    // 超链接
            {
                getSelectName(ref str);
            }
            else if (keyNum[3] == 0)    // 物品
            {
                splitGoods(ref str, oneChat);
            }
            else if(keyNum[4] == 0)
            {
                splitTeam(ref str, oneChat);
            }
            else
            {
                // No key starts the text, so plain text is emitted up to the nearest key, or the
                // whole rest when no key is left. Example: in 'hi img1101' the only hit is img at
                // 3, so 'hi ' is emitted and the next pass sees 'img1101'. A result of 0 cannot
                // occur here, because a key at 0 is caught above.
                int result = FindMinNumber();
                if (result > 0)
                {
                    string str_tmp = str.Substring(0, result);
                    TextStruct s = new TextStruct();
					s.info = str_tmp;
					s.type = TextType.None;
					str_list.Add(s);
                    str = str.Remove(0, result);
                }else if (result == -1)
                {
                    TextStruct s = new TextStruct();
                    s.info = str;
                    s.type = TextType.None;
                    str_list.Add(s);
                    str = str.Remove(0, str.Length);
                }
            }
        }
 
        // Render pass: plain text and faces return the new cursor, while links and icons update
        // pos themselves.
        for (int i = 0; i < str_list.Count; i++)
        {
            TextStruct kind = str_list[i];
            switch (kind.type)
            {
                case TextType.None:
					pos = CloneLabel(kind.info, id);
                    break;
                case TextType.Face:
                    pos = CloneFace(kind.info);
                    break;
                case TextType.Select:
                    CloneCollisionLabel(kind, id);
                    break;
                case TextType.Icon:
                    CloneIcon(kind.info);
                    break;
                default:
                    break;
            }
        }

        // A voice record, if the message has one, is always placed after all the text tokens.
        if (oneChat.m_record != null)
        {
            CloneRecord(oneChat);
        }
    }
	/// <summary>
	/// 设置数组
	/// </summary>
    private int FindMinNumber()
    {
        // Cocktail sort of keyNum in ascending order; the first entry that is not -1 is then
        // returned. Example: {-1, 3, -1, 9, -1} sorts to {-1, -1, -1, 3, 9} and gives 3, and all
        // -1 gives -1. Overwriting keyNum does no harm, because StringHandle refills it on every
        // pass.
        int low = 0;
        int high = MaxLength - 1;
        bool swapped = true;
        int k;
        while (swapped)
        {
            swapped = false;
            for (k = low; k < high; k++)
            {
                if (keyNum[k] > keyNum[k + 1])
                {
                    int tmp = keyNum[k];
                    keyNum[k] = keyNum[k + 1];
                    keyNum[k + 1] = tmp;
                    swapped = true;
                }
            }

            // After each forward pass the largest remaining value is in place, and after each
            // backward pass the smallest, so both bounds shrink.
            --high;
            for (k = high; k > low; k--)
            {
                if (keyNum[k] < keyNum[k - 1])
                {
                    int tmp = keyNum[k];
                    keyNum[k] = keyNum[k - 1];
                    keyNum[k - 1] = tmp;
                    swapped = true;
                }
            }

            ++low;
        }

        for (int i = 0; i < MaxLength; i++)
        {
            if (keyNum[i] != -1)
            {
                return keyNum[i];
            }
        }
        return -1;
    }

    /// <summary>
    /// vip发言
    /// </summary>
    /// <param name="str"></param>
    private void vipPlayer(ref string str, OneChatMessage oneChat)
    {
        string subStr = string.Empty;
        int vipLength = 3;
        int position = 0; 
        // The VIP marker is looked for at a fixed offset, one value when the local player sent a
        // private message and another otherwise. str must be at least that offset plus 3
        // characters long, or Substring throws.
        if (FTPlayerLocal.roleInfo.m_RoleID == oneChat.roleId && oneChat.is_private)
        {
            position = 17;
            subStr = str.Substring(position, vipLength);
        }
        else
        {
            position = 15;
            subStr = str.Substring(position, vipLength);
        }
        // If the marker is there, the text before it becomes plain text, the three marker
        // characters are dropped, and an icon named after the sender's VIP grade is added.
        // Otherwise str is left untouched.
        if (subStr.Equals("vip"))
        {
            string str_tmp = str.Substring(0, position);
            TextStruct s = new TextStruct();
            s.info = str_tmp;
            s.type = TextType.None;
            str_list.Add(s);
            str = str.Remove(0, position + vipLength);

            // vip
            TextStruct icon_s = new TextStruct();
            icon_s.info = "vip_chat_" + oneChat.vip_grade.ToString();
            icon_s.type = TextType.Icon;
            str_list.Add(icon_s);
        }
    }

    /// <summary>
    /// 玩家名称
    /// </summary>
    /// <param name="str"></param>
    private void PlayerName(ref string str, OneChatMessage oneChat)
    {
        // 角色名
        string player_name = string.Empty;
        int roleId = 0;
        // The linked name is the recipient when the local player sent a private message, and the
        // sender when someone else wrote the message. The local player's own other messages get no
        // link.
        if (FTPlayerLocal.roleInfo.m_RoleID == oneChat.roleId && oneChat.Id == ChannelType.Privates)
        {
            player_name = oneChat.private_name;
            roleId = oneChat.rece_roleId;
        }
        else if (FTPlayerLocal.roleInfo.m_RoleID != oneChat.roleId)
        {
            player_name = oneChat.send_Name;
            roleId = oneChat.roleId;
        }
        if (player_name == string.Empty)
        {
            return;
        }
        // 角色名
        int index = str.IndexOf(player_name);
        // Only the first occurrence of the name is used. Everything before it, and the name
        // itself, becomes one link token, so prefix text is part of the same clickable label.
        if (index < 0)
        {
            Helper.LogError("read player name fail!!!");
            return;
        }
        int nameEnd = index + player_name.Length;
        string str_tmp = str.Substring(0, nameEnd);
        TextStruct s = new TextStruct();
        s.info = str_tmp;
        // The token carries the function name PrivateChat and the target role id, which the
        // label's ChatPopupEvent later receives.
        s.funtionName = "PrivateChat";
        s.content = player_name;
        s.type = TextType.Select;
        s.roleId = roleId;
        s.vip_lv = oneChat.vip_grade;
        str_list.Add(s);
        str = str.Remove(0, nameEnd);
    }
    /// <summary>
    /// 解析表情格式
    /// </summary>
    /// <param name="str">句子</param>
    /// <param name="key">对比的头格式</param>
    /// <param name="star">从那里开始截取</param>
    /// <param name="length">截取长度</param>
    private void CheckingFace(ref string str, string key, int star, int length, bool is_face)
    {
        int result = 0;
        // If the text is too short to hold the key plus four digits, the whole remainder becomes
        // plain text and parsing ends.
        if (str.Length < key.Length + length)
        {
            TextStruct s = new TextStruct();
            s.info = str.Substring(0, str.Length);
            s.type = TextType.None;
            str_list.Add(s);
            str = str.Remove(0, str.Length);
            return;
        }
        // The digits are read right after the key; star equals the key length at both call sites.
        bool is_f = isNumberic(str.Substring(star, length), ref result);
        bool is_vip = PlayerVipMessage.getInterface().getVip().m_viplv > 0 ? true : false;

        // Accepted codes run from 1101 to 1148 inclusive, and VIP faces also need the local
        // player's VIP level above 0. On rejection only the key is emitted as text, and the digits
        // are parsed as ordinary text on the next pass. Example: for a non-VIP player,
        // 'imgvip1120' shows 'imgvip' and then '1120' as text.
        if (!is_f || result > 1148 || (result < 1101 || (!is_vip && is_face)))
        {
            TextStruct s = new TextStruct();
            s.info = str.Substring(0, key.Length);
            s.type = TextType.None;
            str_list.Add(s);
            str = str.Remove(0, key.Length);
            return;
        }

        // 解析
        if (is_f)
        {
            // Removes the key and exactly four digits. The sprite name is the code, with a vip
            // prefix for VIP faces.
            str = str.Remove(0, key.Length + 4);
            TextStruct s = new TextStruct();
            if (is_face)
            {
                s.info = "vip" + result.ToString();
            }
            else
            {
                s.info = result.ToString();
            }
            s.type = TextType.Face;
            str_list.Add(s);
        }
    }

    /// <summary>
    /// Returns true with the parsed value, or false with result -1 after logging the conversion
    /// exception.
    /// </summary>
    private bool isNumberic(string str, ref int result)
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
    /// 复制label,修改pos
    /// </summary>
    /// <param name="text"></param>
    private Vector3 CloneLabel(string text, ChannelType channel)
    {
        // Places as much of text as fits on the current line, then recurses with the remainder on
        // a fresh line until nothing is left, and returns the cursor after the last piece.
        UILabel label = Instantiate(m_template_label) as UILabel;
        label.gameObject.SetActive(true);
		label.name = compName + mLine.ToString() + "label";
		// The H suffix marks the element that starts a line; FindHight uses it to decide which
		// lines to realign.
		if(pos.x == 0)
		{
			label.name = compName + mLine.ToString() + "labelH";
		}
        label.transform.parent = m_template_label.transform.parent;
        label.transform.position = m_template_label.transform.position;
        label.transform.localScale = m_template_label.transform.localScale;
        UIFont font = label.font;
        float s = label.transform.localScale.x;
        float s_y = label.transform.localScale.y + 2;
        // The remaining width is converted into unscaled font units. Example: MaxWidth 330, pos.x
        // 100 and label scale 20 give 11.5.
        float width = (MaxWidth - pos.x) / s;
        string str = font.WrapText(text, width, 1, true);
        // The remainder is the input minus as many characters as WrapText returned for this line.
        text = text.Remove(0, str.Length);
        label.text = str;
        label.transform.localPosition = pos;
        // The cursor advances by the rendered width times the label scale.
        pos += new Vector3(label.relativeSize.x * s, 0, 0);
        if (channel == ChannelType.System)
        {
            label.color = Color.red;
        }
        else if (channel == ChannelType.Word)
        {
            label.color = new Color(0.98f, 0.6f, 0.09f);
        }
        if (text.Length > 0)
        {
			mLine++;
            // A wrap moves y down by the label height plus 2 and resets x and z to 0 before the
            // recursive call places the next line.
            pos = new Vector3(0, pos.y - s_y, 0);
			CloneLabel(text, channel);
        }
        return pos;
    }

    /// <summary>
    /// 复制表情,修改pos
    /// </summary>
    /// <param name="text"></param>
    private Vector3 CloneFace(string text)
    {
        UISprite sprite = Instantiate(m_template_sprite) as UISprite;
        sprite.gameObject.SetActive(true);
        sprite.transform.parent = m_template_sprite.transform.parent;
        sprite.transform.position = m_template_sprite.transform.position;
        // Faces are fixed at 56 by 56. A face that does not fit in the remaining width starts a
        // new line at x 0 with y unchanged, and FindHight later moves that line below the previous
        // one.
        sprite.transform.localScale = new Vector3(56, 56, 1);
        sprite.spriteName = text;
        float x = pos.x + sprite.transform.localScale.x;
        if ((int)x > MaxWidth)
        {
            ++mLine;
            pos = new Vector3(0, pos.y, pos.z);
        }
        // The name is set after the wrap check, so it carries the line the face actually ends up
        // on.
        sprite.name = compName + mLine.ToString() + "sprite";
		if(pos.x == 0)
		{
			sprite.name = compName + mLine.ToString() + "spriteH";
		}
        sprite.transform.localPosition = pos;
        pos += new Vector3(sprite.transform.localScale.x, 0, 0);
        return pos;
    }
    
    /// <summary>
    /// 复制录音Object
    /// </summary>
    private Vector3 CloneRecord(OneChatMessage oneChat)
    {
        // Voice records go into the same parent as the face sprites and get the same names, so
        // FindHight and Length_ treat them as sprite-height elements.
        GameObject record_obj = Instantiate(m_template_record) as GameObject;
        record_obj.SetActive(true);
        record_obj.transform.parent = m_template_sprite.transform.parent;
        record_obj.transform.position = m_template_sprite.transform.position;
        record_obj.transform.localScale = Vector3.one;
        // The scale of the brack child is the width used both for the wrap check and for advancing
        // the cursor.
        UISprite sprite = record_obj.transform.Find("brack").GetComponent<UISprite>();
        if (sprite == null)
        {
            Helper.LogError("ChatTextImage.cs CloneRecord Function sprite is null..");
            return Vector3.zero;
        }
        UILabel time_l = record_obj.transform.Find("Label").GetComponent<UILabel>();
        time_l.text = oneChat.m_record.second.ToString()+" ''";
        // The duration label sits at a fixed offset inside the record object.
        time_l.transform.localPosition = new Vector3(60, -14, -10);

        RecordClick_Listen cl = record_obj.AddComponent<RecordClick_Listen>();
        cl.recordId = oneChat.m_record.recordId;
        cl.play_state = RecordClick_Listen.RecordState.RecordState_normal;
        // The click listener starts in the normal state, or in the off state when is_tell_sever is
        // false.
        if (!oneChat.m_record.is_tell_sever)
        {
            cl.play_state = RecordClick_Listen.RecordState.RecordState_off;
        }
        
        float x = pos.x + sprite.transform.localScale.x;
        if ((int)x > MaxWidth)
        {
            ++mLine;
            pos = new Vector3(0, pos.y, pos.z);
        }
        record_obj.name = compName + mLine.ToString() + "sprite";
        if (pos.x == 0)
        {
            record_obj.name = compName + mLine.ToString() + "spriteH";
        }
        record_obj.transform.localPosition = pos;
        pos += new Vector3(sprite.transform.localScale.x, 0, 0);

        return pos;

    }

    /// <summary>
    /// 复制图片
    /// </summary>
    private void CloneIcon(string text)
    {
        UISprite sprite = Instantiate(m_template_icon) as UISprite;
        sprite.gameObject.SetActive(true);
        sprite.transform.parent = m_template_sprite.transform.parent;
        sprite.transform.position = m_template_sprite.transform.position;
        // Icons are 31 by 17 and never wrap.
        sprite.transform.localScale = new Vector3(31, 17, 1);
        sprite.spriteName = text;
        // Icon names have no H variant, so an icon alone never counts as the start of a line in
        // FindHight.
        sprite.name = compName + mLine.ToString() + "Icon";
        float x = sprite.transform.localScale.x;
        sprite.transform.localPosition = pos;
        pos += new Vector3(x, 0, 0);
        return;
    }

	/// <summary>
	/// 创建高亮label
	/// </summary>
    private void CloneCollisionLabel(TextStruct text, ChannelType channel)
    {
        // Link labels are never split. If the text does not fit in what is left of the line, the
        // whole label moves to a new line.
        UILabel label = Instantiate(m_template_label) as UILabel;
        label.gameObject.SetActive(true);
        label.transform.parent = m_template_label.transform.parent;
        label.transform.position = m_template_label.transform.position;
        label.transform.localScale = m_template_label.transform.localScale;
        UIFont font = label.font;
        float s = label.transform.localScale.x;
        float sY = label.transform.localScale.y + 2;
        label.maxLineCount = 1;
        float width = (MaxWidth - pos.x) / s;
        // WrapText only tests whether the full text fits; the label always shows the whole text.
        string str = font.WrapText(text.info, width, 1, true);
        label.text = text.info.ToString();
        if (channel == ChannelType.System)
        {
            label.color = Color.red;
        }
        else if (channel == ChannelType.Word)
        {
            label.color = new Color(0.98f, 0.6f, 0.09f);
        }
        // The collider makes the label clickable, and its center is moved to z -3 below.
        BoxCollider col = NGUITools.AddWidgetCollider(label.gameObject);
        if (str.Length < text.info.Length)
        {
            ++mLine;
            pos = new Vector3(0, pos.y - sY, 0);
        }
        label.transform.localPosition = pos;
        // Named after the possible line change, so FindHight sees the label on its final line.
        label.name = compName + mLine.ToString() + "label";
        if (pos.x == 0)
        {
            label.name = compName + mLine.ToString() + "labelH";
        }
        if (col)
        {
            col.center = new Vector3(col.center.x, col.center.y, -3);
        }
        // ChatPopupEvent receives the whole token, including the function name and ids set by the
        // parser, as the data for a click.
        ChatPopupEvent pop = label.gameObject.AddComponent<ChatPopupEvent>();
        pop.textDetail = text;
        // UIDragPanelContents lets a drag that starts on a link still scroll the panel.
        UIDragPanelContents drageEvent = label.gameObject.AddComponent<UIDragPanelContents>();
        if (drageEvent == null)
        {
            Helper.LogError("ChatTextImage.cs add UIDragPanelContents faill ,,,,");
        }
        float x = label.relativeSize.x * s;
        pos += new Vector3(x, 0, 0);
    }

	/// <summary>
	/// 克隆下横线
	/// </summary>
	private void CloneUnderline(UILabel label, string color)
	{
		// Builds an underline from underscores: the label's width is divided by the width of one
		// underscore, both measured with scale plus 2. Example: width 100 and underscore width 10
		// give 10 added underscores after the first, 11 in all. The color code goes in front and
		// the copy sits 14 units below the label.
		float size = label.relativeSize.x * (label.transform.localScale.x + 2);
        UILabel label_ = Instantiate(label) as UILabel;
        label_.name = label.name;
        label_.transform.parent = label.transform.parent;
        label_.transform.localPosition = label.transform.localPosition;
        label_.transform.localScale = label.transform.localScale;
        label_.text = "_";
		float line_size = label_.relativeSize.x * (label_.transform.localScale.x + 2);
        label_.text = color + "_";
		int underscoreCount = (int)(size / line_size);
	    for (int i = 0; i < underscoreCount; i++)
		{
			label_.text += "_";
		}
		label_.transform.localPosition += new Vector3(0,-14,0);
		return;
	}

    /// <summary>
    /// 获取图片名
    /// </summary>
    /// <param name="text"></param>
    /// <returns></returns>
    private string getImageName(string text)
    {
        // Skips a three-character prefix and returns the text up to the first semicolon; the input
        // must contain one after that prefix, or Substring throws.
        text = text.Remove(0, 3);
        int a = text.IndexOf(";");
        string str = text.Substring(0, a);
        return str;
    }

    /// <summary>
    /// 超链接
    /// </summary>
    private void getSelectName(ref string text)
    {
        int index = text.IndexOf(";");
        // Handles '#select<id>;'. Without any semicolon, only the seven-character key becomes
        // plain text.
        if (index == -1)
        {
            TextStruct tmp = new TextStruct();
            tmp.info = text.Substring(0, 7);
            tmp.type = TextType.None;
            str_list.Add(tmp);
            text = text.Remove(0, 7);
        }
        else
        {
            // 读取数
            string str1 = text.Substring(7, index - 7);
            // The id lies between the key and the first semicolon; the key has no semicolon, so
            // index is at least 7. Example: '#select1001;rest' gives '1001' and leaves 'rest'.
            int result = 0;
            isNumberic(str1, ref result);
            UInt32 tmp_id = (UInt32)result;
            Type_Object tmp_obj = Local_Type_Object.getInstance().GetObj(tmp_id);
            // An unknown item id also turns only the key into plain text.
            if (tmp_obj == null)
            {
                TextStruct tmp = new TextStruct();
                tmp.info = text.Substring(0, 7);
                tmp.type = TextType.None;
                str_list.Add(tmp);
                text = text.Remove(0, 7);
                return;
            }
            // The link text is the item name between two localized border strings, colored with
            // the item's color code and closed with [-].
            str1 = Localization.Localize("goodsBorder 0") + tmp_obj.m_name + Localization.Localize("goodsBorder 1");
            str1 = tmp_obj.s_color + str1 + "[-]";
            TextStruct link = new TextStruct();
            link.info = str1;
            link.funtionName = "DebugLog";
            link.content = str1;
            link.typeId = tmp_id;
            link.type = TextType.Select;
            str_list.Add(link);
            text = text.Remove(0, index + 1);
        }
        return;
    }

	/// <summary>
	/// 找聊天框的高度
	/// </summary>
	private void FindHight()
	{
		bool is_find = false;
		bool is_findH = false;
		bool is_labelFindH = false;
		for(int i = 0;i <= mLine;i++)
		{
            string str = compName + itemId.ToString();
			// The message's children are fetched again for every line.
			Transform[] chatImageTran = this.transform.Find(str).GetComponentsInChildren<Transform>();
			string labelName = compName + i.ToString() + "label";	
			string spriteName = compName + i.ToString() + "sprite";
            string iconName = compName + i.ToString() + "Icon";
			for(int j = 0;j < chatImageTran.Length;j++)
			{
				if(chatImageTran[j].name.Equals(spriteName))
				{
					is_find = true;
				}
				
				if(chatImageTran[j].name.Equals(spriteName + "H"))
				{
					is_findH = true;
				}
				
				if(chatImageTran[j].name.Equals(labelName + "H"))
				{
					is_labelFindH = true;
				}
			}
            // A first line led by a label and holding a face drops below the previous message by a
            // face-sized step, or to y -16 when this is the first message.
            if (is_labelFindH && is_find && i == 0)
            {
                Vector3 vec = Vector3.zero;
                if (oneMessge_List.Count <= 0)
                {
                    vec = new Vector3(0, -16, 0);
                }
                else
                {
                    vec = FindUpItemImgVec(true);
                }
                for (int j = 0; j < chatImageTran.Length; j++)
                {
                    if (chatImageTran[j].name.Equals(labelName + "H"))
                    {
                        chatImageTran[j].localPosition = new Vector3(
                        chatImageTran[j].localPosition.x, vec.y,
                        chatImageTran[j].localPosition.z);

                    }
                    else if (chatImageTran[j].name.Equals(labelName))
                    {
                        chatImageTran[j].localPosition = new Vector3(
                        chatImageTran[j].localPosition.x, vec.y,
                        chatImageTran[j].localPosition.z);
                    }
                    else if (chatImageTran[j].name.Equals(spriteName))
                    {
                        chatImageTran[j].localPosition = new Vector3(
                        chatImageTran[j].localPosition.x, vec.y,
                        chatImageTran[j].localPosition.z);
                    }
                    else if (chatImageTran[j].name.Equals(iconName))
                    {
                        // On every realigned line, icons also move 2 units left and icon_offset_y
                        // below the line's y.
                        chatImageTran[j].localPosition = new Vector3(
                        chatImageTran[j].localPosition.x - 2, vec.y - icon_offset_y,
                        chatImageTran[j].localPosition.z);
                    }
                }
            }
            else if (is_labelFindH && is_find && i > 0)
            {
                // A later line led by a label and holding a face is placed a face-sized step below
                // line i-1.
                Vector3 vecImage = FindUpImgVec(i - 1,true);
                for (int j = 0; j < chatImageTran.Length; j++)
                {
                    if (chatImageTran[j].name.Equals(labelName + "H"))
                    {
                        chatImageTran[j].localPosition = new Vector3(
                        chatImageTran[j].localPosition.x, vecImage.y,
                        chatImageTran[j].localPosition.z);

                    }
                    else if (chatImageTran[j].name.Equals(labelName))
                    {
                        chatImageTran[j].localPosition = new Vector3(
                        chatImageTran[j].localPosition.x, vecImage.y,
                        chatImageTran[j].localPosition.z);
                    }
                    else if (chatImageTran[j].name.Equals(spriteName))
                    {
                        chatImageTran[j].localPosition = new Vector3(
                        chatImageTran[j].localPosition.x, vecImage.y,
                        chatImageTran[j].localPosition.z);
                    }
                    else if (chatImageTran[j].name.Equals(iconName))
                    {
                        chatImageTran[j].localPosition = new Vector3(
                        chatImageTran[j].localPosition.x - 2, vecImage.y - icon_offset_y,
                        chatImageTran[j].localPosition.z);
                    }
                }
            }
            else if (is_labelFindH && !is_find)
            {
                // A line led by a label and holding no face: the very first line of the first
                // message goes to y 0, and other lines use text-sized steps.
                Vector3 vecImage = Vector3.zero;
                if (oneMessge_List.Count <= 0 && i == 0)
                {
                    vecImage = new Vector3(0, 0, 0);
                }
                else if (i == 0)
                {
                    vecImage = FindUpItemImgVec(false);
                }
                else
                {
                    vecImage = FindUpImgVec(i - 1, false);
                }

                for (int j = 0; j < chatImageTran.Length; j++)
                {
                    if (chatImageTran[j].name.Equals(labelName + "H"))
                    {
                        chatImageTran[j].localPosition = new Vector3(
                        chatImageTran[j].localPosition.x, vecImage.y,
                        chatImageTran[j].localPosition.z);

                    }
                    else if (chatImageTran[j].name.Equals(labelName))
                    {
                        chatImageTran[j].localPosition = new Vector3(
                        chatImageTran[j].localPosition.x, vecImage.y,
                        chatImageTran[j].localPosition.z);
                    }
                    else if (chatImageTran[j].name.Equals(iconName))
                    {
                        chatImageTran[j].localPosition = new Vector3(
                        chatImageTran[j].localPosition.x - 2, vecImage.y - icon_offset_y,
                        chatImageTran[j].localPosition.z);
                    }
                }
            }
            else if (is_findH)
            {
                if (i == 0)
                {
                    continue;
                }
                Vector3 vec = FindUpImgVec(i - 1,true);
                for (int j = 0; j < chatImageTran.Length; j++)
                {
                    if (chatImageTran[j].name.Equals(spriteName + "H"))
                    {
                        chatImageTran[j].localPosition = new Vector3(
                        chatImageTran[j].localPosition.x, vec.y,
                        chatImageTran[j].localPosition.z);

                    }
                    else if (chatImageTran[j].name.Equals(spriteName))
                    {
                        chatImageTran[j].localPosition = new Vector3(
                        chatImageTran[j].localPosition.x, vec.y,
                        chatImageTran[j].localPosition.z);

                    }
                    else if (chatImageTran[j].name.Equals(labelName + "H"))
                    {
                        chatImageTran[j].localPosition = new Vector3(
                        chatImageTran[j].localPosition.x, vec.y,
                        chatImageTran[j].localPosition.z);

                    }
                    else if (chatImageTran[j].name.Equals(labelName))
                    {
                        chatImageTran[j].localPosition = new Vector3(
                        chatImageTran[j].localPosition.x, vec.y,
                        chatImageTran[j].localPosition.z);
                    }
                    else if (chatImageTran[j].name.Equals(iconName))
                    {
                        chatImageTran[j].localPosition = new Vector3(
                        chatImageTran[j].localPosition.x - 2, vec.y - icon_offset_y,
                        chatImageTran[j].localPosition.z);
                    }
                }
            }

            // The flags are reset so each line is judged only by its own elements; a line that
            // matches no case keeps its positions.
            is_find = false;

            is_labelFindH = false;
            is_findH = false;
		}
		
	}

	/// <summary>
	/// 取聊天框的高度最小值
	/// </summary>
	private float Length_()
	{
        // Estimates the content height from the newest message: the y of an element on its last
        // line plus padding.
        if (oneMessge_List == null)
        {
            return 0;
        }
		bool is_find = false;
		Vector3 vec = Vector3.zero;
		
		if (oneMessge_List.Count == 0)
		{
			return 0;
		}
		OneMessage one = oneMessge_List[oneMessge_List.Count - 1];
        Transform[] chatImageTran = one.obj.GetComponentsInChildren<Transform>();
		// The last matching child in hierarchy order supplies the y.
		for(int i = 0;i < chatImageTran.Length;i++)
		{
			if(chatImageTran[i].name.Equals(compName + one.line + "spriteH")
			||chatImageTran[i].name.Equals(compName + one.line + "sprite"))
			{
				is_find = true;
			}
			if(chatImageTran[i].name.Equals(compName + one.line + "labelH")
			||chatImageTran[i].name.Equals(compName + one.line + "spriteH")
			||chatImageTran[i].name.Equals(compName + one.line + "label")
			||chatImageTran[i].name.Equals(compName + one.line + "sprite"))
			{
				vec = chatImageTran[i].localPosition;
			}
		}
		// Example: a last-line label at y -200 gives 200 + 18 + 20 = 238; with a sprite on that
		// line the padding is 26 instead of 20, giving 244. With no match y stays 0 and the result
		// is 38.
		float length = Mathf.Abs(vec.y) + 18;
		if(is_find)
		{
			length = length + 26;
		}else{
			length = length + 20;
		}
		is_find = false;
		return length;
	}

    /// <summary>
    /// 找sprite的高度
    /// </summary>
    /// <param name="line">第几行</param>
    private Vector3 FindUpImgVec(int line,bool is_face)
    {
        // Returns the y for the line after the given line of the current message, and moves pos
        // down by the same step.
        string str = compName + itemId.ToString();
        Transform[] chatImageTran = this.transform.Find(str).GetComponentsInChildren<Transform>();
        string spriteName = compName + line.ToString() + "sprite";
        string lableName = compName + line.ToString() + "label";
        bool is_one = false;
        Vector3 vec = Vector3.zero;
        for (int j = 0; j < chatImageTran.Length; j++)
        {
            // A sprite on the line wins and ends the search; otherwise the last label found is
            // used.
            if (chatImageTran[j].name.Equals(spriteName) || chatImageTran[j].name.Equals(spriteName + "H"))
            {
                is_one = true;
                vec = chatImageTran[j].localPosition;
                break;
            }
            else if (chatImageTran[j].name.Equals(lableName) || chatImageTran[j].name.Equals(lableName + "H"))
            {
                is_one = false;
                vec = chatImageTran[j].localPosition;
            }
        }
        // Steps are 56 for a face line and 40 otherwise after a sprite line, and 40 for a face
        // line and 25 otherwise after a label line. Example: previous line is a label at -25 and
        // the new line holds a face, so the new y is -65.
        if (is_one )
        {
			if(is_face)
			{
				vec += new Vector3(0, -56, 0);
				pos += new Vector3(0, -56, 0);
			}else{
				vec += new Vector3(0, -40, 0);
				pos += new Vector3(0, -40, 0);
			}
        }
		else if(is_face)
		{
			vec += new Vector3(0, -40, 0);
			pos += new Vector3(0, -40, 0);
		}else{
			vec += new Vector3(0, -25, 0);
			pos += new Vector3(0, -25, 0);
        }
        return vec;
    }

    /// <summary>
    /// Works like FindUpImgVec but measures from the last line of the previous message.
    /// oneMessge_List must not be empty; FindHight checks this before calling.
    /// </summary>
    private Vector3 FindUpItemImgVec(bool is_face)
    {
        bool is_one = false;
        bool is_two = false;
        OneMessage one = oneMessge_List[oneMessge_List.Count - 1];
        Transform[] chatImageTran = one.obj.GetComponentsInChildren<Transform>();
        string spriteName = compName + one.line.ToString() + "sprite";
        string lableName = compName + one.line.ToString() + "label";
        string iconName = compName + one.line.ToString() + "Icon";
        Vector3 vec = Vector3.zero;
		
        for (int j = 0; j < chatImageTran.Length; j++)
        {
            if (chatImageTran[j].name.Equals(spriteName) || chatImageTran[j].name.Equals(spriteName + "H"))
            {
                is_one = true;
                vec = chatImageTran[j].localPosition;
                break;
            }
            else if (chatImageTran[j].name.Equals(lableName) || chatImageTran[j].name.Equals(lableName + "H"))
            {
                is_one = false;
                vec = chatImageTran[j].localPosition;
            }
            else if (chatImageTran[j].name.Equals(iconName))
            {
                is_two = true;
            }
        }
        if (is_one)
        {
			if(is_face)
			{
				vec += new Vector3(0, -56, 0);
				pos += new Vector3(0, -56, 0);
			}else{
				vec += new Vector3(0, -40, 0);
				pos += new Vector3(0, -40, 0);
			}
        }
		else if(is_face) 
		{
			vec += new Vector3(0, -40, 0);
			pos += new Vector3(0, -40, 0);
		}else if (is_two) {
            vec += new Vector3(0, -30, 0);
            pos += new Vector3(0, -30, 0);
        }
        else
        {
            vec += new Vector3(0, -25, 0);
            pos += new Vector3(0, -25, 0);
        }
        return vec;
    }

    /// <summary>
    /// Handles '#team&lt;teamId&gt;;&lt;fbId&gt;;&lt;difficulty&gt;;'. Example:
    /// '#team12;305;2;next' gives team 12, entry 305 and difficulty 2, and leaves 'next'.
    /// </summary>
    private void splitTeam(ref string str, OneChatMessage oneChat)
    {
        int teamId = 0;
        int fbId = 0;
        int hardLv = 0;
        // #team;
        string rest = str.Remove(0, 5);
        // 读组队id, 副本ID, 副本难度
        if (!ReadTeamField(ref rest, out teamId)
            || !ReadTeamField(ref rest, out fbId)
            || !ReadTeamField(ref rest, out hardLv))
        {
            // If any field is missing or not a number, only the five-character key becomes text
            // and parsing resumes right after it.
            TextStruct tmp = new TextStruct();
            tmp.info = str.Substring(0, 5);
            tmp.type = TextType.None;
            str_list.Add(tmp);
            str = str.Remove(0, 5);
            return;
        }
        if (hardLv > 3)
        {
            hardLv = 3;
        }
        if (hardLv < 0)
        {
            hardLv = 0;
        }
        str = rest;

        // Emits two tokens: colored plain text with the entry's name and localized difficulty,
        // then a clickable ClickJionTeam token that carries the three values.
        FBDetail detail = FBManage.getInitialize().getNowChooseFBDetail(10, 1, fbId);
        string name = Localization.Localize("goodsBorder 0") + detail.name + Localization.Localize("goodsBorder 1");
        string names = fbcolor[hardLv] + name + Localization.Localize("hard " + hardLv.ToString());
        names += Localization.Localize("fb team go");
        TextStruct text = new TextStruct();
        text.info = names;
        text.type = TextType.None;
        str_list.Add(text);
        TextStruct textChange = new TextStruct();
        textChange.info = Localization.Localize("click team go");
        textChange.type = TextType.Select;
        textChange.fbId = fbId;
        textChange.fblv = hardLv;
        textChange.teamId = teamId;
        textChange.funtionName = "ClickJionTeam";
        str_list.Add(textChange);
    }

    /// <summary>
    /// Reads one integer ending in a semicolon. On failure it returns false and leaves str
    /// untouched; on success it consumes the field and its semicolon. An empty field fails.
    /// </summary>
    private bool ReadTeamField(ref string str, out int value)
    {
        value = 0;
        int len = str.IndexOf(";");
        if (len < 0 || !int.TryParse(str.Substring(0, len), out value))
        {
            return false;
        }
        str = str.Remove(0, len + 1);
        return true;
    }

    /// <summary>
    /// 解析物品
    /// </summary>
    private void splitGoods(ref string str, OneChatMessage oneChat)
    {
        // Handles '#equip<itemId>;' with the same plain-text results as getSelectName on a missing
        // semicolon or unknown id, then reads an optional GM id after the item.
        int index = str.IndexOf(";");
        if (index == -1)
        {
            TextStruct tmp = new TextStruct();
            tmp.info = str.Substring(0, 6);
            tmp.type = TextType.None;
            str_list.Add(tmp);
            str = str.Remove(0, 6);
        }
        else
        {
            // 读取数
            string str1 = str.Substring(6, index - 6);
            int result = 0;
            isNumberic(str1, ref result);
            UInt32 tmp_id = (UInt32)result;
            Type_Object tmp_obj = Local_Type_Object.getInstance().GetObj(tmp_id);
            if (tmp_obj == null)
            {
                TextStruct tmp = new TextStruct();
                tmp.info = str.Substring(0, 6);
                tmp.type = TextType.None;
                str_list.Add(tmp);
                str = str.Remove(0, 6);
                return;
            }
            str1 = Localization.Localize("goodsBorder 0") + tmp_obj.m_name + Localization.Localize("goodsBorder 1");
            str1 = tmp_obj.s_color + str1 + "[-]";
            TextStruct link = new TextStruct();
            link.info = str1;
            // Unlike #select links, item links also carry the sender's role id and the GM id.
            link.roleId = oneChat.roleId;
            link.funtionName = "DebugLog";
            link.content = "111111";
            link.type = TextType.Select;
            link.typeId = tmp_obj.m_id;
            str = str.Remove(0, index + 1);
            // splitGMId consumes text up to the next semicolon. Example: '#equip2001;99;hi' gives
            // GM id 99 and leaves 'hi'. In '#equip2001;hi;x' the text 'hi;' is consumed and the GM
            // id is 0.
            link.GMId = splitGMId(ref str);
            str_list.Add(link);
        }
    }

    /// <summary>
    /// Returns 0 and consumes nothing when no semicolon is left; otherwise the field is consumed
    /// even when it is not a number.
    /// </summary>
    private Int64 splitGMId(ref string str)
    {
        int index = str.IndexOf(";");
        if (index < 0)
        {
            return 0;
        }
        string gmIdText = str.Substring(0, index);
        str = str.Remove(0, index + 1);
        Int64 gmId;
        if (!Int64.TryParse(gmIdText, out gmId))
        {
            return 0;
        }
        return gmId;
    }

    /// <summary>
    /// 加碰撞器
    /// </summary>
    public void BoxColliderClear()
    {
        // Returns early when there is no border object or no message.
        if (chatBorder_obj == null || oneMessge_List == null
            || oneMessge_List.Count == 0)
        {
            return;
        }
        float add_x = 30;
        if (UICamera.currentCamera == null)
        {
            Helper.LogError("BoxColliderClear error!ui camera is null!");
            return;
        }
        // Builds a screen-space rectangle from the border's screen position and its local scale
        // times screenScale, with the left edge at border x minus width minus 30. Example: border
        // at screen x 500, scale x 200 and screenScale 1 give a rectangle starting at x 270 that
        // is 200 wide.
        Vector3 border_pos = UICamera.currentCamera.WorldToScreenPoint(chatBorder_obj.transform.position);
        Vector3 border_scale = chatBorder_obj.transform.localScale;
        float x = border_scale.x * FTSceneManager.screenScale;
        float y = border_scale.y * FTSceneManager.screenScale;
        float l_x = border_pos.x - x - add_x;
        float l_y = border_pos.y;
        Rect border_rect = new Rect(l_x, l_y, x, y);
        for (int i = 0; i < oneMessge_List.Count; i++)
        {
            GameObject obj = oneMessge_List[i].obj;
            ChatPopupEvent[] pop = obj.GetComponentsInChildren<ChatPopupEvent>();
            for (int j = 0; j < pop.Length; j++)
            {
                if (pop[j] == null)
                {
                    continue;
                }
                // Every link in every message receives the same rectangle.
                pop[j].setBoxCollider(border_rect);
            }
        }
    }
    /// <summary>
    /// Drag-finished handler for the comprehensive channel. If a SpringPanel is still animating,
    /// OnFinishMove is deferred until the spring ends; otherwise it runs at once.
    /// </summary>
    public void onPress()
    {
        SpringPanel panel = NGUITools.FindInParents<SpringPanel>(gameObject);
        if (panel != null && panel.enabled)
        {
            panel.onFinished = OnFinishMove;
        }
        else
        {
            OnFinishMove();
        }
    }
    private void OnFinishMove()
    {
    }
}
