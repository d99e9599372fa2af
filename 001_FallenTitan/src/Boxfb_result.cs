/*
 * Shows the reward panel at the end of a box battle. ShowResult reads the goods dictionary from
 * BoxFb.getgoodslist and clones a hidden sample item once per entry. It fills each clone's icon,
 * name and frame from Local_Type_Object data, then lays the clones out with a UIGrid. height picks
 * the cell width from the item count and also stores the horizontal offset in parent_posi, so it
 * must run before that field is read. ChangePage swaps the countdown node for the time-limit node,
 * and Returncity plays a sound and sends the character back to the city.
 */
using UnityEngine;
using System.Collections.Generic;
using FallenTitan;
public class Boxfb_result : MonoBehaviour {
    /// <summary>
    /// Set in Start, so getinstance returns null until this component has started.
    /// </summary>
    private static Boxfb_result m_instance;  
    /// <summary>
    /// Horizontal offset for goods_list; height writes it and ShowResult reads it right after that
    /// call.
    /// </summary>
    private int parent_posi;
	// Use this for initialization
	void Start () 
    {
        m_instance = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void Awake() 
    {
	}
    static Boxfb_result getinstance()
    {
        return m_instance;
    }
    void ChangePage()
    {
         // Both paths are relative to this object; Find returns null for a missing node, and the
         // SetActive calls below then throw.
         Transform count = this.gameObject.transform.Find("Camera/Anchor/Timecount");
         Transform limit = this.gameObject.transform.Find("Camera/Anchor/TimeLimited");
         count.gameObject.SetActive(false);
         limit.gameObject.SetActive(true);
    }
    /// <summary>
    ///     for show reward.........
    /// </summary>
    public void ShowResult()
    {
        Dictionary<int, simple_goods> m_list = new Dictionary<int, simple_goods>();
        m_list = BoxFb.getgoodslist;
        Transform parent = this.gameObject.transform.Find("Camera/Anchor/goods");
        parent.gameObject.SetActive(true);
        Transform goods_list = parent.transform.Find("goods_list");
        Transform sample = goods_list.transform.Find("sample");
        Transform no_thing = goods_list.transform.Find("Label");

        // A null dictionary and an empty one are handled the same way: the sample stays hidden and
        // the 'nothing' label is shown.
        if (m_list == null)
        {
            sample.gameObject.SetActive(false);
            no_thing.gameObject.SetActive(true);
            return;
        }
        if (m_list.Count == 0)
        {
            sample.gameObject.SetActive(false);
            no_thing.gameObject.SetActive(true);
            return;
        }
        no_thing.gameObject.SetActive(false);
        sample.gameObject.SetActive(true);
        foreach (KeyValuePair<int, simple_goods> pair in m_list)
        {
            // Each clone is parented beside the sample so it lands inside goods_list; its local
            // position and scale are reset because assigning transform.parent keeps the world
            // transform.
            GameObject child = Instantiate(sample.gameObject) as GameObject;
            child.transform.parent = sample.transform.parent;
            child.transform.localPosition = Vector3.zero;
            child.transform.localScale = Vector3.one;
            UITexture m_sprite = child.transform.Find("Image Button/show").GetComponent<UITexture>();
            UILabel m_name = child.transform.Find("Image Button/Label").GetComponent<UILabel>();
            Transform sprite_color = child.transform.Find("Image Button/Sprite color");
            Local_Type_Object equiplatype = Local_Type_Object.getInstance();
            // The dictionary key is the item type id; when no type object matches, the clone keeps
            // the sample's icon and text.
            Type_Object runequip = equiplatype.GetObj((uint)pair.Key);
            if (runequip != null)
            {
                setTexture(m_sprite, runequip.m_objecticon);
                // The label joins the colour prefix, the item name and the count, so a count of 3
                // ends in " ×3".
                m_name.text = runequip.s_color + runequip.m_name + " ×" + pair.Value.count;
                AddColor(sprite_color,runequip.m_color);
            }
            
        }
        // The sample is hidden again so only the clones show, and it stays in place as the
        // template.
        sample.gameObject.SetActive(false);
        UIGrid m_grid = goods_list.gameObject.AddComponent<UIGrid>();
        m_grid.arrangement = UIGrid.Arrangement.Horizontal;
        // For 3 items height returns 200 and sets parent_posi to -5, so cells are 200 wide and the
        // list sits at x = -5; more than 5 items gives -1 and leaves parent_posi unchanged.
        m_grid.cellWidth = height(m_list.Count);
        m_grid.repositionNow = true;
        goods_list.transform.localPosition = new Vector3(parent_posi, 0, -1);

    }

    void Returncity()
    {

        string tips_window = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(tips_window));
        FTCharacterManager.GetManager().ReturnCity(false);
        
    }
    /// <summary>
    /// Maps an item count of 1 to 5 to a cell width and a matching offset; a single item gets width
    /// 0 and offset 190.
    /// </summary>
    int height(int count)
    {
        switch (count)
        {
            case 1:
                parent_posi = 190;
                return 0;
            case 2:
                parent_posi = 90;
                return 200;
            case 3:
                parent_posi = -5;
                return 200;
            case 4:
                parent_posi = -50;
                return 150;
            case 5:
                parent_posi = -35;
                return 120;
            default:
                return -1;
        }
    }
    /// <summary>
    /// Loads the icon from the pak archive under the icon/ folder and sets the Unlit/Transparent
    /// Colored shader; it does nothing when the widget or PakFileManager is null.
    /// </summary>
    public void setTexture(UITexture m_ico,string texturename)
    {
        if (m_ico != null)
        {

            PakFileManager fileManager = PakFileManager.getInstance();
            if (null == fileManager)
            {
                return;
            }

            m_ico.material = null;
            m_ico.mainTexture = fileManager.getTextureFromPak(@"icon/" + texturename);

            m_ico.shader = Shader.Find("Unlit/Transparent Colored");
        }
    }
    /// <summary>
    /// Always scales the frame to 73 by 73; only colours 1 to 5 change the sprite, to "kuang-" plus
    /// the colour, and any other value keeps the sample's frame.
    /// </summary>
    void AddColor(Transform find_color,int color)
    {
        UISprite sprite_color = find_color.gameObject.GetComponent<UISprite>();
        find_color.transform.localScale = new Vector3(73,73,1);
        if (color>0&&color<6)
        {
            sprite_color.spriteName = "kuang-"+color;
        }
    }
}
