/*
 * Shows a paged story reader: it asks the system-settings model for the saved bookmarks, then
 * loads the plot XML and splits each entry into label-sized pages. The pages go into a page-number
 * dictionary with chapter start pages. The page dictionary is filled before the catalog, bookmark
 * list, slider and page handlers use it, and LoadBook wires input only after that. Arrows, drags,
 * the slider and catalog or bookmark entries all call ShowPage and keep curPage, the thumb and the
 * page label in step. Bookmark changes go to the model as requests and are drawn only when the
 * model answers.
 */
using UnityEngine;
using ZalveFen;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using FallenTitan;
using System.Text.RegularExpressions;

public class UI_SystemPlot : MonoBehaviour
{

    #region mono

    private SystemSet_Model setModel = null;

    /// <summary>
    /// Measuring label: each plot text is put here so its processedText shows how much fits on one
    /// page.
    /// </summary>
    private UILabel targetLabel;
    private Transform panelTrans;
    private Transform contentTrans;
    private Transform pageTrans;
    private Transform leftTrans;

    private BoxCollider fullScreenCollider = null;

    /// <summary>
    /// Localized page-number pattern, fetched lazily on first use; a page number is inserted after
    /// its first character.
    /// </summary>
    string whichPageStr;
    string lockConditionStr;

    /// <summary>
    /// Valid pages run from 1 to lastPage, which equals the number of entries in pageDic.
    /// </summary>
    private int curPage = 0;
    private int lastPage = 0;

    /// <summary>
    /// Set by a drag page turn and cleared by HaveRest one second later, so a drag turns at most
    /// one page per second.
    /// </summary>
    private bool isDragging = false;

    /// <summary>
    /// Five spaces that replace each backslash-t marker in the plot text.
    /// </summary>
    private string space = "     ";

    private bool isShowCatalog = false;


    private UISlider slider;


    /// <summary>
    /// Bookmarked page numbers in display order; ClickAddBookMark refuses more than five or a
    /// duplicate page.
    /// </summary>
    List<int> bookMarkList;

    /// <summary>
    /// Raw plot entries in XML order, before they are split into pages.
    /// </summary>
    List<PlotXml> plotList;

    /// <summary>
    /// Page number (from 1, without gaps) to page.
    /// </summary>
    Dictionary<int, PlotXml> pageDic;


    /// <summary>
    /// Chapter number (from 1) to the page number where that chapter's first page sits.
    /// </summary>
    private Dictionary<int, int> charpterDic = null;

    void Start()
    {
        panelTrans = this.transform.Find("Camera/Panel/Anchor");
        contentTrans = panelTrans.Find("content");
        targetLabel = panelTrans.Find("Panel/Label").GetComponent<UILabel>();

        pageTrans = panelTrans.parent.Find("Anchor Bottom/down");
        slider = pageTrans.Find("Slider").GetComponent<UISlider>();


        leftTrans = this.transform.Find("Camera/Panel/Anchor Left/detail");

        // Screen size in pixels; the collider and background are scaled to it to cover the screen,
        // and the page areas are sized from it.
        Vector3 screenSize = new Vector3(Screen.width, Screen.height, 1f);
        if (fullScreenCollider == null)
        {
            fullScreenCollider = panelTrans.Find("BoxCollider").GetComponent<BoxCollider>();
            fullScreenCollider.size = screenSize ;
        }

        Transform background = panelTrans.Find("Panel (bk)/Sprite");
        if (background != null)
        {
            background.localScale = screenSize;
        }

        // Each page area is a third of the screen wide and three quarters high, centred one third
        // left or right; on 1200x800 that is 400x600 at x = -400 and x = 400.
        float w = screenSize.x / 3;
        float h = screenSize.y* 3/ 4;
        Transform leftPanel = panelTrans.Find("left");
        if (leftPanel != null)
        {
            leftPanel.localPosition = -w*Vector3.right;
            leftPanel.localScale = new Vector3(w,h,1f);
        }

        Transform rightPanel = panelTrans.Find("right");
        if (rightPanel != null)
        {
            rightPanel.localPosition = w * Vector3.right;
            rightPanel.localScale = new Vector3(w, h, 1f);
        }


        plotList = new List<PlotXml>();
        pageDic = new Dictionary<int, PlotXml>();
        charpterDic = new Dictionary<int, int>();


        setModel = (SystemSet_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_SystemSet);

        if (setModel != null)
        {
            // Registers this object for the three result names, which match the handler methods
            // below.
            setModel.RegisterViewObject("FindBookmarkResult", gameObject);
            setModel.RegisterViewObject("AddBookmarkResult", gameObject);
            setModel.RegisterViewObject("DeleteBookmarkResult", gameObject);

            // The wait indicator stays up until LoadBook or CloseWindow stops it.
            Wait.showLoad("send");
            setModel.notifyfunction("RequestAllBookmark", null);
        }
    }

    /// <summary>
    /// Loads the plot text asset through the resource manager's coroutine and parses it; a missing
    /// asset or one that is not a TextAsset ends the load with no pages built.
    /// </summary>
    IEnumerator LoadPlot()
    {
        ZalveFen.GTResourceManager.ObjectHolder holder = new ZalveFen.GTResourceManager.ObjectHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(ZalveFen.GTResourceManager.ResourcesLoadAsync(holder, "text/plot.xml", typeof(TextAsset)));

        if (holder.obj != null)
        {
            TextAsset textAsset = holder.obj as TextAsset;
            if (textAsset == null)
            {
                yield break;
            }
            LoadXml(textAsset.text);
        }
    }

    void LoadXml(string content)
    {
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.LoadXml(content);
        XmlElement rootNode = xmlDoc.DocumentElement;

        // Each child of the root is one plot entry: its second attribute is the title, its third
        // is the lock level, and its first child holds the text.
        XmlNodeList nodeList = rootNode.ChildNodes;

        for (int i = 0; i < nodeList.Count; i++)
        {
            XmlNode item = nodeList[i];
            string title = item.Attributes[1].Value;

            int lockLevel = 0;
            // A lock level that does not parse stays 0.
            int.TryParse(item.Attributes[2].Value,out lockLevel);

            XmlNode child = item.FirstChild;
            string content1 = child.InnerText;

            PlotXml plot = new PlotXml();
            plot.title = title;
            plot.content = content1;
            plot.lockLevel = lockLevel;

            plotList.Add(plot);
        }
       
        InitPageText();

    }


    /// <summary>
    /// Splits every plot into pages by pouring its text into targetLabel and cutting off as much as
    /// the label shows, repeating until the text is used up. Page numbers count up from 1 across
    /// all plots, and the first page of a plot with a title is recorded as a chapter start.
    /// </summary>
    void InitPageText()
    {
        if (plotList != null && plotList.Count > 0)
        {
            int count = 1;
            int index = 1;

            for (int i = 0; i < plotList.Count; i++)
            {
                PlotXml plot = plotList[i];

                string tmpContent = plot.content;
                // The pattern matches a literal backslash followed by t, not a tab character.
                tmpContent = Regex.Replace(tmpContent, @"\\t", space);

                targetLabel.text = tmpContent;

                int number = 0;

                while (!string.IsNullOrEmpty(targetLabel.text))
                {
                    number++;

                    PlotXml p = new PlotXml();
                    // Only the first page of a plot carries the title, so ShowPage shows the title
                    // only at the start of a chapter.
                    if (number == 1)
                    {
                        p.title = plot.title;

                        if (p.title != null)
                        {
                            charpterDic.Add(index, count);
                            index++;
                        }
                    }
                    p.lockLevel = plot.lockLevel;

                    
                    // processedText is the part of the text the label shows after wrapping; its
                    // length, less the counts of the two patterns, is used as the number of source
                    // characters that fit.
                    string processedTxt = targetLabel.processedText;

                    int len1 = MathOperation.StringAppearCount(@"\n", processedTxt);

                    int len2 = MathOperation.StringAppearCount(@"\n    ", processedTxt);


                    // For example, 120 processed characters with len1 = 5 and len2 = 2 give minLen
                    // = 117; from 300 characters of text the page takes 117, and 183 go back into
                    // the label for the next page.
                    int minLen = processedTxt.Length - (len1 - len2);

                    if (minLen <= targetLabel.text.Length)
                    {
                        p.content = targetLabel.text.Substring(0, minLen);

                        pageDic.Add(count, p);

                        count++;

                        targetLabel.text = targetLabel.text.Substring(minLen);
                    }
                    else
                    {
                        // When minLen is longer than the remaining text, the page is stored with
                        // only title and lock level set, and this plot's loop ends.
                        pageDic.Add(count, p);
                        count++;
                        break;
                    }
                }
            
            }
        }

        InitPageTextFinish();
    }

    /// <summary>
    /// Builds the catalog and bookmark list from the finished pages, then opens the book once the
    /// content fade-in ends, or at once if there is no TweenAlpha.
    /// </summary>
    void InitPageTextFinish()
    {
        InitBookCatalog();
        InitMyBookMark();

        TweenAlpha ta = contentTrans.GetComponent<TweenAlpha>();
        if (ta != null)
        {
            ta.eventReceiver = gameObject;
            ta.callWhenFinished = "LoadBook";
            ta.Play(true);
        }
        else
        {
            LoadBook();
        }

    }

    void LoadBook()
    {
        // Page numbers have no gaps, so the count is the last page.
        lastPage = pageDic.Count;

        InitThumb(lastPage);

        ShowPage(1);

        UIEventListener left = panelTrans.Find("left").GetComponent<UIEventListener>();
        UIEventListener right = panelTrans.Find("right").GetComponent<UIEventListener>();

        left.onDrag = PageDrag;
        right.onDrag = PageDrag;
        left.onClick = ClickPage;
        right.onClick = ClickPage;

        Wait.stopWait("send");
    }

    /// <summary>
    /// curPage is set before the range check, so an out-of-range index still changes curPage even
    /// though nothing is drawn.
    /// </summary>
    void ShowPage(int index)
    {
        curPage = index;

        if (curPage > lastPage || curPage < 1)
        {
           
            return;
        }

        if (!IsExistPage(index))
        {
            return;
        }

        PlotXml plot = pageDic[index];

        FTFunctionClass.ChangeLabeText(contentTrans, "Label1",plot.title);
        FTFunctionClass.ChangeLabeText(contentTrans, "Label3", plot.content);


        if (whichPageStr == null)
        {
            whichPageStr = Localization.Localize("which page");
        }

        // With a pattern of the form "AB", page 7 shows as "A7B".
        FTFunctionClass.ChangeLabeText(pageTrans, "Label", whichPageStr.Insert(1, index.ToString()));
    }



    bool IsExistPage(int index)
    {
        if (pageDic == null || pageDic.Count == 0)
        {
            return false;
        }

        if (!pageDic.ContainsKey(index))
        {
            return false;
        }

        return true;
    }



    /// <summary>
    /// Second half of a page flash: fades from 0.2 back to full after 0.1 s and clears onFinished,
    /// so the tween does not chain again.
    /// </summary>
    void FadeIn(UITweener tweener)
    {
        if (tweener == null)
        {
            return;
        }

        TweenAlpha ta = (TweenAlpha)tweener;
        ta.method = UITweener.Method.EaseIn;
        ta.delay = 0.1f;
        ta.duration = 0.1f;
        ta.from = 0.2f;
        ta.to = 1f;
        ta.onFinished = null;
        ta.Reset();
        ta.Play(true);

    }

    /// <summary>
    /// First half of a page flash: fades from 1 to 0.2 in 0.1 s, then chains to FadeIn. A panel
    /// whose alpha is 0 is only set back to 1, with no tween.
    /// </summary>
    void FadeOut(TweenAlpha ta)
    {
        if (ta == null)
        {
            return;
        }

        UIPanel panel = ta.transform.GetComponent<UIPanel>();

        if (panel != null)
        {
            if (panel.alpha == 0f)
            {
                panel.alpha = 1f;
                return;
            }
        }

        ta.method = UITweener.Method.EaseOut;
        ta.delay = 0f;
        ta.duration = 0.1f;
        ta.from = 1f;
        ta.to = 0.2f;
        ta.eventReceiver = this.gameObject;
        ta.onFinished = FadeIn;
        ta.Reset();
        ta.Play(true);
    }

    /// <summary>
    /// A drag on the left area goes back a page when it moves right by more than 5 units per event,
    /// and a drag on the right area goes forward when it moves left by more than 5. Any drag event
    /// at the first or last page shows the boundary prompt.
    /// </summary>
    void PageDrag(GameObject go, Vector2 delta)
    {
        
        if (go.name == "left")
        {
            if (isDragging)
            {
                return;
            }

            if (curPage <= 1)
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, Localization.Localize("this is first page"));
                return;
            }

          
            if (delta.x > 5f)
            {
                isDragging = true;

                ShowPage(curPage - 1);

                MoveThumb(curPage);

                // Clears isDragging after one second.
                Invoke("HaveRest", 1f);
            }

        }
        else if (go.name == "right")
        {
            if (isDragging)
            {
                return;
            }

            if (curPage >= lastPage)
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, Localization.Localize("this is last page"));
                return;
            }

          
            if (delta.x < -5f)
            {
                isDragging = true;

                ShowPage(curPage + 1);
                MoveThumb(curPage);

                Invoke("HaveRest", 1f);
            }
            
            
        }

         
    }

    /// <summary>
    /// Same page turn as a drag, but with no movement threshold and no one-second lock.
    /// </summary>
    void ClickPage(GameObject go)
    {
        if (go.name == "left")
        {
            if (curPage <= 1)
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, Localization.Localize("this is first page"));
                return;
            }

            ShowPage(curPage - 1);

            MoveThumb(curPage);
        }
        else if (go.name == "right")
        {
            if (curPage >= lastPage)
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector2.zero, Localization.Localize("this is last page"));
                return;
            }

            ShowPage(curPage + 1);

            MoveThumb(curPage);
        }


    }

    void HaveRest()
    {
        isDragging = false;

    }

    /// <summary>
    /// A slider with n steps has n positions, so pages - 1 steps are used here; MoveThumb divides
    /// by this value.
    /// </summary>
    void InitThumb(int pages)
    {
        if (pages <= 1)
        {
            slider.numberOfSteps = 0;
        }
        else{
            slider.numberOfSteps = pages - 1 ;
        }

        slider.eventReceiver = this.gameObject;
    }

    
    void MoveThumb(int curPage)
    {
        // The receiver is removed while the value is set, so moving the thumb from code does not
        // call OnSliderChange and show the page again.
        slider.eventReceiver = null;

        if (curPage <= 0 || slider.numberOfSteps <= 1)
        {
            slider.sliderValue = 0f;
        }
        else
        {
            // With 11 pages (10 steps), page 6 puts the thumb at 5/10 = 0.5.
            slider.sliderValue = (curPage-1) * 1.0f / (slider.numberOfSteps);
        }

        slider.eventReceiver = this.gameObject;
    }


    void OnSliderChange(float value)
    {
        // Rounds the slider value to the nearest page: with 11 pages, 0.46 gives (0.46 + 0.05) *
        // 10 = 5.1, truncated to 5, giving page 6.
        int page = lastPage == 1 ? 1 : (int)((slider.sliderValue + 1f / (lastPage-1) / 2) * (lastPage-1)) + 1;

        if (page != curPage)
        {
            ShowPage(page);
        }
    }

    /// <summary>
    /// Checks the bookmark limit and duplicates on the client side and then asks the model to add
    /// the page; the list and the display change only in AddBookmarkResult.
    /// </summary>
    void ClickAddBookMark(GameObject go)
    {
        if (isShowCatalog)
        {
            CloseCatalog(null);
        }

        if (bookMarkList == null)
        {
            bookMarkList = new List<int>();

        }

        if (bookMarkList.Count >= 5)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("bookmark has reach the limit"));
            return;
        }

        // Caps the page at lastPage, since ShowPage can leave curPage past the end.
        int tmpPage = System.Math.Min(curPage, lastPage);

        if (bookMarkList.Contains(tmpPage))
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("exist bookmark"));
            return;
        }

        setModel.notifyfunction("RequestAddBookmark", tmpPage);
    }

    void ClickDeleteBookMark(GameObject go)
    {
        // Bookmark entries are cloned under their page number as name, and the delete button is
        // their child.
        GameObject t = go.transform.parent.gameObject;
        int index = int.Parse(t.name);

        setModel.notifyfunction("RequestDeleteBookmark", index);
    }


    /// <summary>
    /// Model reply to the bookmark request sent in Start; the plot is loaded only after this, so
    /// InitMyBookMark sees the bookmarks.
    /// </summary>
    void FindBookmarkResult(List<int> list)
    {
        this.bookMarkList = list;

        StartCoroutine(LoadPlot());
    }


    //目录
    void InitBookCatalog()
    {
        // The catalog checkbox is ticked each time the catalog is built.
        Transform checkbox = leftTrans.Find("Checkbox (catalog)");

        if (checkbox != null)
        {
            UICheckbox ug = checkbox.GetComponent<UICheckbox>();
            if (ug != null)
            {
                ug.isChecked = true;
            }
        }

        if (charpterDic == null || charpterDic.Count == 0)
        {
            return;
        }

        Transform catalog = leftTrans.Find("catalog");

        Transform originalObj = catalog.Find("Panel/offset/clone");


        if (whichPageStr == null)
        {
            whichPageStr = Localization.Localize("which page");
        }

        int index = 0;

        foreach (int key in charpterDic.Keys)
        {
            int pageIndex = charpterDic[key];

            PlotXml plot = pageDic[pageIndex];

            // The clone is named by the chapter's first page, so ClickLocationCharpter can read
            // the page to jump to from the name.
            Transform clone =  MathOperation.Clone(originalObj, pageIndex.ToString()).transform;

            // Entries stack downward 66 units apart, in the order the dictionary returns them.
            clone.localPosition -= 66 * index * Vector3.up;

            //第 章
            FTFunctionClass.ChangeLabeText(clone, "charpter/Label1", whichPageStr.Insert(1, pageIndex.ToString()));

            // Titles are shortened with the "..." suffix, using a limit of 9.
            string title = FTFunctionClass.ReplaceStrByDots(plot.title,9,"...");
            FTFunctionClass.ChangeLabeText(clone, "charpter/Label2", title);

            index++;

        }


    }

    /// <summary>
    /// Fills the bookmark list with one entry per saved page, laid out like the catalog. An entry
    /// shows the page number and the start of that page's text. An empty list shows the localized
    /// empty message instead.
    /// </summary>
    void InitMyBookMark()
    {
        Transform markObj = leftTrans.Find("mark");

        if (bookMarkList != null && bookMarkList.Count > 0)
        {
            Transform originalObj = markObj.Find("Panel/offset/clone");

            if (whichPageStr == null)
            {
                whichPageStr = Localization.Localize("which page");
            }

            for (int i = 0; i < bookMarkList.Count; i++)
            {
                int page = bookMarkList[i];

                Transform clone = MathOperation.Clone(originalObj, page.ToString()).transform;

                clone.localPosition -= 66 * i * Vector3.up;

                //第 章
                FTFunctionClass.ChangeLabeText(clone, "page/Label1", whichPageStr.Insert(1, page.ToString()));

                if (IsExistPage(page))
                {
                    string tmpContent = pageDic[page].content;

                    FTFunctionClass.ChangeLabeText(clone, "page/Label2", StrBytesMore(tmpContent,6));
                }
            }
        }
        else
        {
            FTFunctionClass.ChangeLabeText(markObj, "Label", Localization.Localize("book mark is null"));

        }
    }

    

    /// <summary>
    /// Shortens text to about `length` display bytes, counting non-ASCII characters as 2 and others
    /// as 1, then adds "..." at the end. Spaces are not counted; leading ones are dropped. Text at or
    /// under the limit is returned unchanged.
    /// </summary>
    string StrBytesMore(string content, int length)
    {
        // Walks characters until the byte count reaches the limit; for "abc中文de" with limit 6 the
        // walk stops at 文 (count 7), keeps 4 characters and returns "abc中...".
        if (MathOperation.GetStrBtyeLength(content) > length)
        {
            //截取了多少
            int count = 0;

            int index;
            int blanks = 0;
            int keptChars = 0;
            for (index = 0; index < content.Length; index++)
            {

                string str = content.Substring(index, 1);

                if (str == " ")
                {
                    blanks++;
                }
                else
                {
                    int asciicode = System.Convert.ToChar(str);

                    if ((asciicode < 0) || (asciicode > 0x7f))
                    {
                        count += 2;
                    }
                    else
                    {
                        count++;
                    }

                    keptChars++;

                    // A character that would go past the limit is dropped, so the result never
                    // goes over it.
                    if (count == length)
                    {
                        break;
                    }

                    if (count > length)
                    {
                        keptChars--;
                        break;
                    }
                }
            }

            // The text walked (its spaces and the keptChars characters counted) is kept, with only
            // its leading spaces dropped.
            if (blanks + keptChars > content.Length)
            {
                content = "...".Insert(0,content.TrimStart(' '));
            }
            else
            {
                content = "...".Insert(0, content.Substring(0, blanks + keptChars).TrimStart(' '));
            }

        }

        return content;
    }


   


    /// <summary>
    /// Model reply to an add request: 0 means failure, and any other value is the bookmarked page
    /// number. The new entry goes below the existing ones; whichPageStr was already filled by
    /// ShowPage when the book opened.
    /// </summary>
    void AddBookmarkResult(uint result)
    {
        if (result == 0)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("add fail"));
            return;

        }
        else
        {
            // Clears the empty-list message, which is shown when there are no bookmarks.
            FTFunctionClass.ChangeLabeText(leftTrans, "mark/Label", string.Empty);

            int page = (int)result;

            bookMarkList.Add(page);

            Transform markObj = leftTrans.Find("mark");

            FTFunctionClass.ChangeLabeText(leftTrans, "Label", string.Empty);

            Transform originalObj = markObj.Find("Panel/offset/clone");

            Transform clone = MathOperation.Clone(originalObj, page.ToString()).transform;

            int count = bookMarkList.Count;

            clone.localPosition -= 66 * (count - 1) * Vector3.up;

            //第 章
            FTFunctionClass.ChangeLabeText(clone, "page/Label1", whichPageStr.Insert(1, page.ToString()));

            if (IsExistPage(page))
            {
                string tmpContent = pageDic[page].content;

                FTFunctionClass.ChangeLabeText(clone, "page/Label2", StrBytesMore(tmpContent,6));
            }

            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("add book mark success"));
            FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff("uieffect/10021.mp3", 1f));
        }
    }

    /// <summary>
    /// Model reply to a delete request: 0 means failure, and any other value is the deleted page
    /// number. A page not in the list is ignored.
    /// </summary>
    void DeleteBookmarkResult(uint result)
    {

        if (result == 0)
        {
            FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff("uieffect/10023.mp3", 1f));
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("role delete 1"));

        }
        else
        {
            if (bookMarkList != null)
            {
                int index = bookMarkList.IndexOf((int)result);

                if (index < 0)
                {
                    return;
                }

               

                bookMarkList.RemoveAt(index);

                Transform offset = leftTrans.Find("mark/Panel/offset");

                Transform clone = offset.Find(result.ToString());

                Destroy(clone.gameObject);

                // The highlight is hidden because it may have been on the deleted entry.
                Transform di = offset.Find("di");

                if (di != null)
                {
                    di.gameObject.SetActive(false);
                }

                int count = bookMarkList.Count;

                if (count == 0)
                {
                    FTFunctionClass.ChangeLabeText(leftTrans, "mark/Label", Localization.Localize("book mark is null"));
                }
                else
                {
                    // The remaining entries are moved up to fill the gap, 66 units apart from the
                    // template's position, in list order.
                    Transform tmp = offset.Find("clone");

                    for (int i = 0; i < count; i++)
                    {
                        Transform book = offset.Find(bookMarkList[i].ToString());

                        book.localPosition = tmp.localPosition - i * 66 * Vector3.up;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Slides the catalog panel into view and shows the full-screen collider.
    /// </summary>
    void ClickCatalog(GameObject go)
    {
        isShowCatalog = true;

        fullScreenCollider.gameObject.SetActive(isShowCatalog);

        leftTrans.gameObject.SetActive(true);

        SpringPosition sp = leftTrans.GetComponent<SpringPosition>();
        sp.target = Vector3.zero;

        sp.enabled = true;
        // Clears any MoveFinish left by an earlier close, so the panel is not deactivated when the
        // old spring ends.
        sp.onFinished = null;

    }

    /// <summary>
    /// Slides the catalog panel 400 units left and deactivates it through MoveFinish when the
    /// spring ends.
    /// </summary>
    void CloseCatalog(GameObject go)
    {
        isShowCatalog = false;

        if (this.fullScreenCollider != null)
        {
            fullScreenCollider.gameObject.SetActive(isShowCatalog);
        }

        SpringPosition sp = leftTrans.GetComponent<SpringPosition>();
        sp.target = 400 * Vector3.left;

        sp.enabled = true;
        sp.onFinished = MoveFinish;
     
    }

    void MoveFinish(SpringPosition sp)
    {
        if (sp != null)
        {
            sp.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Catalog and bookmark entries are named by page number; the page is shown, and the shared
    /// highlight is moved to the clicked entry.
    /// </summary>
    void ClickLocationCharpter(GameObject go)
    {
       int index =  int.Parse(go.name);

       if (index != curPage)
       {
           ShowPage(index);

           MoveThumb(curPage);
       }


       if (go != null)
       {
           Transform di = go.transform.parent.Find("di");

           if (di != null)
           {
               di.localPosition = go.transform.localPosition;
               di.gameObject.SetActive(true);
           }
       }

       StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }

    void ClickLocationMark(GameObject go)
    {
        int index = int.Parse(go.name);

        if (index != curPage)
        {
            ShowPage(index);

            MoveThumb(curPage);
        }

        if (go != null)
        {
            Transform di = go.transform.parent.Find("di");

            if (di != null)
            {
                di.localPosition = go.transform.localPosition;
                di.gameObject.SetActive(true);
            }
        }

        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }


    
    #endregion

    /// <summary>
    /// Stops the wait indicator too, in case the window is closed before the book has loaded.
    /// </summary>
    void CloseWindow(GameObject go)
    {
        Wait.stopWait("send");

        GTWindowManager.closeWindow(gameObject);
    }

  

    /// <summary>
    /// Holds either one XML plot entry or one page cut from it; a page has a title only when it
    /// starts a plot.
    /// </summary>
    class PlotXml
    {
       public string title;
       public string content;
       public int lockLevel;
           
    }
}
