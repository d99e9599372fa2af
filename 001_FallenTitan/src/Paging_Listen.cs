/*
 * Builds a paged grid of chat face buttons. Start hides the page and button templates and calls
 * updateFace. updateFace clears old pages and page markers, clones enough pages for faceNum faces
 * at onePageNum per page, fills each page with buttons whose sprite names are typeName followed by
 * a number from 1101, and adds a page marker for each extra page. A checked checkbox switches
 * typeName between the plain and vip face sets and rebuilds everything. Update keeps the
 * current-page marker in step with faceView's scroll position.
 */
using UnityEngine;
using System.Collections.Generic;

public class Paging_Listen : MonoBehaviour
{
    public GameObject m_page_obj;
    public GameObject m_template_btn;
    List<GameObject> page_list;
    /// <summary>
    /// Counts the OnActivate calls that are ignored while is_init is true; after three such calls,
    /// later activations are handled.
    /// </summary>
    int boxNum = 0;
    int faceNum = 36;
    int onePageNum = 36;
    string typeName = string.Empty;
    int page = 1;
    //keythe size of chat face
    Vector2 size_ = new Vector2(800, 230);
    bool is_init = true;


    // Use this for initialization
    void Start ()
    {
        page_list = new List<GameObject>();
        if (m_page_obj == null || m_template_btn == null)
        {
            Helper.LogError("page null");
        }
        m_template_btn.SetActive(false);
        m_page_obj.SetActive(false);
        updateFace();
    }
	
	// Update is called once per frame
	void Update ()
    {
        UpdatePage();
	}

    void updateFace()
    {
        DeleteAllPage();
        DeleteOtherPageimg();
        ClonePage();
        CloneButton();
        DrawPage();
    } 

    void ClonePage()
    {
        if (faceNum == 0)
        {
            return;
        }
        // Rounds the page count up. For example, 80 faces at 36 per page give remainder 8, so 2
        // full pages plus 1 makes 3; 36 faces give 1 page.
        if (faceNum > onePageNum)
        {
            int remainder = faceNum % onePageNum;
            page = (faceNum - remainder) / onePageNum;
            if (remainder > 0)
            {
                page++;
            }
        }
        else
        {
            page = 1;
        }

        for (int i = 0; i < page; ++i)
        {            
            GameObject newObj = Instantiate(m_page_obj) as GameObject;
            newObj.SetActive(true);

            newObj.name = "page_" + (i + 1).ToString();
            newObj.transform.parent = m_page_obj.transform.parent;
            newObj.transform.position = m_page_obj.transform.position;
            newObj.transform.localScale = m_page_obj.transform.localScale;
            UIPanel a_panel = newObj.GetComponent<UIPanel>();
            if(a_panel != null)
            {
                Destroy(a_panel);
            }

            page_list.Add(newObj);
        }
        // Lays out the newly cloned pages in the faceView grid.
        UIGrid m_grid = transform.Find("faceView").GetComponent<UIGrid>();
        m_grid.Reposition();
    }
    void CloneButton()
    {
        for (int i = 0; i < page_list.Count; ++i)
        {
            GameObject a_page = page_list[i];
            // Every page gets onePageNum buttons numbered 1101 + j. Because j restarts on each
            // page, all pages repeat the same names, 1101..1136 for 36 per page, and 1101 is the
            // lowest number CheckingFace in OneChatImage accepts.
            for (int j = 0; j < onePageNum; ++j)
            {
                GameObject a_table = a_page.transform.Find("table").gameObject;
                GameObject m_btn = Instantiate(m_template_btn) as GameObject;
                m_btn.SetActive(true);

                GTUIImageButton image_btn = m_btn.GetComponent<GTUIImageButton>();
                image_btn.name = typeName + (1101 + j).ToString();
                image_btn.transform.parent = a_table.transform;
                image_btn.transform.position = m_template_btn.transform.position;
                image_btn.transform.localScale = m_template_btn.transform.localScale;

                image_btn.normalSprite = typeName + (1101 + j).ToString();
                image_btn.pressedSprite = typeName + (1101 + j).ToString();
                image_btn.hoverSprite = typeName + (1101 + j).ToString();

                UISprite sprite = image_btn.transform.Find("Background").GetComponent<UISprite>();
                sprite.spriteName = typeName + (1101 + j).ToString();

                UIPanel afPanel = image_btn.gameObject.transform.GetComponent<UIPanel>();
                if (afPanel != null)
                {
                    Destroy(afPanel);
                }
            }
            UITable table = a_page.transform.Find("table").GetComponent<UITable>();
            table.Reposition();
        }
    }
    void DeleteAllPage()
    {
        for (int i = 0; i < page_list.Count; ++i)
        {
            // DestroyImmediate removes the pages at once, so the grid repositioned later in
            // updateFace does not include them.
            GameObject.DestroyImmediate(page_list[i]);
        }
        page_list.Clear();
    }

    /// <summary>
    /// The first three activations only count toward boxNum. After that, only a checkbox turning
    /// checked triggers FaceClick, with the checkbox's name.
    /// </summary>
    void OnActivate()
    {
        if (is_init)
        {
            boxNum++;
            if (boxNum >= 3)
            {
                is_init = false;
            }
            return;
        }
       
        UICheckbox box = UICheckbox.current;
        if (!(box.isChecked))
        {
            return;
        }
        FaceClick(box.name);
    }

    void FaceClick(string btn_obj)
    {
        // festival_button and genarel_button both select the unprefixed face set and vip_button
        // selects "vip"; any other name keeps the current typeName but still rebuilds.
        if (btn_obj.Equals("festival_button"))
        {
            typeName = string.Empty;
        }
        else if (btn_obj.Equals("genarel_button"))
        {
            typeName = string.Empty;
        }
        else if (btn_obj.Equals("vip_button"))
        {
            typeName = "vip";
        }
        updateFace();
    }

    /// <summary>
    /// Each page after the first gets a page_none clone placed 18 units right of the template, and
    /// page_tag is shifted left by 18 / 2 * page on each loop. For example, 3 pages give two clones
    /// and two shifts of -27.
    /// </summary>
    public void DrawPage()
    {
        int targetX = 18;
        GameObject m_temp = transform.Find("page_tag").gameObject;
        for(int i = 0; i < page; ++i)
        {
            if (i == 0)
            {
                continue;
            }
            UISprite m_sprite = m_temp.transform.Find("page_none").GetComponent<UISprite>();
            UISprite newSprite = Instantiate(m_sprite) as UISprite;
            newSprite.name = "page_none_" + (i + 1).ToString();
            newSprite.transform.parent = m_temp.transform;
            newSprite.transform.position = m_sprite.transform.position;
            newSprite.transform.localScale = m_sprite.transform.localScale;
            newSprite.transform.localPosition += new Vector3(targetX, 0, 0);
            m_temp.transform.localPosition += new Vector3(targetX / 2 * -page, 0, 0);
        }

    }

    void DeleteOtherPageimg()
    {
        UISprite[] spriteList =  transform.Find("page_tag").GetComponentsInChildren<UISprite>();

        foreach(UISprite a_info in spriteList)
        {
            if(a_info.name.Equals("page_1") || a_info.name.Equals("page_none"))
            {
                continue;
            }
            // Destroys only the UISprite component, not its GameObject, on every child except
            // page_1 and page_none.
            Destroy(a_info);
        }
    }

    void UpdatePage()
    {
        GameObject m_temp = transform.Find("page_tag/page_1").gameObject;
        m_temp.transform.localPosition = Vector3.zero;
        GameObject panel = transform.Find("faceView").gameObject;
        float panelpos = panel.transform.localPosition.x;
        // The scroll offset becomes a page index that is truncated toward zero. For example, x
        // -800 gives -1 and moves page_1 to -18, while x -400 gives 0.
        int index = (int)(panelpos / size_.x);

        m_temp.transform.localPosition += new Vector3(index * 18, 0, 0);
    }

   
}
