/*
 * Fills one arena player row. ShowForRanklist and ShowForEnemy each copy the role id and name into
 * fields that GetRoleid and GetName return, then write values into child labels found by name.
 * ShowForEnemy also looks up the profession's head icon in the local config and loads it from the
 * pak into the role_png texture.
 */
using UnityEngine;

public class XShowForJJCEnemy : MonoBehaviour {
	private uint m_roleid;
	private string m_name;
	
	// Use this for initialization
	void Start () {
	}

	public uint GetRoleid
	{
		get{return m_roleid;}
	}

	public string GetName
	{
		get{return m_name;}
	}

	// Update is called once per frame
	void Update () {

	}

	public void ShowForRanklist(PBMessage.LadderTopPlayer playerinfo)
	{
		m_roleid = playerinfo.roleID;
		m_name = playerinfo.name;
		// Ranking rows use child names without the Label prefix that ShowForEnemy uses.
		SetInfo(playerinfo.rank.ToString(),"rank");
		SetInfo(playerinfo.name,"name");
		SetInfo(playerinfo.level.ToString(),"level");
		SetInfo(playerinfo.fightval.ToString(),"fightval");
		SetInfo(playerinfo.roleID.ToString(),"roleid");
	}
	
	public void ShowForEnemy(PBMessage.ladderPlayer playerinfo)
	{
		m_roleid = playerinfo.roleid;
		m_name = playerinfo.playername;
		SetInfo(playerinfo.fightval.ToString(),"Label fight");
		SetInfo("LV."+playerinfo.level.ToString(),"Label level");
		SetInfo(playerinfo.playername.ToString(),"Label name");
		// The place number sits between two localized text pieces.
		SetInfo(Localization.Localize("arena pk 9")+playerinfo.place.ToString()+Localization.Localize("arena pk 10"),"Label rank");
		Transform t =  this.gameObject.transform.Find("role_png");

		SetInfo(playerinfo.roleid.ToString(),"Label roleid");

		string texturename = string.Empty;
		localItem item;
		// Looks up the profession's row; the icon name stays empty if no row is read.
		LocalConifg.getInstance().getLocalItem("type_profession",playerinfo.professionID,out item);
		if (item != null && item.read())
		{
			texturename = item.getByColumnName("headicon","0").ToString();
		}
		// Closes the item whenever one was returned, whether or not it was read.
		if (item != null)
			item.close();
		UITexture textu = t.GetComponent<UITexture>();
		setTexture(textu,texturename);
	}
	void SetInfo(string txt,string labelname)
	{	
		// A missing child, or a child without a UILabel, is skipped silently.
		Transform t = this.gameObject.transform.Find(labelname);
		if (t == null)
		{
			return;
		}
		GameObject obj = t.gameObject;
		if (obj == null)
		{
			return;	
		}
		UILabel label = obj.GetComponent<UILabel>();
		if(label == null)
		{
			return;
		}
		label.text = txt;
	}
	public void setTexture(UITexture m_ico,string texturename)
	{
		if (m_ico != null)
		{
			PakFileManager pakmanager = PakFileManager.getInstance();
			if (pakmanager == null)
			{
				return;
			}
			// Loads from the pak's icon/ folder, using the headicon value as the file name.
			m_ico.mainTexture = pakmanager.getTextureFromPak("icon/"+texturename);
			m_ico.shader = Shader.Find("Unlit/Transparent Colored");
		}
	}
}
