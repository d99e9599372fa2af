/*
 * Builds a player's overhead nameplate from the Player passed to init, using NGUI colour tags for
 * the name, an optional title and the gang. During battle the local player's plate is hidden.
 * Otherwise two VIP sprites are shown when the VIP level is above zero, and the name, gang and VIP
 * children are laid out from a shared zero origin. Sprite widths are read from localScale.x after
 * MakePixelPerfect. Start only restyles the Button_Trade child's sprite.
 */
using System;
using UnityEngine;
using FallenTitan;

public class PlayerTopShow : TopShow {
	
	public PlayerTopShow() {
	}
	
	// Use this for initialization
	void Start () {
		Transform button= transform.Find("Button_Trade");
		UISprite sprite = button.GetComponent<UISprite>();
		sprite.atlas = DamageViewer.getAtlas();
		sprite.spriteName = "haoyou-chakananjian";
		sprite.MakePixelPerfect();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public override void init(System.Object dataObj)
	{
		// Every child is reset to the origin first, so the offsets added further down start from
		// zero on each call.
		Vector3 zero = Vector3.zero;
		base.init(dataObj);
		Player user = dataObj as Player;
		if (FTSceneManager.GetManager().getMainScene().isBattle() && dataObj == FTPlayerLocal.Instance ())
		{
			transform.gameObject.SetActive(false);
			return;
		}
		string nameColor = getNameColor(user);
		string gangNameColorStr = getGangNameColor(user);
		string gangName = user.gangName;
		int titleId = user.titleId;
		int vip_lv = user.vip_lv;
		
		Transform name = transform.Find("name");
		name.localPosition = zero;
		Transform gangNameLabel = transform.Find("gangName");
		gangNameLabel.localPosition = zero;
		Transform vip_icon = transform.Find("vip_icon");
		vip_icon.localPosition = zero;
		Transform vip_lv_icon = transform.Find("vip_lv");
		vip_lv_icon.localPosition = zero;
		float aa = 0.0f;
		if (vip_lv > 0 && vip_icon != null && vip_lv_icon != null)
		{
			vip_icon.gameObject.SetActive(true);
			UISprite sprite = vip_icon.GetComponent<UISprite>();
			sprite.atlas = DamageViewer.topShowAtlas();
			sprite.spriteName = "vip";
			sprite.pivot = UIWidget.Pivot.Center;
			sprite.MakePixelPerfect();
			// aa collects half the VIP sprite's width plus, below, half the level sprite's width;
			// widths 30 and 20 give aa = 25.
			aa = sprite.transform.localScale.x / 2.0f;

			vip_lv_icon.gameObject.SetActive(true);
			sprite = vip_lv_icon.GetComponent<UISprite>();
			sprite.atlas = DamageViewer.topShowAtlas();
			sprite.spriteName = "vip" + vip_lv.ToString();
			sprite.pivot = UIWidget.Pivot.Center;
			sprite.MakePixelPerfect();
			
			aa += sprite.transform.localScale.x / 2.0f;
		}
		else
		{
			vip_icon.gameObject.SetActive(false);
			vip_lv_icon.gameObject.SetActive(false);
		}
		
		
		if (gangNameLabel != null)
		{
			UILabel gangNameUI = gangNameLabel.GetComponent<UILabel>();
			if (gangNameLabel != null)
			{
				if (!string.IsNullOrEmpty(gangName))
				{
					// With a gang line the name and VIP row are raised to y 20 and 22; without one
					// they sit at y 0 and 1.
					if (vip_lv > 0)
					{
						vip_icon.localPosition = new Vector3(0, 22, 0);
						// Pivots are centred, so offsetting by half of each width puts the level
						// sprite flush against the right of the VIP sprite: VIP at x 0 with width
						// 30 and level width 20 give x 25.
						vip_lv_icon.localPosition = new Vector3(vip_icon.localPosition.x+vip_icon.localScale.x/2.0f + vip_lv_icon.localScale.x/2.0f, vip_icon.localPosition.y, vip_lv_icon.localPosition.z);
					}
					name.localPosition = new Vector3(0,20,0);
					gangNameUI.text = gangNameColorStr + "<" + gangName + ">";
				}
				else
				{
					if (vip_lv > 0)
					{
						vip_icon.localPosition = new Vector3(0, 1, 0);
						vip_lv_icon.localPosition = new Vector3(vip_icon.localPosition.x+vip_icon.localScale.x/2.0f + vip_lv_icon.localScale.x/2.0f, vip_icon.localPosition.y, vip_lv_icon.localPosition.z);
					}
					name.localPosition = Vector3.zero;
					gangNameUI.text = string.Empty;
				}
			}
		}		
		else
		{
			Helper.LogError("PlayerTopShow error!show gang name failed,gang label is not exist,obj name="+user.name);
		}
		
		UILabel nameLabel = name.GetComponent<UILabel>();
		
		System.String uiName = string.Empty;
		// A title is prefixed only when the id is non-zero and the table returns a name, giving
		// title tag, title, name tag, name.
		if (titleId != 0)
		{
			string titleName = getTitleName(titleId);
			if (!string.IsNullOrEmpty(titleName))
			{
				String titleColor = getTitleColor(titleId);
				uiName = uiName + titleColor + titleName ;
			}
		}
		uiName = uiName + nameColor + user.name;
		nameLabel.text = uiName;

		if (vip_lv > 0)
		{

			// A font is assigned when missing, so relativeSize below is measured with a font.
			if(nameLabel.font == null)
			{
				nameLabel.font = Resources.Load ("font/size20", typeof(UIFont)) as UIFont;
				nameLabel.font.dynamicFont = Resources.Load ("font/msyh", typeof(Font)) as Font;
			}
			// a is half the name's width plus one scale unit, and aaa is a gap widened for
			// two-digit levels. With name width 100, scale 20, aa 25 and level 3, a = 70. The VIP
			// row then moves left 70 - 25 + 4 = 49 and the name right 25 + 4 = 29.
			float a = nameLabel.relativeSize.x * nameLabel.transform.localScale.x / 2.0f;
			a+=(nameLabel.transform.localScale.x);
			int aaa = 4;
			if (vip_lv>9)
			{
				aaa = 10;
			}
			vip_icon.localPosition += Vector3.left*(a-aa+aaa);
			vip_lv_icon.localPosition =  new Vector3(vip_icon.localPosition.x + vip_icon.localScale.x/2.0f + vip_lv_icon.localScale.x/2.0f, vip_icon.localPosition.y, vip_lv_icon.localPosition.z);
			nameLabel.transform.localPosition += Vector3.right*(aa+aaa);
		}
	}
	
	private System.String getTitleName(int titleId)
	{
		localItem item = null;
		// Looks up the title's name by id in the local type_title table; init skips the title when
		// the result is empty.
		String sql = "select name from type_title where id =" + titleId;
		string name = FTFunctionClass.ReadLocalTableStr(sql,ref item, "name");
		return name;
	}
	
	private String getTitleColor(int titleId)
	{
		localItem item = null;
		String sql = "select grade from type_title where id =" + titleId;
		// A grade of 0 falls back to the default tag; other grades map through
		// Helper.getGradeColorStr.
		int grade = FTFunctionClass.ReadLocalTable(sql, ref item, "grade");
		if (grade != 0)
		{
			return Helper.getGradeColorStr(grade);
		}
		return "[FFFFFF]";
	}
	
	private String getNameColor(Player player)
	{
		// The VIP check comes first, so a VIP local player gets the VIP tag.
		if (player.vip_lv>0)
		{
			return "[FFD908]";
		}
		else if(player == FTPlayerLocal.Instance())
		{
			return "[00FF00]";
		}
		return "[FFFFFF]";
	}
	
	private String getGangNameColor(Player player)
	{
		// The highlight tag goes to the local player, to everyone while the main scene is in
		// battle, and to players sharing the local player's non-empty gang name.
		if(player == FTPlayerLocal.Instance())
		{
			return "[00FF00]";
		}
		FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();
		if (mainScene != null)
		{
			if (mainScene.isBattle())
			{
				return "[00FF00]";
			}
			else if(!string.IsNullOrEmpty(FTPlayerLocal.Instance().gangName) && player.gangName == FTPlayerLocal.Instance().gangName)
			{
				return "[00FF00]";
			}
		}
		return "[FFFFFF]";
	}
	
	
	public void intoCopySceneInform()
	{
		transform.gameObject.SetActive(false);
	}
}
