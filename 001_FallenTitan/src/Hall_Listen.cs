/*
 * Builds the paged grid of hall buttons, one for each open child of the NPG_HALL node in
 * Guide_Model's tree except NPG_COLLECT, ordered by m_position. cocktailSort gathers and sorts
 * that list. SortButtonTable works out the page count and drives page cloning, button creation,
 * background sizing and page markers. Start builds the grid once and subscribes to the manager's
 * addOne and removeOne; either event for a system with parent id 13 rebuilds the whole grid. Each
 * frame, UpdatePage moves the active page marker to match the scroll position of hall_view. A page
 * holds up to eight buttons in two rows of four.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;
using ZalveFen;

public class Hall_Listen : MonoBehaviour
{
    public GameObject m_parent_obj;
    public GameObject page_obj;
    public GameObject m_parent_table;
    public GTUIImageButton m_template_button;

    /// <summary>
    /// Cloned pages, destroyed and cleared by DeleteAllPage before each rebuild.
    /// </summary>
    private List<GameObject> page_list;
    private string page_name = "page_";
    public List<GTUIImageButton> button_list;
    /// <summary>
    /// Page count for the current list, set by SortButtonTable; it stays 0 after an empty build.
    /// </summary>
    private int page;
    /// <summary>
    /// Page count when the markers were last drawn; DrawPage skips redrawing while it equals page.
    /// </summary>
    private int now_page;
    /// <summary>
    /// The x value, 430, is one page's width: it offsets cloned pages and turns the scroll offset
    /// into a page index.
    /// </summary>
    private Vector2 size_ = new Vector2(430f, 260f);
    /// <summary>
    /// Grid step between buttons: 108 to the right per column and 106 down per row, hence the
    /// negative y.
    /// </summary>
    private Vector2 btn_size = new Vector2(108f, -106f);
    private List<UnLockSystem> type_list;

    private GameObject sprite_template;
    /// <summary>
    /// Original local position of the marker strip; DrawPage centres the strip relative to it.
    /// </summary>
    private Vector3 tag_origin;

    // Use this for initialization
    void Start()
    {
        type_list = new List<UnLockSystem>();
        // Fills type_list before any UI lists exist; SortButtonTable below reads it.
        cocktailSort();
        
        page_list = new List<GameObject>();
        button_list = new List<GTUIImageButton>();
        sprite_template = transform.Find("page_tag/page_none").gameObject;
        tag_origin = transform.Find("page_tag").localPosition;
        if (m_parent_obj == null)
        {
            m_parent_obj = transform.Find("hall_view").gameObject;
        }
        if (page_obj == null)
        {
            page_obj = transform.Find("hall_view/page").gameObject;
        }
        if (m_parent_table == null)
        {
            m_parent_table = transform.Find("hall_view/page/table").gameObject;
        }
        if (m_template_button == null)
        {
            m_template_button = transform.Find("hall_view/page/table/template_button").GetComponent<GTUIImageButton>();
        }
        // The templates are hidden so that only their clones appear.
        m_template_button.gameObject.SetActive(false);
        m_parent_table.gameObject.SetActive(false);
        page_obj.SetActive(false);

        NewGuidanceManage.GetInterface().addOne += new AddOneFunction(AddOneNewFunction);
        NewGuidanceManage.GetInterface().removeOne += new AddOneFunction(RemoveOneFunction);
        SortButtonTable();
        // The object starts hidden whatever SortButtonTable decided; AddOneNewFunction activates
        // it again.
        gameObject.SetActive(false);
    }

    void OnDestroy()
    {
        // A new delegate for the same method and instance compares equal to the subscribed one, so
        // this removes the subscriptions made in Start.
        NewGuidanceManage.GetInterface().addOne -= new AddOneFunction(AddOneNewFunction);
        NewGuidanceManage.GetInterface().removeOne -= new AddOneFunction(RemoveOneFunction);
    }

    // Update is called once per frame
    void Update()
    {
        UpdatePage();
    }

    /// <summary>
    /// Only systems with parent id 13 rebuild the grid. page is reset so that SortButtonTable
    /// recomputes it; with an empty list, the pages are deleted and page stays 0.
    /// </summary>
    public void AddOneNewFunction(UnLockSystem unlock)
    {
        if (unlock.m_parentId != 13)
        {
            return;
        }

        page = 0;
        gameObject.SetActive(true);
        cocktailSort();
        DeleteAllPage();
        SortButtonTable();
    }

    /// <summary>
    /// Removal uses the same full rebuild, and cocktailSort leaves the system out because it is no
    /// longer open.
    /// </summary>
    void RemoveOneFunction(UnLockSystem sys)
    {
        AddOneNewFunction(sys);
    }

    void DeleteAllPage()
    {
        for (int i = 0; i < page_list.Count; i++)
        {
            // Destroyed immediately rather than at frame end, so transform.Find in SortButtonTable
            // finds only the new page_1.
            GameObject.DestroyImmediate(page_list[i]);
        }
        page_list.Clear();
        button_list.Clear();
    }

    /// <summary>
    /// Clones the page template once per page, naming the clones page_1, page_2 and so on, each 430
    /// units further right; the third page, i = 2, sits at +860. The UIGrid on hall_view then
    /// repositions them.
    /// </summary>
    void crateHallPage()
    {
        for (int i = 0; i < page; ++i)
        {
            GameObject one_page = GameObject.Instantiate(page_obj) as GameObject;
            one_page.gameObject.SetActive(true);
            one_page.name = page_name + (i + 1).ToString();
            one_page.gameObject.transform.parent = m_parent_obj.transform;
            one_page.gameObject.transform.localScale = page_obj.gameObject.transform.localScale;
            one_page.gameObject.transform.position = page_obj.gameObject.transform.position;
            Vector3 pos = one_page.gameObject.transform.localPosition;
            pos.x += size_.x * i;
            one_page.gameObject.transform.localPosition = pos;
            page_list.Add(one_page);
        }

        UIGrid grid = transform.Find("hall_view").GetComponent<UIGrid>();
        grid.Reposition();
    }

    /// <summary>
    /// Fills pages in order with up to eight buttons each, taking systems from type_list through
    /// one running index. For example, 10 systems give 8 buttons on page_1 and 2 on page_2, where
    /// index 10 ends the loop.
    /// </summary>
    void crateHallButton()
    {
        int index = 0;
        int button_num = type_list.Count;
        for (int i = 0; i < page; i++)
        {
            GameObject table = page_list[i].transform.Find("table").gameObject;
            table.SetActive(true);

            for (int j = 0; j < 8; j++)
            {
                if (j >= button_num || index >= button_num)
                {
                    break;
                }
                UnLockSystem sys = type_list[index];
                index++;

                int sys_id = sys.m_Id;
                SYSTEM_UNLOCK_LIST type = (SYSTEM_UNLOCK_LIST)sys_id;

                // Button names count positions from one, so m_position 0 gives hall_1.
                int hallNumber = sys.m_position + 1;
                string btn_string = "hall_" + hallNumber.ToString();
                string ico_name = "the_" + sys.m_Id.ToString();

                GTUIImageButton hall_btn = GameObject.Instantiate(m_template_button) as GTUIImageButton;
                hall_btn.gameObject.SetActive(true);
                hall_btn.name = btn_string;
                hall_btn.transform.parent = table.transform;
                hall_btn.transform.localScale = m_template_button.transform.localScale;
                hall_btn.transform.position = m_template_button.transform.position;

                UIMainButtonClick click = hall_btn.transform.GetComponent<UIMainButtonClick>();
                click.m_ButtonType = type;

                // Slot j maps to column j % 4, with slots 0–3 in row 0 and 4–7 in row 1; slot 6
                // lands at (216, -106).
                int row = getRow(j);
                int cel = j % 4;
                float x = btn_size.x * cel;
                float y = btn_size.y * row;
                hall_btn.transform.localPosition = new Vector3(x, y, 0f);

                hall_btn.target.spriteName = ico_name;
                hall_btn.normalSprite = ico_name;
                hall_btn.hoverSprite = ico_name;
                hall_btn.pressedSprite = ico_name;
                hall_btn.target.MakePixelPerfect();

                // Drag support is added only when the buttons span more than one page, letting the
                // pages scroll.
                if (button_num > 8)
                {
                    hall_btn.gameObject.AddComponent<UIDragPanelContents>();
                }

                GameObject effect = hall_btn.transform.Find("aperture").gameObject;
                // hall_num counts the buttons whose effect is on. SortButtonTable resets it first,
                // and any non-zero total lights the parent NPG_HALL effect below.
                effect.SetActive(sys.is_showEffect);
                if (sys.is_showEffect)
                {
                    NewGuidanceManage.GetInterface().hall_num++;
                }

                GameObject num_obj = hall_btn.transform.Find("number").gameObject;
                num_obj.SetActive(true);
                UILabel num_label = hall_btn.transform.Find("number/num").GetComponent<UILabel>();
                num_label.text = sys.m_num.ToString();
                // Counts of zero or below hide the badge.
                if (sys.m_num <= 0)
                {
                    num_label.text = string.Empty;
                    num_obj.SetActive(false);
                }

                UIPanel panel = hall_btn.gameObject.GetComponent<UIPanel>();
                if (panel != null)
                {
                    Destroy(panel);
                }

                FTUIButtonSound btn_sound = hall_btn.gameObject.AddComponent<FTUIButtonSound>();
                if (btn_sound == null)
                {
                    Helper.LogError("btn_sound is null...");
                }
                button_list.Add(hall_btn);
            }
        }
        if (NewGuidanceManage.GetInterface().hall_num > 0)
        {
            NewGuidanceManage.GetInterface().notifyDisplayParentEffect(SYSTEM_UNLOCK_LIST.NPG_HALL, true);
        }
    }

    /// <summary>
    /// With one page or fewer, the marker strip is hidden. Otherwise the old page_none_ markers are
    /// destroyed and one marker per page is cloned, 12 units apart, and the strip is shifted left
    /// by half its span to centre it. For example, 3 pages put markers at 0, 12 and 24 and move the
    /// strip 12 left.
    /// </summary>
    public void DrawPage()
    {
        GameObject tag = transform.Find("page_tag").gameObject;
        if (page <= 1)
        {
            tag.SetActive(false);
            return;
        }
        // Markers are rebuilt only when the page count changes.
        if (now_page == page)
        {
            return;
        }
        float size = 12f;
        tag.SetActive(true);
        // Walks backwards because each immediate destroy shrinks the child list.
        for (int c = tag.transform.childCount - 1; c >= 0; c--)
        {
            Transform child = tag.transform.GetChild(c);
            if (child.name.StartsWith("page_none_"))
            {
                GameObject.DestroyImmediate(child.gameObject);
            }
        }
        for (int i = 0; i < page; i++)
        {
            GameObject page_num = GameObject.Instantiate(sprite_template) as GameObject;
            page_num.name = "page_none_" + (i + 1).ToString();
            page_num.transform.parent = tag.transform;
            page_num.transform.position = sprite_template.transform.position;
            page_num.transform.localScale = sprite_template.transform.localScale;
            page_num.transform.localPosition += new Vector3(size * i, 0f, 0f);
            
            UISprite sprite = page_num.GetComponent<UISprite>();
        }
        tag.transform.localPosition = tag_origin + new Vector3(Vector3.left.x * (size / 2 * (page - 1)), 0f, 0f);
    }

    void UpdatePage()
    {
        if (page <= 1)
        {
            return;
        }
        // page_1 under page_tag is the highlight marker; it is reset to zero, then moved 12 units
        // per page scrolled.
        GameObject active = transform.Find("page_tag/page_1").gameObject;
        
        active.transform.localPosition = Vector3.zero;
        GameObject position = transform.Find("hall_view").gameObject;
        float x = position.transform.localPosition.x;
        // Page index is the scroll offset in page widths, negated because scrolling right moves
        // hall_view left; x = -850 gives -round(-1.98) = 2.
        int act_point = -Mathf.RoundToInt(x / size_.x);
        // Indexes past the last page clamp to the last marker, and zero or negative indexes keep
        // the first.
        if(act_point >= page)
        {
            active.transform.localPosition += new Vector3((page - 1) * 12, 0f, 0f);
        }
        else if (act_point > 0 && act_point < page)
        {
            active.transform.localPosition += new Vector3(act_point * 12, 0f, 0f);
        }
    }

    /// <summary>
    /// Sizes the background sprite to the grid. Up to four buttons use that many columns and one
    /// row; more use two rows; 10 and 30 units of padding are added. For example, 3 buttons give
    /// 334 by 136. More than four buttons use the 430 width with height 260 for several pages or
    /// 250 for one.
    /// </summary>
    void stretchBrack(int num)
    {
        int width = 10;
        int heigh = 30;

        int x = 0;
        int y = 0;
        x = (num >= 4 ? 4 : num % 4);
        y = (num > 4 ? 2 : 1);

        float dit_x = x * 108 + width;
        float dit_y = y * 106 + heigh;
        Vector3 scale = new Vector3(dit_x, dit_y, 1f);
        if (y >= 2)
        {
            int heigth = (page > 1 ? 260 : 250);
            scale = new Vector3(size_.x, heigth, 1f);
        }
        UISprite brack = transform.Find("frame/brack").GetComponent<UISprite>();
        brack.transform.localScale = scale;
    }

    void SortButtonTable()
    {
        int buttonCount = type_list.Count;
        if (buttonCount == 0)
        {
            return;
        }
        // Ceiling of buttonCount/8. For example, 17 gives 3 pages.
        if (buttonCount > 8)
        {
            int remainder = buttonCount % 8;
            page = (buttonCount - remainder) / 8;
            if (remainder > 0)
            {
                page++;
            }
        }
        else
        {
            page = 1;
        }
        // Reset so that crateHallButton recounts the highlighted buttons from zero.
        NewGuidanceManage.GetInterface().hall_num = 0;
        crateHallPage();
        crateHallButton();
        stretchBrack(buttonCount);
        DrawPage();
        // Recorded after DrawPage, so the next DrawPage redraws only when the page count changes.
        now_page = page;
        if (type_list.Count <= 8)
        {
            BoxCollider collider = transform.Find("hall_view/page_1/table").GetComponent<BoxCollider>();
            collider.enabled = false;
        }

        // The object stays active only if its panel is faded in; an alpha of 0.1 or below leaves
        // it hidden.
        bool is_show = true;
        UIPanel panel = gameObject.GetComponent<UIPanel>();
        if (panel.alpha <= 0.1f)
        {
            is_show = false;
        }
        gameObject.SetActive(is_show);
    }

    /// <summary>
    /// Collects the open children of NPG_HALL, skipping NPG_COLLECT, and sorts them by m_position
    /// with a two-way bubble sort. If the tree or the hall node is missing, type_list stays empty.
    /// Only strict comparisons swap, so equal positions keep their tree order.
    /// </summary>
    void cocktailSort()
    {
        type_list.Clear();
        int top = (int)SYSTEM_UNLOCK_LIST.NPG_HALL;

        if (Guide_Model.m_unLock == null)
        {
            return;
        }
        UnLockSystem unlock = Guide_Model.m_unLock.GetNowTypeSystem(top);
        if (unlock == null)
        {
            return;
        }
        for (int i = 0;i< unlock.lock_list.Count;i++ )
        {
            if (unlock.lock_list[i].m_Id == (int)SYSTEM_UNLOCK_LIST.NPG_COLLECT)
            {
                continue;
            }
            if (unlock.lock_list[i].is_open == false)
            {
                continue;
            }
            type_list.Add(unlock.lock_list[i]);
        }

        int left = 0;
        int right = type_list.Count - 1;
        bool is_order = true;
        int i1 = 0;
        // Each pass pushes the largest remaining position to the right end and then the smallest
        // to the left, narrowing both bounds, and a pass with no swap ends the loop. An empty list
        // gives right = -1, so both inner loops are skipped.
        while (is_order)
        {
            is_order = false;
            //所有最大的数都已就位
            for (i1 = left; i1 < right;i1++)
            {
                if (type_list[i1].m_position > type_list[i1+1].m_position)
                {
                    swap(i1, (i1 + 1));
                    is_order = true;
                }
            }
            right--;
            //所有最小的数都已就位
             for (i1 = right;i1 > left;i1--)
             {
                 if (type_list[i1].m_position < type_list[i1-1].m_position)
                 {
                     swap(i1, (i1 - 1));
                     is_order = true;
                 }
             }
            left++;
        }
    }

    void swap(int index1, int index2)
    {
        UnLockSystem temp = type_list[index1];
        type_list[index1] = type_list[index2];
        type_list[index2] = temp;
    }

    /// <summary>
    /// Slots 0–3 are the top row, and every higher slot is row 1, the second row of an eight-slot
    /// page.
    /// </summary>
    int getRow(int num)
    {
        if (num <= 3)
        {
            return 0;
        }

        return 1;
    }

    /// <summary>
    /// Waits for the load run on FTSceneManager's coroutine. If nothing was loaded, it logs the
    /// path and stops; otherwise it assigns the result to the button's sound.
    /// </summary>
    IEnumerator loadAudio(string audioPath,FTUIButtonSound btn_sound)
    {
        string filaPath = "audio/uieffect/" + audioPath + ".mp3";
        GTResourceManager.ObjectHolder audioClipHolder = new GTResourceManager.ObjectHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.ResourcesLoadAsync(audioClipHolder, filaPath, typeof(TextAsset)));
        if (audioClipHolder.obj == null)
        {
            Helper.LogError("loadAudio error!load audio file failed,audioPath=" + filaPath);
            yield break;
        }
        btn_sound.audioClip = audioClipHolder.obj as AudioClip;

        yield return 0;
    }
}
