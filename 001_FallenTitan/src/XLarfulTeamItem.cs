/*
 * UI component for one row of a team list. ReceiveTeamInfo fills in the team id label, the member
 * count, a head icon taken from the first player's profession and an exit or add button. The
 * button click reads the button's sprite name to decide between a leave request and a join
 * request, both sent through the Model_FbTeam model fetched in Start. Start also opens game.db for
 * the profession lookup.
 */
using UnityEngine;
using System.Collections;

public class XLarfulTeamItem : MonoBehaviour {
    
    static public readonly int TEAM_MEMBER_COUNT_MAX = 4;
	private uint   m_teamid     = 0;
	private uint   m_hardlevel  = 0;
	private uint   m_fbid       = 0;
    private BaseModel localmodel;

    /// <summary>
    /// Tween-finished handler that hides the tweened object.
    /// </summary>
    static void OnPanelOutFinished(UITweener t)
    {
        t.gameObject.SetActive(false);
    }
	public uint teamid { get { return m_teamid; } }
	private uint hardlevel { get {  return m_hardlevel; } set{ m_hardlevel = value; } }
	public uint fbid { get { return m_fbid; } }
	// Use this for initialization
	void Start () {
        // Click_Add_Cancel_Team sends through this model, so clicks need Start to have run.
        localmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_FbTeam);
        LoadDataFromDB();
	}
	void Awake ()
	{

	}
	bool LoadDataFromDB ()
	{
		// A failed open is logged and returned; Start ignores the result.
		bool bret = LocalConifg.getInstance().open("game.db");
        if (!bret)
        {
            Helper.LogError("open database failed");
        }
		return bret;
	}
	// Update is called once per frame
	void Update () {
	}

    //非队长显示点击加入队伍，队长显示退出队伍
    public void ReceiveTeamInfo(PBMessage.GM_TeamInfo showteam, bool Mine)
    {
        string teambg = string.Empty;

        //TeamID
        UILabel TeamIDlabel = this.gameObject.transform.Find("Label ID").GetComponent<UILabel>();
        TeamIDlabel.text = showteam.teamID.ToString();

        //邀请(3/4)
        UILabel PlayerLabel = this.gameObject.transform.Find("Label").GetComponent<UILabel>();
        // The denominator is fixed text, e.g. three players show "3/4".
        PlayerLabel.text = showteam.players.Count.ToString() + "/4";

        //头像
        Transform teamsprite = this.gameObject.transform.Find("GameObject contain/show");
        localItem item;
        // The players list must hold at least one player, because the first player's profession
        // picks the icon.
        LocalConifg.getInstance().getLocalItem("type_profession", showteam.players[0].professionid, out item);
        if (null != item)
        {
            if (item.read())
            {
                // If the column is missing, "0" is used, so the texture path becomes "icon/0".
                teambg = item.getByColumnName("headicon", "0").ToString();
            }
        }
        // close() runs only when the lookup produced an item.
        if (null != item)
        {
            item.close();
        }
        // Runs as a coroutine, so the icon appears after the pak load finishes, not within this
        // call.
        StartCoroutine(setTexture(teamsprite.gameObject, teambg));

        //add or cancel
        if (Mine)
        {
            // Sets all three button states and the child sprite to "exit". The click handler later
            // reads the child sprite name to pick a leave request.
            GTUIImageButton Teamcontainbtn = this.gameObject.transform.Find("Image Button").GetComponent<GTUIImageButton>();
            Teamcontainbtn.normalSprite = "exit";
            Teamcontainbtn.hoverSprite = "exit";
            Teamcontainbtn.pressedSprite = "exit";
            UISprite btnspr = Teamcontainbtn.GetComponentInChildren<UISprite>();
            btnspr.spriteName = "exit";
        }
        else
        {
            // Same as above with "add", which makes the click handler send a join request.
            GTUIImageButton Teamcontainbtn = this.gameObject.transform.Find("Image Button").GetComponent<GTUIImageButton>();
            Teamcontainbtn.normalSprite = "add";
            Teamcontainbtn.hoverSprite = "add";
            Teamcontainbtn.pressedSprite = "add";
            UISprite btnspr = Teamcontainbtn.GetComponentInChildren<UISprite>();
            btnspr.spriteName = "add";
        }
    }

    public IEnumerator setTexture(GameObject obj, string texturename)
    {
        UITexture m_ico = obj.GetComponentInChildren<UITexture>();

        if (m_ico != null)
        {
            PakFileManager pFileManger = PakFileManager.getInstance();
            if (pFileManger == null)
            {
                yield return 0;
            }
            TextureHolder holder = new TextureHolder();
            // Waits for the pak load, which fills holder.m_Texture.
            yield return StartCoroutine(pFileManger.getTextureFromPak("icon/" + texturename, holder));
            m_ico.mainTexture = holder.m_Texture;
            m_ico.shader = Shader.Find("Unlit/Transparent Colored");
        }
        yield return 0;
    }

    //某一个队伍的点击加入
	public void Click_Add_Cancel_Team(GameObject btn_obj)
	{
        //点击音效
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

        //退出部队
        UISprite btnspr = btn_obj.GetComponentInChildren<UISprite>();
        // The sprite name set by ReceiveTeamInfo decides the action: "exit" leaves the team and
        // anything else tries to join.
        if (btnspr.spriteName == "exit")
        {
            localmodel.notifyfunction("SendLeaveTeamRequest", null);
            return;
        }
        //加入队伍
        Transform cancache = btn_obj.transform.parent.Find("Label ID");
        UILabel mlab = cancache.GetComponent<UILabel>();
        uint do_item_id = System.Convert.ToUInt32(mlab.text);
        localmodel.notifyfunction("SendJoinTeamRequest", do_item_id);
	}
	/// <summary>
	/// Stores the team id, hard level and fb id in order; teamid and fbid expose them publicly,
	/// while hardlevel is private.
	/// </summary>
	public void setUserData(uint date1 ,uint date2,uint date3)
	{
		m_teamid    = date1;
		m_hardlevel = date2;
		m_fbid      = date3;
	}
}
