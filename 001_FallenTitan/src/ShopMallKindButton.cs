/*
 * A mall category button that can also build child buttons. addChildItem clones a template under
 * kindObj, gives the clone its kind and parent ids and a name sprite taken from btn_name, then
 * removes any UIPanel from it. A click asks the ShopMallUIScripte ancestor to switch the right
 * panel to this button's kind id.
 */
using UnityEngine;
using PBMessage;

public class ShopMallKindButton : MonoBehaviour {

    public int m_kindid;
    public int m_parentid;

    public GameObject m_button;
    public GameObject kindObj;

    public UILabel m_Lable;
    /// <summary>
    /// Sprite name prefixes indexed by the kind id minus (KIND_ST - 1); joined with normal they
    /// give names like head_normal.
    /// </summary>
    string[] btn_name = {"head","back","coat","pants","skin","handel","shoes"};     // 背饰 肩饰
    string normal = "normal";

    void Start()
    {
        if (m_Lable == null)
        {
            m_Lable = GetComponentInChildren<UILabel>();
        }
    }

    void Update()
    {
    }

    public void setName(string name)
    {
    	if(m_Lable!=null)
        {
            m_Lable.text = name;
        }
    }
    public void resetScale()
    {
    }
    public void setKindAndParentID(int Kindid, int ParentID)
    {
        m_kindid = Kindid;
        m_parentid = ParentID;
    }


    public void addChildItem(int kindId, int parentId, string name, int index, GameObject obj_btn)
    {
        m_button = obj_btn;
		if(m_button == null || kindObj == null)
		{
			return ;
		}
        GameObject obj = Object.Instantiate(m_button) as GameObject;
        if(obj == null)
        {
            return;
        }
        obj.name = index.ToString();
        obj.gameObject.SetActive(true);
        obj.gameObject.transform.parent = kindObj.gameObject.transform;
        obj.gameObject.transform.localScale = m_button.gameObject.transform.localScale;
        // Scale and world position are copied from the template after reparenting, so the clone
        // starts at the template's size and place.
        obj.gameObject.transform.position = m_button.gameObject.transform.position;
        
        UISprite nameSprite = obj.transform.Find("name").GetComponent<UISprite>();
        ShopMallKindButton button = obj.GetComponent<ShopMallKindButton>();
        if(nameSprite == null)
        {
            return;
        }
        button.setKindAndParentID(kindId,parentId);
		// Maps the kind id to a btn_name index, e.g. KIND_ST gives 1 and the sprite back_normal;
		// results above 6 would run past the seven entries, so they log an error and return.
		int temp = kindId - ((int)ShopType.KIND_ST -1);
		if(temp>6)
		{
			Helper.LogError("shizhuang chu cuo");
			return ;
		}
        nameSprite.spriteName = btn_name[temp] + "_" + normal;


       UIPanel panel = obj.transform.GetComponent<UIPanel>();
       if (panel == null)
       {
           return;
       }
       // The clone is left without a UIPanel of its own.
       Object.Destroy(panel);
    }


    public virtual void OnClick()
    {
        ShopMallUIScripte ui = NGUITools.FindInParents<ShopMallUIScripte>(gameObject);
        if (ui != null)
        {
            // Passes m_kindid, which addChildItem sets through setKindAndParentID when it builds
            // the button.
            ui.ChnageRightPanel(m_kindid);
        }
    }
}
