/*
 * Builds the paged grid of welfare activity buttons from the unlocked systems in Guide_Model.
 * cocktailSort fills type_list with the open entries ordered by m_position, and SortButtonTable
 * turns that list into pages of ten buttons, sizes the background frame and draws page dots. page
 * and now_page track how many pages exist and how many were already built, so the page and button
 * loops run only over pages not yet made. Update moves the current-page marker with the scroll
 * position, and DeleteWelfareIcon closes one entry and rebuilds everything from page 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZalveFen;
using UnityEngine;

/*
 * 介绍已开启功能的界面的活动图标是在该模块  数据全部来自 Guide_Model
 * 1. 初始化时 生成所有按钮
 * 2. 添加一个按钮 和 删除一个按钮
 */
public class Welfare_Listen : MonoBehaviour
{
    public GameObject m_parent_obj;
    public GameObject page_obj;
    public GameObject m_parent_table;
    public GTUIImageButton m_template_button;
    private List<GameObject> page_list;
    public List<GTUIImageButton> button_list;

    /// <summary>
    /// Total page count for type_list; set in SortButtonTable and reset to 0 before a rebuild.
    /// </summary>
    private int page;
    /// <summary>
    /// Index of the first page not yet built; set to page after a build and reset to 0 by
    /// DeleteWelfareIcon.
    /// </summary>
    private int now_page;
    private string page_name = "page_";
    private Vector3 page_tag_pos;
    private bool page_tag_pos_set = false;
    /// <summary>
    /// Size of one page: the width spaces pages and turns the scroll offset into a page index, and
    /// both values become the frame size when there are two rows.
    /// </summary>
    private Vector2 size_ = new Vector2(530, 260);
    private List<UnLockSystem> type_list;

    // Use this for initialization
    void Start()
    {
        type_list = new List<UnLockSystem>();
        // type_list must be filled before SortButtonTable, which reads its count and entries.
        cocktailSort();

        page_list = new List<GameObject>();
        button_list = new List<GTUIImageButton>();
       
        if (m_parent_obj == null)
        {
            m_parent_obj = transform.Find("welfare_view").gameObject;
        }
        if (page_obj == null)
        {
            page_obj = transform.Find("welfare_view/page").gameObject;
        }
        if (m_parent_table == null)
        {
            m_parent_table = transform.Find("welfare_view/page/table").gameObject;
        }
        if (m_template_button == null)
        {
            m_template_button = transform.Find("welfare_view/page/table/template_button").GetComponent<GTUIImageButton>();
        }

        // The template, its table and the page prototype are hidden so only the clones show.
        m_template_button.gameObject.SetActive(false);
        m_parent_table.gameObject.SetActive(false);
        page_obj.SetActive(false);

        SortButtonTable();

        // Ends hidden even when SortButtonTable activated it.
        gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        UpdatePage();
    }

    public void DeleteWelfareIcon(SYSTEM_UNLOCK_LIST  unlock_type)
    {
        UnLockSystem data = Guide_Model.m_unLock.GetNowTypeSystem((int)unlock_type);
        // Marks the system closed in the shared Guide_Model data, so the rebuild below leaves it
        // out of type_list.
        data.is_open = false;

        // Both counters are reset so the page and button loops start again from page 0.
        page = 0;
        now_page = 0;
        // Activated before the rebuild; SortButtonTable then sets the final state from the panel
        // alpha.
        gameObject.SetActive(true);
        DeleteAllPage();
        cocktailSort();
        SortButtonTable();
        // Every table under this object is repositioned at once to lay out the new buttons.
        UITable[] tables = transform.GetComponentsInChildren<UITable>();
        foreach (UITable table in tables)
        {
            table.Reposition();
        }
    }


    /// <summary>
    /// 删除所有页
    /// </summary>
    private void DeleteAllPage()
    {
        for (int i = 0; i < page_list.Count; i++)
        {
            // DestroyImmediate removes the old pages within this call, before the grid repositions
            // the rebuilt ones.
            DestroyImmediate(page_list[i]);
        }

        page_list.Clear();
        button_list.Clear();

        UISprite[] sprites = transform.Find("page_tag").GetComponentsInChildren<UISprite>();
        foreach (UISprite sprite in sprites)
        {
            // The current-page marker and the prototype dot are kept; the other sprites are the
            // per-page dots made by DrawPage.
            if (sprite.name.Equals("page_1") || sprite.name.Equals("page_none"))
            {
                continue;
            }
            GameObject.Destroy(sprite);
        }
    }

    /// <summary>
    /// 生成界面
    /// </summary>
    private void crateHallPage()
    {
        // Only pages from now_page up to page are created; on the first build now_page is 0.
        for (int i = now_page; i < page; i++)
        {
            GameObject obj_temp = Instantiate(page_obj) as GameObject;
            obj_temp.gameObject.SetActive(true);
            obj_temp.name = page_name + (i + 1).ToString();

            obj_temp.gameObject.transform.parent = m_parent_obj.transform;
            obj_temp.gameObject.transform.localScale = page_obj.gameObject.transform.localScale;
            obj_temp.gameObject.transform.position = page_obj.gameObject.transform.position;

            Vector3 v3 = obj_temp.gameObject.transform.localPosition;
            // Each page is shifted right by one page width per index; the third page (i = 2) sits
            // 1060 to the right of the prototype.
            v3.x += size_.x * i;
            obj_temp.gameObject.transform.localPosition = v3;

            page_list.Add(obj_temp);
        }

        UIGrid grid = transform.Find("welfare_view").GetComponent<UIGrid>();
        grid.Reposition();
    }

    /* 生成某一页的所有按钮 */
    private void crateHallButton(int buttonCount)
    {
        for (int i = now_page; i < page; i++)
        {
            int cnt = 0;
            // Ten icons per page; the last page holds buttonCount % 10, and 0 means a full page.
            // With buttonCount 23 and page 3, the last page gets 3.
            cnt = (((i + 1) >= page) ? (buttonCount % 10) : 10);
            if (cnt == 0)
                cnt = 10;

            for (int j = 0; j < cnt; j++)
            {
                // Position in the sorted type_list; button 4 on the second page is 1 * 10 + 4 =
                // 14.
                int index = i * 10 + j;

                UnLockSystem data = type_list[index];

                int _id = data.m_Id;
                SYSTEM_UNLOCK_LIST type = (SYSTEM_UNLOCK_LIST)_id;

                // The object name uses m_position plus 1, while the sprite name below uses m_Id.
                int giftNumber = data.m_position + 1;

                string name = "gift_" + giftNumber.ToString();

                GameObject table_obj = page_list[i].transform.Find("table").gameObject;
                table_obj.SetActive(true);

                GTUIImageButton sp_btn_obj = Instantiate(m_template_button) as GTUIImageButton;
                sp_btn_obj.gameObject.SetActive(true);
                sp_btn_obj.name = name;

                sp_btn_obj.transform.parent = table_obj.gameObject.transform;
                sp_btn_obj.transform.localScale = m_template_button.transform.localScale;
                sp_btn_obj.transform.position = m_template_button.transform.position;

                // The template carries a UIMainButtonClick; setting its type makes a click notify
                // UIMain for this system.
                UIMainButtonClick link = sp_btn_obj.transform.GetComponent<UIMainButtonClick>();

                string texture_name = "the_" + data.m_Id.ToString();
                sp_btn_obj.target.spriteName = texture_name;
                sp_btn_obj.normalSprite = texture_name;
                sp_btn_obj.hoverSprite = texture_name;
                sp_btn_obj.pressedSprite = texture_name;

                link.m_ButtonType = type;

                GameObject eff_obj = sp_btn_obj.transform.Find("aperture").gameObject;
                // Each button with its effect shown adds one to welfare_num, which is checked
                // after the loops.
                eff_obj.SetActive(data.is_showEffect);
                if (data.is_showEffect)
                    NewGuidanceManage.GetInterface().welfare_num++;

                GameObject num_obj = sp_btn_obj.transform.Find("number").gameObject;
                num_obj.SetActive(true);
                UILabel num_lb = sp_btn_obj.transform.Find("number/num").GetComponent<UILabel>();
                num_lb.text = data.m_num.ToString();

                // A count of zero or less hides the number badge.
                if (data.m_num <= 0)
                {
                    num_lb.text = string.Empty;
                    num_obj.SetActive(false);
                }

                FTUIButtonSound btn_sound = sp_btn_obj.gameObject.AddComponent<FTUIButtonSound>();
                if (btn_sound == null)
                {
                    Helper.LogError("btn_sound is null...");
                }

                button_list.Add(sp_btn_obj);
            }
        }

        // Any positive count turns on the parent effect for the welfare button.
        if (NewGuidanceManage.GetInterface().welfare_num > 0)
            NewGuidanceManage.GetInterface().notifyDisplayParentEffect(SYSTEM_UNLOCK_LIST.NPG_WELFAREACTIVITY, true);

    }

    public void DrawPage()
    {
        GameObject page_tag = transform.Find("page_tag").gameObject;

        // With a single page no dots are drawn and the bar is hidden.
        if (page <= 1)
        {
            page_tag.SetActive(false);
            return;
        }

        page_tag.SetActive(true);

        int w = 12;

        // The bar's first position is saved once, so every draw shifts it from the same base.
        if (!page_tag_pos_set)
        {
            page_tag_pos = page_tag.transform.localPosition;
            page_tag_pos_set = true;
        }

        // One dot per new page, each 12 to the right of the prototype per page index; the third
        // dot sits at +24.
        for (int i = now_page; i < page; i++)
        {
            UISprite page_obj = page_tag.transform.Find("page_none").GetComponent<UISprite>();
            UISprite temp = Instantiate(page_obj) as UISprite;
            temp.name = "page_none_" + (i + 1).ToString();
            temp.transform.parent = page_tag.transform;
            temp.transform.position = page_obj.transform.position;
            temp.transform.localScale = page_obj.transform.localScale;
            temp.transform.localPosition += new Vector3(w * i, 0, 0);
        }

        // The bar is placed once, shifted left by w/2*page from its original position. With page 3
        // and w 12 that is -18.
        page_tag.transform.localPosition = page_tag_pos + new Vector3(w / 2 * -page, 0, 0);
    }

   

    //更新当前页面
    private void UpdatePage()
    {
        if (page <= 1)
            return;

        GameObject temp_obj = transform.Find("page_tag/page_1").gameObject;
        // The marker is reset to the bar origin every frame, then moved to the page shown.
        temp_obj.transform.localPosition = Vector3.zero;

        GameObject parent_obj = transform.Find("welfare_view").gameObject;
        float x = parent_obj.transform.localPosition.x;

        // Scrolling left makes x negative; x of -1100 gives -round(-2.08) = 2, so the marker moves
        // 24 along.
        int code = -Mathf.RoundToInt(x / size_.x);

        // A code of page or more clamps to the last dot; 0 or less leaves the marker on the first.
        if (code >= page)
        {
            temp_obj.transform.localPosition += new Vector3((page - 1) * 12, 0, 0);
        }
        else if (code > 0 && code < page)
        {
            temp_obj.transform.localPosition += new Vector3((code) * 12, 0, 0);
        }
    }

    //拉伸面板
    private void stretchBrack(int buttonCount)
    {
        int w = 10;
        int h = 30;
        int columns = 0;
        int rows = 0;
        // At most five columns and two rows; buttonCount 3 gives 3 columns, 1 row and a frame
        // scale of 334 by 136.
        columns = ((buttonCount >= 5) ? 5 : buttonCount % 5);
        rows = ((buttonCount > 5) ? 2 : 1);

        float x = columns * 108 + w;
        float y = rows * 106 + h;

        Vector3 v = new Vector3(x, y, 1.0f);

        // More than five buttons means two rows, which use the full page size instead.
        if (rows >= 2)
        {
            v = new Vector3(size_.x, size_.y, 1.0f);
        }


        UISprite temp_obj = transform.Find("frame/brack").GetComponent<UISprite>();
        temp_obj.transform.localScale = v;
    }

    /**
     *生成所有的福利按钮
     */
    private void SortButtonTable()
    {
        int buttonCount = type_list.Count; // 可用的数量

        if (buttonCount == 0)
            return;

        //计算生成的页数
        if (buttonCount > 10)
        {
            int remainder = buttonCount % 10;
            page = (buttonCount - remainder) / 10;
            if (remainder > 0)
                page++;
        }
        else
        {
            page = 1;
        }

        // Pages must exist before buttons, since crateHallButton indexes page_list; now_page
        // advances only after the buttons and DrawPage have used it.
        crateHallPage();
        crateHallButton(buttonCount);
        stretchBrack(buttonCount);
        
        deleteUIPanel();
        DrawPage();
        now_page = page;

        // The object stays active only while its UIPanel alpha is above 0.1.
        bool active_manu = true;
        UIPanel ui = gameObject.GetComponent<UIPanel>();
        if (ui.alpha <= 0.1f)
            active_manu = false;

        gameObject.SetActive(active_manu);

    }

    /// <summary>
    /// 删除多余的UIPanel
    /// </summary>
    private void deleteUIPanel()
    {
        for (int i = 0; i < page_list.Count; i++)
        {
            GameObject stage_list = page_list[i];
            UIPanel[] uipanels = stage_list.transform.GetComponentsInChildren<UIPanel>();
            foreach (UIPanel ui in uipanels)
            {
                if (ui == null)
                    continue;

                // Removes the UIPanel components from the cloned pages, leaving their game objects
                // in place.
                Destroy(ui);
            }
        }
    }

    /// <summary>
    /// 取出已开启的福利功能，按位置做鸡尾酒排序
    /// </summary>
    private void cocktailSort()
    {
        type_list.Clear();
        int welfare_type = 6;
        // Without unlock data, type_list stays empty and SortButtonTable builds nothing.
        if (Guide_Model.m_unLock == null)
            return;

        UnLockSystem welfare = Guide_Model.m_unLock.GetNowTypeSystem(welfare_type);
        // Only the open entries of the group returned for welfare_type are kept.
        for (int i = 0; i < welfare.lock_list.Count; i++)
        {
            if (!welfare.lock_list[i].is_open)
                continue;

            type_list.Add(welfare.lock_list[i]);
        }

        int left = 0;
        int right = type_list.Count - 1;
        bool swapped = true;
        int k = 0;
        if (type_list.Count <= 0)
            return;

        // Each pass moves the largest position to the right end, then the smallest to the left,
        // narrowing both bounds, and stops after a pass with no swaps; equal positions are never
        // swapped and keep their order. Positions 3,1,2 become 1,2,3 after the first forward
        // sweep.
        while (swapped)
        {
            swapped = false;
            for (k = left; k < right; k++)
            {
                if (type_list[k].m_position > type_list[k + 1].m_position)
                {
                    swap(k, k + 1);
                    swapped = true;
                }
            }
            right--;

            for (k = right; k > left; k--)
            {
                if (type_list[k].m_position < type_list[k - 1].m_position)
                {
                    swap(k, k - 1);
                    swapped = true;
                }
            }
            left++;
        }
    }

    private void swap(int index1, int index2)
    {
        UnLockSystem data = type_list[index1];

        type_list[index1] = type_list[index2];
        type_list[index2] = data;
    }
    
    /// <summary>
    /// Coroutine that loads a clip from audio/uieffect/ with a .wav extension through
    /// GTResourceManager and assigns it to the given button sound; when nothing loads it logs and
    /// leaves the clip unchanged.
    /// </summary>
    private IEnumerator loadAudio(string audioPath,FTUIButtonSound btn_sound)
    {
        string filaPath = "audio/uieffect/" + audioPath + ".wav";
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
