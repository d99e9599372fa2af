/*
 * Shows an NPC's name and function icons above its head and makes both clickable. init gives both
 * icons default sprites, attaches a click listener carrying the NPC to each, then looks the NPC up
 * in the type_npc table: it tries to set the function icon first and sets the name icon only when
 * that fails. The table queries are built by appending the NPC id to the query text.
 */
using UnityEngine;
using FallenTitan;

public class NpcTopShow : TopShow
{

    // Use this for initialization
    public NpcTopShow()
    {

    }

    void Start()
    {
 
    }

    // Update is called once per frame
    void Update()
    {

    }

    public override void init(System.Object dataObj)
    {
        base.init(dataObj);

        Transform nameSpTran = transform.Find("nameIcon");
        UISprite nameSp = nameSpTran.GetComponent<UISprite>();
        // Default sprites stay in place wherever a later table lookup fails.
        nameSp.atlas = DamageViewer.getAtlas();
        nameSp.spriteName = "DeLuoNi";

        Transform funcSpTran = transform.Find("funcIcon");
        UISprite funcSp = funcSpTran.GetComponent<UISprite>();

        funcSp.atlas = DamageViewer.getAtlas();
        funcSp.spriteName = "NpcArcher";
        
        NPCClick_Listen npcClickListen = funcSpTran.gameObject.AddComponent<NPCClick_Listen>();
        Npc holder = dataObj as Npc;
        if (npcClickListen != null)
        {
            npcClickListen.m_NpcHolder = holder;
        }

        npcClickListen = nameSpTran.gameObject.AddComponent<NPCClick_Listen>();

        if (npcClickListen != null)
        {
            npcClickListen.m_NpcHolder = holder;
        }

		// When the function icon loads, the name icon keeps its default sprite.
		if(!LoadIconToTexture(holder.typeId))
		{
			loadNpcNameIcon(holder.typeId);
		}
    }
    /// <summary>
    /// Returns the functionicon column of the row for npcid; an empty or null result means no icon.
    /// </summary>
    string getFuncIconName(int npcid)
    {
        localItem locaNpcItem = null;
        string query = "select functionicon from type_npc where npcid =" + npcid;
        return Helper.readLocalTableToStr(query,ref locaNpcItem,"functionicon");
    }
    string getNpcName(int npcid)
    {
        localItem locaNpcItem = null;
        string query = "select name_icon from type_npc where npcid =" + npcid;
        return Helper.readLocalTableToStr(query, ref locaNpcItem, "name_icon");
    }
	/// <summary>
	/// Returns false on an empty icon name, a missing nameIcon child or a missing UISprite; on
	/// success it sets the sprite, resizes it to its pixel size and activates the object.
	/// </summary>
	bool loadNpcNameIcon(int npcId)
	{
		string iconName = getNpcName(npcId);
		if(string.IsNullOrEmpty(iconName))
		{
			return false;
		}
		Transform gameIcon;
        gameIcon = transform.Find("nameIcon");
		if (gameIcon == null)
		{
			return false;	
		}
		GameObject obj = gameIcon.gameObject;
		UISprite icon = obj.GetComponent<UISprite>();
		if (icon == null)
		{
			return false;	
		}
		icon.spriteName = iconName;
		icon.MakePixelPerfect();
		obj.SetActive(true);
		return true;
	}
	/// <summary>
	/// Same steps as loadNpcNameIcon, applied to funcIcon and the functionicon column.
	/// </summary>
	bool LoadIconToTexture(int npcid)
    {
		string functon_icon = getFuncIconName(npcid);
		if(string.IsNullOrEmpty(functon_icon))
		{
			return false;	
		}
		Transform gameIcon;
        gameIcon = transform.Find("funcIcon");
		if (gameIcon == null)
		{
			return false;	
		}
		GameObject obj = gameIcon.gameObject;
		UISprite icon = obj.GetComponent<UISprite>();
		if (icon == null)
		{
			return false;	
		}
		icon.spriteName = functon_icon;
		icon.MakePixelPerfect();
		obj.SetActive(true);
		return true;
    }
    /// <summary>
    /// Reads functionicon and npc_type from one row, passing empty string and -1 as the column
    /// defaults; if the query fails, the table is null or no row is read, the outputs stay null and
    /// -1.
    /// </summary>
    void GetValueByFieldName(int npcid, out string iconname,out int npcflag)
    {
        iconname = null;
        npcflag = -1;
        string query = "select * from  type_npc where npcid =" + npcid + ";";
        localItem localTb;
        bool open = LocalConifg.getInstance().getLocalItem(query, out localTb);
        if (!open || localTb == null||!localTb.read())
        {
            iconname = null;
            npcflag = -1;
            return;
        }
        iconname = localTb.getByColumnName("functionicon", string.Empty);
        npcflag = localTb.getByColumnName ("npc_type", -1);
        if (localTb != null)
            localTb.close();
    }
}
