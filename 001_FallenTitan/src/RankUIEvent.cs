/*
 * Drives the leaderboard view. At Start it looks up the rank model, registers this object for
 * three named updates and draws whatever rank data it holds. Tab handlers clear the list, switch
 * the title art and ask the model for data. Replies arrive through updateRankInfo or
 * updateUnionRankInfo, which store the data and rank type and redraw through LoadRankInfo.
 * currentranktype chooses the source: 4 means the union list in unionrank, and other values mean
 * the player list in ranklists. Rows are cloned from a hidden template and named item0, item1 and
 * so on. Those names are used again to delete rows and to map a click back to an index.
 */
using UnityEngine;
using ZalveFen;
using PBMessage;
using FallenTitan;


public class RankUIEvent : MonoBehaviour
{

    /// <summary>
    /// Rank model found by type. This object registers on it by update name and is removed from it
    /// in OnDestroy.
    /// </summary>
    BaseModel model;
    private GM_MyGang m_my_unino_info;
    GM_RankListReturn ranklists;
    GM_GangRank unionrank;
    
    GameObject m_Bluelight;
    /// <summary>
    /// Stays -1 until a reply arrives. The value 4 is set only by updateUnionRankInfo; other values
    /// come from the server's m_RankType.
    /// </summary>
    private int currentranktype = -1;

    // Use this for initialization
    void Start()
    {

        Init();
    }

    void Init()
    {
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Rank);
        if (model != null)
        {
            // These strings are the same ones RankModel passes to updateView, and they match the
            // names of the update methods on this component.
            model.RegisterViewObject("updateRankInfo", gameObject);
            model.RegisterViewObject("updateUnionRankInfo", gameObject);
            model.RegisterViewObject("SetMyUnionInfo", gameObject);
        }
        // Highlight bar inside itemlist. It is hidden while rows are cleared and is moved by a
        // spring onto a clicked row.
        m_Bluelight = transform.Find("Camera/Panel/Anchor/Panel-Content/itemlist/Blue_light").gameObject;
        // On the first Start ranklists is still null, so this call only blanks the own-rank label.
        LoadRankInfo();
    }
    void SetMyUnionInfo(GM_MyGang pdata)
    {
        
    }

    void LoadRankInfo()
    {
        Transform title = transform.Find("Camera/Panel/Anchor/myrank");
        // The player list is required even for the union view. Until a player list has arrived,
        // nothing is drawn, even if union data exists.
        if (ranklists == null)
        {
            title.GetComponent<UILabel>().text = string.Empty;
            return;
        }

        // Row spacing in local units. Row i sits at y = -58 * i, so row 3 is placed at -174.
        float delta_height = 58;

        Transform material_list = transform.Find("Camera/Panel/Anchor/Panel-Content");
        if (material_list == null)
        {
            return;
        }

        // Removes rows item0 up to the current count and hides the highlight bar before new rows
        // are built.
        DeleteAllItemBeforeNextShow();
        int person_num = ranklists.m_RankInfo.Count;
        GameObject rankitem = null;
        // Union layout: the own gang rank is shown when it is positive, otherwise the localized
        // no-rank text. The row count and the template then come from the union data.
        if (currentranktype == 4)
        {
            
            if (unionrank == null)
            {
                title.GetComponent<UILabel>().text = string.Empty;
                return;
            }
            if (unionrank.m_myGangRank > 0)
            {
                title.GetComponent<UILabel>().text = unionrank.m_myGangRank.ToString();
            }
            else
            {
                title.GetComponent<UILabel>().text = Localization.Localize("no rank");
            }
            person_num = unionrank.gangrank.Count;
            rankitem = material_list.Find("item_union").gameObject;
            // The template itself stays hidden; only its clones are activated.
            rankitem.SetActive(false);
        }
        else
        {
            title.GetComponent<UILabel>().text = ranklists.m_SelfInfo.m_place.ToString();
            rankitem = material_list.Find("item").gameObject;
            rankitem.SetActive(false);
        }
        // Reparenting through transform.parent keeps the world scale, so each clone's localScale
        // is set back to the template's value afterwards.
        Vector3 ForgeItemScale = rankitem.transform.localScale;

        Transform content_transform = material_list.Find("itemlist");
        if (person_num == 0)
        {
            return;
        }

        for (int i = 0; i < person_num; i++)
        {
            Vector3 u_postion = new Vector3(0, -i * delta_height, 0);
            
            GameObject tmp_item = Instantiate(rankitem) as GameObject;
    
            tmp_item.transform.parent = content_transform;
            tmp_item.transform.localPosition = u_postion;
            tmp_item.transform.localScale = ForgeItemScale;
            tmp_item.name = "item" + i.ToString();
            
            tmp_item.SetActive(true);

            UILabel[] forge_label = tmp_item.GetComponentsInChildren<UILabel>(true);

            // Rows with fewer than five labels are placed but left unfilled. Labels come in
            // hierarchy order: for players 0 is place, 1 is name, 3 is level and 4 is value; for
            // unions 2 is level and 3 is member count.
            if (forge_label.Length >= 5)
                {
                    if (currentranktype != 4)
                    {
                        forge_label[0].text = ranklists.m_RankInfo[i].m_place.ToString();
                        forge_label[1].text = ranklists.m_RankInfo[i].m_roleName;
                        ShowHideGameObject(tmp_item.transform.Find("lb3").gameObject, false);
                        ShowHideGameObject(tmp_item.transform.Find("job").gameObject, true);
                        ChangePicByJob(tmp_item.transform.Find("job").gameObject, ranklists.m_RankInfo[i].m_Profession);
                        forge_label[3].text = ranklists.m_RankInfo[i].m_level.ToString();
                        forge_label[4].text = ranklists.m_RankInfo[i].m_value.ToString();
                        // The player's own row is found by role id and tinted. The components are
                        // divided by 255, so (255, 206, 2) becomes about (1, 0.81, 0.008).
                        if (ranklists.m_RankInfo[i].m_roleID - FTPlayerLocal.roleInfo.m_RoleID == 0)
                        {
                            forge_label[0].color = new Color(255f, 206f, 2f, 255f) / 255;
                            forge_label[1].color = new Color(255f, 206f, 2f, 255f) / 255;
                            forge_label[2].color = new Color(255f, 206f, 2f, 255f) / 255;
                            forge_label[3].color = new Color(255f, 206f, 2f, 255f) / 255;
                            forge_label[4].color = new Color(255f, 206f, 2f, 255f) / 255;
                            // A sixth label is tinted as well when the template has one.
                            if (forge_label.Length > 5)
                                forge_label[5].color = new Color(255f, 206f, 2f, 255f) / 255;
                        }
                    }
                    else
                    {
                        ShowHideGameObject(tmp_item.transform.Find("lb3").gameObject, true);
                        ShowHideGameObject(tmp_item.transform.Find("job").gameObject, false);
                        forge_label[0].text = unionrank.gangrank[i].m_place.ToString();
                        forge_label[1].text = unionrank.gangrank[i].m_gangName;
                        forge_label[2].text = unionrank.gangrank[i].m_level.ToString();
                        forge_label[3].text = unionrank.gangrank[i].m_people.ToString();
                        forge_label[4].text = unionrank.gangrank[i].m_value.ToString();
                        // The own gang is matched by name, not by id.
                        if (unionrank.m_myGangName == unionrank.gangrank[i].m_gangName)
                        {
                            forge_label[0].color = new Color(255f, 206f, 2f, 255f) / 255;
                            forge_label[1].color = new Color(255f, 206f, 2f, 255f) / 255;
                            forge_label[2].color = new Color(255f, 206f, 2f, 255f) / 255;
                            forge_label[3].color = new Color(255f, 206f, 2f, 255f) / 255;
                            forge_label[4].color = new Color(255f, 206f, 2f, 255f) / 255;
                        }
                    }

                    // The first three rows hide the place number and show a top-rank sprite
                    // instead.
                    if (i < 3)
                    {
                        forge_label[0].gameObject.SetActive(false);
                        showTopthreeIcon(tmp_item, i);
                    }
                }
        }

        // After drawing, the highlight goes back to the list origin and the list's tween replays
        // from its start. The draggable panel is then scrolled back to its start.
        m_Bluelight.transform.localPosition = Vector3.zero;
        m_Bluelight.SetActive(true);
        TweenPosition _tween_position = content_transform.GetComponent<TweenPosition>();
        _tween_position.Reset();
        _tween_position.Play(true);

        PanelPositonReset();
    }

    void RankItemOnclicked(GameObject item)
    {

        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

        // Rows and highlight share the itemlist parent, so the clicked row's local position is a
        // valid spring target.
        SpringPosition spring_ = m_Bluelight.GetComponent<SpringPosition>();
        if (spring_ != null)
        {
            spring_.target = item.transform.localPosition;
            spring_.enabled = true;
        }
    }

    /// <summary>
    /// topcount is zero-based, so 0 selects sprite top1 and 2 selects top3.
    /// </summary>
    void showTopthreeIcon(GameObject item, int topcount)
    {
        GameObject topicon = item.transform.Find("top3").gameObject;
        if (topicon != null)
        {
            topicon.GetComponent<UISprite>().spriteName = "top" + (topcount+1);
            topicon.SetActive(true);
        }
    }
    void PanelPositonReset()
    {
        Transform material_list = transform.Find("Camera/Panel/Anchor/Panel-Content");
        if (material_list == null)
        {
            return;
        }

        UIDraggablePanel view_port = material_list.gameObject.GetComponent<UIDraggablePanel>();
        if (view_port != null)
        {
            view_port.ResetPosition();
        }
    }

    /// <summary>
    /// The count comes from the data held right now, so only names item0 up to that count are
    /// searched, and missing names are skipped.
    /// </summary>
    void DeleteAllItemBeforeNextShow()
    {
        Transform content_transform = transform.Find("Camera/Panel/Anchor/Panel-Content/itemlist");
		m_Bluelight.SetActive(false);
	
        if (content_transform == null)
        {
            return;
        }

        if (ranklists == null)
        {
            return;
        }
        int person_num = ranklists.m_RankInfo.Count;
        if (currentranktype == 4)
        {
            person_num = unionrank.gangrank.Count;
        }

        for (int i = 0; i < person_num; i++)
        {
            string itemname = "item" + i.ToString();
            Transform tmp_item = content_transform.Find(itemname);
            if (tmp_item == null)
            {
                continue;
            }
            // Rows are destroyed at once rather than at frame end, so the rows built right after
            // can reuse the same names.
            DestroyImmediate(tmp_item.gameObject);
        }
    }
    
    void ShowHideGameObject(GameObject obj, bool bSH)
    {
        if (obj != null)
        {
            obj.SetActive(bSH);
        }
    }
    void ChangePicByJob(GameObject obj, int job)
    {
        UILabel _label = obj.GetComponent<UILabel>();

        if (_label == null)
        {
            return;
        }

        // The profession id becomes a localization key; for example, job 2 looks up "professional
        // 2".
        _label.text = Localization.Localize("professional " + job.ToString());
    }
    void updateRankInfo(GM_RankListReturn rankreturn)
    {
        if (rankreturn != null)
        {
            ranklists = rankreturn;
            // The stored rank type lets LoadRankInfo pick the player layout.
            currentranktype = rankreturn.m_RankType;
            LoadRankInfo();
        }
    }
    void updateUnionRankInfo(GM_GangRank rankreturn)
    {
        if (rankreturn != null)
        {
            // 4 is the marker LoadRankInfo checks for to use the union layout.
            currentranktype = 4;
            unionrank = rankreturn;
            LoadRankInfo();
        }
    }

    void CloseWindow()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        // The window component sits on the same GameObject. The leaderboard guidance effect is
        // hidden and the window closed only when that component is found.
        FTWindowNewRank mainwindow = gameObject.GetComponent<FTWindowNewRank>();
        if (mainwindow != null)
        {
            NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_LEADERBROAD);
            mainwindow.CloseWindow();
        }
    }

    void CheckBoxOnclicked()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }

    void ShowLevelRankInfo(bool flag)
    {

        if (flag == true)
        {
            DeleteAllItemBeforeNextShow();
            ChangeTitlePic(1);
            // The level tab requests rank type 1.
            model.notifyfunction("SendRequestRankInfo", 1);

        }
    }

    void ShowPowerRankInfo(bool flag)
    {

        if (flag == true)
        {
            DeleteAllItemBeforeNextShow();
            ChangeTitlePic(1);

            // The power tab requests rank type 0 with the same title art.
            model.notifyfunction("SendRequestRankInfo", 0);

        }
    }

    void ShowEquimentRankInfo(bool flag)
    {

        if (flag == true)
        {
            DeleteAllItemBeforeNextShow();
            ChangeTitlePic(1);
            // The equipment tab requests rank type 2.
            model.notifyfunction("SendRequestRankInfo", 2);

        }
    }
    void ShowUnionRankInfo(bool flag)
    {
        if (flag == true)
        {
            DeleteAllItemBeforeNextShow();
            ChangeTitlePic(2);
            // The union tab shows the second title art and sends the gang request with no
            // argument.
            model.notifyfunction("SendRequestUnionInfo", null);
        }
    }
    void ShowKillRankInfo(bool flag)
    {
        if (flag == true)
        {
            DeleteAllItemBeforeNextShow();
            ChangeTitlePic(1);

        }
    }

    /// <summary>
    /// A title of 1 shows the other art and 2 shows the union art; any other value hides both.
    /// Nothing changes unless both objects exist.
    /// </summary>
    void ChangeTitlePic(int title)
    {
        bool level = false;
        bool union = false;
        if (title == 1)
        {
            level = true;
        }
        else if (title == 2)
        {
            union = true;
        }
        Transform levelpic = transform.Find("Camera/Panel/Anchor/title/other");
        Transform unionpic = transform.Find("Camera/Panel/Anchor/title/union");
        if (levelpic != null && unionpic != null)
        {
            levelpic.gameObject.SetActive(level);
            unionpic.gameObject.SetActive(union);
        }


    }

    void ShowHideGameObject(string objectpath,bool bSh)
    {
        Transform tmp = transform.Find(objectpath);
        if (tmp != null)
        {
            tmp.gameObject.SetActive(bSh);
        }
    }

    void OnCheckPlayerInfoClick(GameObject item)
    {
        RankItemOnclicked(item.transform.parent.gameObject);
        // The click comes from a child of a row named item plus its index, so Substring(4) yields
        // the index; for example, item12 gives 12. A name that does not parse ends the handler.
        string itemname = item.transform.parent.name.Substring(4);
        int arrayindex = -1;
        bool btest = int.TryParse(itemname,out arrayindex);
        if (btest == false)
            return;

        // The index selects the entry in ranklists whose role id opens the profile view.
        int k = ranklists.m_RankInfo[arrayindex].m_roleID;
        ViewProfileManager.GetInstance().OpenViewProfileUI(k, gameObject);
    }
    void Btn_helpOnclicked()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }
    void OnDestroy()
    {
        // Unregisters from the model so that later updates are not sent to this destroyed object.
        if (model != null)
        {
            model.UngisterViewObject(gameObject);
        }
    }
}
