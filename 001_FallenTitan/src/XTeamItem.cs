/*
 * Fills one row of a team list. ReceiveTeamInfo sets the difficulty, the fb name and the team id,
 * places the sent players in slots "player 0" onward, and sets the row button's sprite to "return"
 * or "add". Click_Add_Cancel_Team reads that sprite name back to send SendLeaveMsg or
 * SendJoinTeamMsg through the team model. LateUpdate hides a player-details popup when a click
 * lands outside its area. LateUpdate and Click_Add_Cancel_Team rely on fields that Start fills in.
 */
using UnityEngine;
using System.Collections;
using System;
using PBMessage;
using FallenTitan;

public class XTeamItem : MonoBehaviour
{
	public static readonly int TEAM_MEMBER_COUNT_MAX = 4;
	
	private UnityEngine.Camera m_camera;
	private uint m_teamid;
    private uint m_hardlevel;
	private uint m_fbid;

	private BaseModel localmodel;

	
	/// <summary>
	/// Read-only; only setUserData sets it.
	/// </summary>
	public uint teamid
	{
		get
		{
			return m_teamid;
		}
	}

    private uint hardlevel
    {
        set { m_hardlevel = value; }
        get { return m_hardlevel; }
    }

	public uint fbid
	{
		get
		{
			return m_fbid;
		}
	}

    private UnityEngine.Transform panel_parent;
    private UnityEngine.Transform find_player_details;
	// Use this for initialization
	void Start () 
	{
		localmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Team);
        UIPanel p = NGUITools.FindInParents<UIPanel>(gameObject);
        panel_parent = p.transform.parent; 
        // The popup "Panel playerinfo" is a sibling of the enclosing UIPanel's parent, two levels
        // up from that panel.
        find_player_details = panel_parent.transform.parent.Find("Panel playerinfo");
        m_camera = NGUITools.FindInParents<UnityEngine.Camera>(gameObject);
        LoadDataFromDB();
    }
   
    private static void OnPanelOutFinished(UITweener t)
    {
        t.gameObject.SetActive(false);
    }
    void Awake()
    {
 
    }
    private bool LoadDataFromDB()
    {
        bool result = LocalConifg.getInstance().open("game.db");
        if (result == false)
        {
            Helper.LogError("open database failed");
        }
        return result;
    }
	// Update is called once per frame
	void LateUpdate () 
    {
        if (find_player_details.gameObject.activeSelf)
        {
            UnityEngine.Transform find_bg = find_player_details.transform.Find("GameObject");
            double bg_x = find_bg.position.x + 0.39;
            double bg_cx = find_bg.position.x + 0.98;
            double bg_y = find_bg.position.y + 0.02;
            double bg_cy = find_bg.position.y - 0.78;
             if (Input.GetMouseButtonDown(0))
            {
                UnityEngine.Vector3 mouse= m_camera.ScreenToWorldPoint(
 new UnityEngine.Vector3(Input.mousePosition.x, Input.mousePosition.y, Input.mousePosition.z));
              
                if (mouse.x > bg_x && mouse.x < bg_cx && mouse.y > bg_cy && mouse.y < bg_y)
                {
                    return;
                }
                else
                {
                    find_player_details.gameObject.SetActive(false);
                }
            }
        }
	}
	
    void Update()
    {
      
       
 
    }
	/// <summary>
	/// The difficulty sprite is named by the hard level number. The fb name comes from type_copy
	/// keyed by fbtypeID; the last row read wins, and "0" is the fallback value.
	/// </summary>
	public void ReceiveTeamInfo(GM_TeamInfo showteam,bool Mine)            //收到服务端send回来的接受当前副本所有队伍信息
    {
        string name = string.Empty;
        Transform find_sprites = this.gameObject.transform.Find("Sprite hard");
        UISprite sprite = find_sprites.GetComponent<UISprite>();
        sprite.spriteName = showteam.hardlevel.ToString();
        localItem item;
        LocalConifg.getInstance().getLocalItem("type_copy", showteam.fbtypeID, out item);
        while (item != null && item.read())
        {
            name = item.getByColumnName("name", "0");
        }
        item.close();
        UILabel item_name = this.gameObject.transform.Find("Label name").GetComponent<UILabel>();
        item_name.text = name.ToString();      
        UILabel item_id = this.gameObject.transform.Find("Label ID").GetComponent<UILabel>();
        item_id.text = showteam.teamID.ToString();
        UILabel item_hard = this.gameObject.transform.Find("Label hard").GetComponent<UILabel>();
        item_hard.text = "( " +  Localization.Localize("hard "+ showteam.hardlevel).ToString() + " )";
        //find the role
        for (int i = 0; i < showteam.players.Count; i++)
        {
            // Player i goes into slot "player i", so the team's player count must not exceed the
            // row's slots.
            showOnePlayer(showteam.players[i], i);
        }

        //find the button
        if(Mine)
        {
            Transform find_button = this.gameObject.transform.Find("Image Button");
            GTUIImageButton gt_button = find_button.GetComponent<GTUIImageButton>();
            gt_button.normalSprite = "return";
            gt_button.hoverSprite = "return";
            gt_button.pressedSprite = "return";
            UISprite image_button = find_button.GetComponentInChildren<UISprite>();
            image_button.spriteName = "return";
        }
        else
        {
            Transform find_button = this.gameObject.transform.Find("Image Button");
            GTUIImageButton gt_button = find_button.GetComponent<GTUIImageButton>();
            gt_button.normalSprite = "add";
            gt_button.hoverSprite = "add";
            gt_button.pressedSprite = "add";
            UISprite image_button = find_button.GetComponentInChildren<UISprite>();
            image_button.spriteName = "add";
        }
    }

    /// <summary>
    /// Fills one slot. It adds a 52x52 child named by profession id, one unit forward in z, and
    /// shows the role id, the level as "Lv n" and the player's name in the profession label. The
    /// head icon comes from type_profession's headicon column. The slot background switches to
    /// kuang_1 when the role id parsed back from the label equals the local player's.
    /// </summary>
    public void showOnePlayer(GM_TeamPlayerInfo playerinfo,int place)
    {
        string name = string.Empty;
        Transform find_bar = this.gameObject.transform.Find("player " + place);
        GameObject newobj = new GameObject(); 
        newobj.name= playerinfo.professionid.ToString();
        newobj.transform.parent = find_bar.transform;
        newobj.transform.localPosition = new Vector3(0, 0, -1);
        newobj.transform.localScale = new Vector3(52, 52, 1);
        Transform find_ID = find_bar.transform.Find("Label");
        UILabel ld = find_ID.GetComponent<UILabel>();
        ld.text = playerinfo.roleID.ToString();
        Transform find_lv = find_bar.transform.Find("Label lv");
        find_lv.gameObject.SetActive(true);
        UILabel lv = find_lv.GetComponent<UILabel>();
        
        lv.text = "Lv " + playerinfo.level.ToString();
       
        Transform find_pro = find_bar.transform.Find("Label profession");
        find_pro.gameObject.SetActive(true);
        UILabel pro = find_pro.GetComponent<UILabel>();
        string fbname = playerinfo.name;

        pro.text = fbname;

        localItem item;
        LocalConifg.getInstance().getLocalItem("type_profession", playerinfo.professionid, out item);
        if (item!= null && item.read())
        {
            name = item.getByColumnName("headicon", "0").ToString();
        }
        item.close();

        UITexture m_ico = newobj.AddComponent<UITexture>();
        StartCoroutine(setTexture(find_bar.gameObject,m_ico,name));
        Transform find_label = find_bar.transform.Find("Label");
        UILabel init = find_label.GetComponent<UILabel>();
        if (FTPlayerLocal.roleInfo.m_RoleID == System.Convert.ToInt32(init.text))
        {
            FTFunctionClass.ChangeSprite(find_bar.transform.Find("Background").gameObject, "kuang_1");
            
        }
    }
     /// <summary>
     /// Assigns into the first UITexture found under the slot instead of the passed one. It loads
     /// icon/&lt;name&gt; from the pak as a nested coroutine and waits for it before setting the
     /// texture and shader.
     /// </summary>
     public IEnumerator setTexture(GameObject obj, UITexture m_ico,string texturename)
    {
        m_ico = obj.GetComponentInChildren<UITexture>();

        if (m_ico != null)
        {
            PakFileManager pFileManger = PakFileManager.getInstance();
            if (pFileManger == null)
            {
                yield return 0;
            }
            TextureHolder holder = new TextureHolder();
            yield return StartCoroutine(pFileManger.getTextureFromPak("icon/" + texturename,holder));
            m_ico.mainTexture = holder.m_Texture;
            m_ico.shader = Shader.Find("Unlit/Transparent Colored");
        }

        yield return 0;
    }
    /// <summary>
    /// A "return" sprite sends SendLeaveMsg with no data. Any other sprite reads the team id from
    /// the sibling "Label ID" text, written by ReceiveTeamInfo, and sends SendJoinTeamMsg.
    /// </summary>
    public void Click_Add_Cancel_Team(GameObject btn_obj)
    {
        UISprite button_image = btn_obj.GetComponentInChildren<UISprite>();
        if (button_image.spriteName == "return")
        {
            localmodel.notifyfunction("SendLeaveMsg", null);
        }
        else
        {
            Transform find_ID = btn_obj.transform.parent.Find("Label ID");
            UILabel labelid = find_ID.GetComponent<UILabel>();
            uint teamid = Convert.ToUInt32(labelid.text);
            localmodel.notifyfunction("SendJoinTeamMsg", teamid);
        }
    }
    /// <summary>
    /// Stores the team id, difficulty and fb id, in that argument order.
    /// </summary>
    public void setUserData(uint date1, uint date2, uint date3)
    {
        m_teamid = date1;
        m_hardlevel = date2;
        m_fbid = date3;
    }
}
