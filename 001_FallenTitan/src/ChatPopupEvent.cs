/*
 * Handles clicks on a clickable span of chat text. OnClick calls the method named in
 * textDetail.funtionName through Unity's SendMessage, passing textDetail.content, so it reaches
 * DebugLog, PrivateChat or ClickJionTeam here or a method of the same name on another component of
 * the object. These handlers read the ids in textDetail to show an item dialog, the player menu or
 * the team window. setBoxCollider keeps the click area active only while the span's screen
 * position lies inside a given rect, and TextStruct and OneMessage carry the data for spans and
 * message rows.
 */
using UnityEngine;

//   聊天框弹出事件
public class ChatPopupEvent : MonoBehaviour {
 
	public TextStruct textDetail;
	private BoxCollider box = null;
    TeamSystem_Model model = null;
	// Use this for initialization
	void Start () {
		box = transform.GetComponent<BoxCollider>();
		if (box == null) 
		{
			Helper.LogError ("ChatPopupEvent.cs box is null....");
		}
	}

    // 按 按钮事件
    public void OnClick()
    {
        // A null detail or an empty function name is logged and nothing is sent; because of
        // DontRequireReceiver, a name with no matching method is ignored.
        if (textDetail == null || textDetail.funtionName == string.Empty)
        {
            Helper.LogError("ChatPopupEvent.cs textDetail is  null .....");
            return;
        }
        SendMessage(textDetail.funtionName,textDetail.content, SendMessageOptions.DontRequireReceiver);
       
    }
    //  Log 玩家资料
    public void DebugLog(string str)
    {
        bool isPlayer = false;
        // isPlayer tells the goods dialog whether the item's owner is the local player.
        if(textDetail.roleId == FallenTitan.FTPlayerLocal.roleInfo.m_RoleID)
        {
            isPlayer = true;
        }
        else
        {
            isPlayer = false;
        }

        // With both ids set it shows that owner's specific item, with only typeId set it opens the
        // dialog for the item type, and with typeId 0 it shows nothing.
        if(textDetail.GMId != 0 && textDetail.typeId!= 0)
        {
            UtilityDialogFactory.ShowGoodsDialog(textDetail.roleId,textDetail.GMId,textDetail.typeId,null,false,isPlayer);
        }
        else if (textDetail.GMId == 0 && textDetail.typeId != 0)
        {
            UtilityDialogFactory.ShowGoodsDialog(textDetail.typeId, 1, null, false);
        }
    }
    public void PrivateChat(string str)
    {
        PromptMessage.GetInterface().notifyPlayerFunction(textDetail.content,textDetail.roleId,textDetail.vip_lv);
    }
    // 点击队伍信息加入
    void ClickJionTeam()
    {
        // model is looked up on each click, so every click on this object opens the team window.
        if (textDetail != null)
        {
            model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_FbTeam) as TeamSystem_Model;

                    model.ChapterId = 0;
                    model.FbId = 0;
                    model.HardLevel = 0;
                    model.ChapterId = 1;
                    model.TeamId = textDetail.teamId;
                    model.IsInvite = true;
                      GTScene scene = FallenTitan.FTCharacterManager.GetManager().GetScene();
                      ZalveFen.GTWindowManager.OpenWindow(scene, "ui/scene_team_info/teamsystem", GTWindow.WindowLayer.SubWindow, typeof(foropenwindow));

        }
    }
    // 刷新位置
    public void setBoxCollider(Rect rect)
    {
        if (box == null)
        {
            return;
        }
        // Converts the world position to screen pixels with the UI camera; with rect
        // (0,0,400,300), a point at (200,350) is outside, so the collider is disabled and the span
        // cannot be clicked.
        Vector3 pos = UICamera.currentCamera.WorldToScreenPoint(transform.position);
        Vector2 vect = new Vector2(pos.x,pos.y);
        bool is_inBox = rect.Contains(vect);
        box.enabled = is_inBox;
    }
}
// 文本结构
public class TextStruct
{
    public TextType type;
    public string info;
    public string funtionName;
    public string content;
    public int line;
    public int roleId;
    public long GMId;
    public int eventType;
    public uint typeId;
    public int vip_lv;
    public int fbId; 
    public int fblv;
    public int teamId;
}

// 一个消息内容结构
public class OneMessage
{
    public GameObject obj;             // 发送管理器
    public Vector3 obj_postion;        // 发送管理器的位置
    public int itemId = 0;                        // 发送管理器代表的Id
    public Vector3 postion;   // 表示位置            
    public int line;          // 是第几行
    public float hight;   // 这一行的高度
}
