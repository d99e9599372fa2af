/*
 * Shows the player's bag as a paged grid of item buttons inside a chat panel, and passes a clicked
 * item to the enclosing Chat_Listen. Start caches the hidden page and slot templates, then
 * updateGoods rebuilds everything for the current bag type: it clears old pages, clones one page
 * per 16 slots, fills the slots with icons and counts, and draws the page dots. ClickGoodsKind
 * switches the bag type and triggers the same rebuild. Every frame, Update moves the highlighted
 * dot to match the scroll position of the 960-wide clipped panel. Icon textures load
 * asynchronously, with one coroutine started per slot.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class BagType_Listen : MonoBehaviour {
	/// <summary>
	/// Last bag type that was built; ClickGoodsKind compares against it so that picking the kind
	/// already shown skips the rebuild.
	/// </summary>
	private BagType now_type = BagType.BT_Dress;
	private Bag bag;
	/// <summary>
	/// Bag type to build next; ClickGoodsKind sets it and clonePage reads it.
	/// </summary>
	private BagType bagType;
    /// <summary>
    /// Number of pages built by clonePage; DrawPage and UpdatePage both read it, and a value of 1
    /// or less hides the indicator.
    /// </summary>
    private int page = 0;
    /// <summary>
    /// Hidden template page, found once in Start; every page is cloned from it, and every slot is
    /// cloned from the template button below.
    /// </summary>
    private GameObject m_page_obj;
    private GameObject m_template_btn;
    /// <summary>
    /// Pages cloned for the current bag; every rebuild destroys and refills them.
    /// </summary>
    private List<GameObject> page_list;
	private Chat_Listen chat_listen;

	void Start()
	{
		// Null when no Chat_Listen sits above this object, and then onClickItem has nowhere to
		// deliver the item.
		chat_listen = NGUITools.FindInParents<Chat_Listen> (this.gameObject);

        page_list = new List<GameObject>();
		bagType = BagType.BT_Dress;

        m_page_obj = this.transform.Find("Panel/page").gameObject;
        m_template_btn = this.transform.Find("Panel/page/table/template").gameObject;

        // The templates stay inactive, so only their clones appear in the panel and table layouts.
        m_page_obj.SetActive(false);
        m_template_btn.SetActive(false);

		updateGoods ();
	}

    void Update()
    {
        UpdatePage();
    }
		
	private void updateGoods()
	{
        // Resets the scroll to the first page; the clip is 960 wide, matching the 960-unit page
        // width that UpdatePage divides by.
        UIPanel panel = this.transform.Find("Panel").GetComponent<UIPanel>();
        panel.transform.localPosition = Vector3.zero;
        panel.clipRange = new Vector4(0f,150f,960,300f);

        GameObject tag = this.transform.Find("page_tag").gameObject;
        // DrawPage shifts this tag left from its current position, so it must be put back here
        // before each redraw or the shifts would add up.
        tag.transform.localPosition = new Vector3(0f, 19f, 0f);

        // Order matters: old dots and pages go first, clonePage then sets page and the bag that
        // cloneGoods reads, and DrawPage needs the new page count.
        DeleteOtherPageimg();
        deletePage();
		clonePage ();
		cloneGoods ();
        

        DrawPage();
	}

    private void deletePage()
    {
        for (int i = 0; i < page_list.Count; i++)
        {
            // Immediate destruction removes the old pages before the grid repositions the new ones
            // in the same frame.
            GameObject.DestroyImmediate(page_list[i]);
        }

        page_list.Clear();
    }

	// 复制页数
	private void clonePage()
	{
		bag = PlayerBagManager.getInstance ().getBagByType (bagType);
		int grid_count = (int)bag.GridCount;

		// The page count is the slot count divided by 16, rounded up, with at least one page: 40
		// slots leave 40 % 16 = 8, 32 / 16 = 2, plus one for the remainder, giving 3; 16 or fewer
		// slots, including 0, give 1.
		if (grid_count > 16) {
			int a = grid_count % 16;
			page = (grid_count - a) / 16;
			if (a > 0) {
				page++;
			}
		} else {
			page = 1;
		}

		for (int i = 0; i < page; i++) {

            GameObject obj = UnityEngine.Object.Instantiate(m_page_obj) as GameObject;
            obj.SetActive(true);
            obj.name = "page_" + (i + 1).ToString();
            obj.transform.parent = m_page_obj.transform.parent;
            obj.transform.position = m_page_obj.transform.position;
            obj.transform.localScale = m_page_obj.transform.localScale;

            // The clone's own UIPanel is removed, so the parent Panel draws and clips its widgets.
            UIPanel panel = obj.GetComponent<UIPanel>();
            if (panel != null)
            {
                GameObject.Destroy(panel);
            }

            page_list.Add(obj);
		}

        // The grid lays the new pages out so they can be scrolled along x, which UpdatePage reads.
        UIGrid grid = this.transform.Find("Panel").GetComponent<UIGrid>();
        grid.Reposition();
	}

	// 复制背包格子
	private void cloneGoods()
	{
        // idx counts slots across all pages, so page i holds slots 16*i to 16*i+15 and the last
        // page stops early: with 40 slots the third page gets slots 32 to 39.
        int idx = 0;

		int grid_count = (int)bag.GridCount;

        for (int i = 0; i < page_list.Count; i++)
        {
            GameObject go_table = page_list[i];

            for (int j = 0; j < 16; j++)
            {
                // This only matters for bags under 16 slots, where it caps the single page at the
                // bag size.
                if (j >= grid_count)
                {
                    break;
                }

                if (idx >= grid_count)
                {
                    break; ;
                }

                GameObject table = go_table.transform.Find("table").gameObject;
                GameObject btnObj = (GameObject)UnityEngine.Object.Instantiate(m_template_btn);
                // The button is named by its slot index padded to ten digits, so slot 5 becomes
                // "0000000005".
                btnObj.name = idx.ToString("D10") ;
                
                btnObj.SetActive(true);
                btnObj.transform.parent = table.transform;
                btnObj.transform.position = m_template_btn.transform.position;
                btnObj.transform.localScale = m_template_btn.transform.localScale;
                
                UICheckbox btn = btnObj.transform.Find("btn").GetComponent<UICheckbox>();
                btn.radioButtonRoot = table.transform;

                // Empty slots, and slots whose type has no local definition, still get a blank
                // button but no ChatGoods_Button, so onClickItem ignores them.
                BagObject bo = bag.BagObjects[idx];
                if (bo == null)
                {
                    idx++;
                    continue;
                }

                Type_Object obj = Local_Type_Object.getInstance().GetObj(bo.ObjetType);

                if (obj == null)
                {
                    idx++;
                    continue;
                }

                idx++;

                ChatGoods_Button cbtn = btn.gameObject.AddComponent<ChatGoods_Button>();
                cbtn.GM_Id = bo.GMID;
                cbtn.type_Id = bo.ObjetType;

                string texturename = "icon/" + obj.m_objecticon;

                UILabel NumLabel = btnObj.transform.Find("limit").GetComponent<UILabel>();
                // Counts of 0 or 1 show no label; a count of 5 shows "x5".
                if (bo.Count <= 1)
                {
                    NumLabel.text = "";
                }
                else
                {
                    NumLabel.text = "x" + bo.Count.ToString();
                }

                UITexture texture = btnObj.transform.Find("icon").GetComponent<UITexture>();
                // The icon arrives later, so the slot is shown before its texture is.
                StartCoroutine(setTexture(texturename, texture));

                UIPanel panel = btnObj.GetComponent<UIPanel>();
                if (panel != null)
                    UnityEngine.Object.Destroy(panel);

            }

            UITable uitable = go_table.transform.Find("table").GetComponent<UITable>();
            uitable.Reposition();
        }
	}

	private void ClickGoodsKind(GameObject obj)
	{
		// The kind number is the object's name after its first five characters, and int.Parse
		// throws if that part is not numeric. Numbers 5 and 6 both pick BT_Task. Any other number
		// leaves bagType unchanged, so the check below skips the rebuild.
		int goodsKind = int.Parse (obj.name.Substring (5));
		switch (goodsKind) {
		case 1:
			bagType = BagType.BT_Dress;
			break;
		case 2:
			bagType = BagType.BT_Equip;
			break;
		case 3:
			bagType = BagType.BT_Consumable;
			break;
		case 4:
			bagType = BagType.BT_Clothes;
			break;
		case 5:
			bagType = BagType.BT_Task;
			break;
		case 6:
			bagType = BagType.BT_Task;
			break;
		}

		if (now_type == bagType)
			return;
		
		now_type = bagType;
		updateGoods ();
	}

	private void onClickItem(GameObject obj_btn)
	{
		// Only slots filled by cloneGoods carry this component; blank slots return here.
		ChatGoods_Button btn = obj_btn.GetComponent<ChatGoods_Button>();

		if (btn == null) {
			return;
		}

        Type_Object obj = Local_Type_Object.getInstance().GetObj(btn.type_Id);

		if (obj == null) {
			return;
		}
        // The slot's GM_Id is written onto the type object returned by GetObj just before it is
        // handed to the chat.
        obj.GMID = btn.GM_Id;
        chat_listen.AddMessage(obj);
	}

	/// <summary>
	/// Waits for the pak loader coroutine to fill the holder, then applies the loaded texture with
	/// an unlit transparent shader.
	/// </summary>
	public IEnumerator setTexture(string texturename,UITexture texture){
		PakFileManager pFileManger = PakFileManager.getInstance();
		if(pFileManger == null) yield return 0;
		
		TextureHolder holder = new TextureHolder();
		yield return StartCoroutine(pFileManger.getTextureFromPak(texturename, holder));
		
		texture.mainTexture = holder.m_Texture;
		texture.shader = Shader.Find("Unlit/Transparent Colored");


	}
	
	private int GetBagTypeCount()
	{
		
		int count = 0;
		
		for(int i=0;i<bag.GridCount;i++)
		{
			if(bag.BagObjects[i] == null)
			{
				continue;
			}
			
			count++;
		}
		
		return count++;
	}

    private void DeleteOtherPageimg()
    {
        // Removes indicator sprites left by an earlier DrawPage, but skips the "page_none"
        // template and the moving "page_1" marker.
        UISprite[] spriteArray = this.transform.Find("page_tag").GetComponentsInChildren<UISprite>();

        foreach (UISprite sp in spriteArray)
        {
            if (sp.name.Equals("page_1") || sp.name.Equals("page_none"))
            {
                continue;
            }
            else
            {
                Destroy(sp);
            }
        }
    }

    public void DrawPage()
    {
        GameObject go = this.transform.Find("page_tag").gameObject;
        // A single page needs no indicator.
        if (page <= 1)
        {
            go.SetActive(false);
            return;
        }
        
        // Dots are 18 units apart; the tag is shifted left once by 9 * page, keeping the strip
        // roughly centered.
        const int span = 18;
        go.SetActive(true);

        // One dot per page is cloned from the "page_none" template, 18 units apart: with 3 pages
        // the dots sit at 0, 18 and 36, and the tag moves 27 to the left.
        for (int i = 0; i < page; i++)
        {
            UISprite sp = go.transform.Find("page_none").GetComponent<UISprite>();

            UISprite sp_1 = UnityEngine.Object.Instantiate(sp) as UISprite;
            sp_1.name = "page_none_" + (i+1).ToString();

            sp_1.transform.parent = go.transform;
            sp_1.transform.position = sp.transform.position;
            sp_1.transform.localScale = sp.transform.localScale;
            sp_1.transform.localPosition += new Vector3(span * i, 0f, 0f);
        }
        go.transform.localPosition += new Vector3((span / 2) * -page, 0f, 0f);
    }

    /// <summary>
    /// 更新页数标签
    /// </summary>
    private void UpdatePage()
    {
        // Runs every frame from Update; with one page there is no marker to move.
        if (page <= 1)
        {
            return;
        }

        GameObject go = this.transform.Find("page_tag/page_1").gameObject;

        // The marker goes back to its origin each frame before being offset, so offsets never add
        // up.
        go.transform.localPosition = Vector3.zero;

        GameObject obj = this.transform.Find("Panel").gameObject;

        float x = obj.transform.localPosition.x;
        // The page index is the panel's x divided by 960, rounded and negated: x = -1920 gives
        // page 2 and a marker offset of 36. An index past the last page clamps to page - 1, and a
        // positive x leaves the marker on the first dot.
        int page_idx = - Mathf.RoundToInt( x / 960);

        if (page_idx >= page)
        {
            go.transform.localPosition += new Vector3((page - 1) * 18, 0f, 0f);
        }
        else if (page_idx > 0 && page_idx < page)
        {
            go.transform.localPosition += new Vector3(page_idx * 18, 0f, 0f); 
        }
    }
}
