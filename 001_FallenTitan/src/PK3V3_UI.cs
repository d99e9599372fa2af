/*
 * Runs the 3v3 ranking window: it requests ranking rows in pages of nine, appends each reply to a
 * local list and clones one row object per new entry, and fills the player's own stats panel from
 * a separate self-info reply. Start registers this object with the 3v3 model under RankingReturn,
 * MyInfoReturn and Close, which match handler names here, then sends both requests. Paging is
 * driven by drag: when a drag finishes and fewer rows are shown than the server total, the next
 * page is requested, and IsStartLoad blocks more requests until ShowRanking has drawn the reply.
 */
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;
using ZalveFen;
using PBMessage;

public class PK3V3_UI : MonoBehaviour
{

    private Transform Panel;

    private Transform Item;

    private UIDraggablePanel draggable;

    /// <summary>
    /// Request offset sent as rankliststart; it is moved to CurrentPage before each follow-up
    /// request.
    /// </summary>
    private int StartPage;
    /// <summary>
    /// Sent as ranklistcount, the number of rows asked for per request, fixed at 9 in Start.
    /// </summary>
    private int EndPageCount;
    /// <summary>
    /// Number of rows already drawn, which is also the index in GMRankingsList where the next
    /// ShowRanking pass starts.
    /// </summary>
    private int CurrentPage;
    /// <summary>
    /// True while a page request is outstanding; set in DragFinished and cleared at the end of
    /// ShowRanking.
    /// </summary>
    private bool IsStartLoad;
    /// <summary>
    /// Total number of ranked entries reported in the last reply; no further pages are requested
    /// once CurrentPage reaches it.
    /// </summary>
    private int MaxCount;

    private Transform cloneObj2;

    private PK3V3_Model _PK3V3_Model;

    private List<GM_3v3RankSingle> GMRankingsList;

    // Use this for initialization
    void Start()
    {
       StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3")); 
        Panel = this.gameObject.transform.Find("Camera/Anchor/Panel");
        if (null == Panel)
        {
            Helper.Log("PK3V3_UI Load Panel Error");
        }
        StartPage = 0;
        CurrentPage = 0;
        EndPageCount = 9;
        GMRankingsList = new List<GM_3v3RankSingle>();
        IsStartLoad = false;
        MaxCount = 0;

        //注册接受消息
        _PK3V3_Model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_PK3V3) as PK3V3_Model;
        if (_PK3V3_Model != null)
        {
            _PK3V3_Model.RegisterViewObject("RankingReturn", this.gameObject);
            _PK3V3_Model.RegisterViewObject("MyInfoReturn", this.gameObject);
            _PK3V3_Model.RegisterViewObject("Close", this.gameObject);
        }


        Item = Panel.Find("LFunction/Drag Panel/Item");
        //绑定拖拽事件
        if (null != Item)
        {
            draggable = Item.parent.GetComponent<UIDraggablePanel>();
            if (null != draggable)
            {
                // Without this drag panel no further pages are ever requested, so only the first
                // page loads.
                draggable.onDragFinished = new UIDraggablePanel.OnDragFinished(DragFinished);
            }
        }

        Load3V3Info();

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        // The self-info reply arrives on its own and is handled by MyInfoReturn.
        client.SendMessageEmpty((int)GameMessage.GM_REQUEST_3V3SELFINFO);
    }

    // Update is called once per frame
    void Update()
    {

    }


    //返回3v3信息
    void Close(GM_ReturnStart3V3 ReturnInfo)
    {
     StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3")); 
        GTWindow win = NGUITools.FindInParents<GTWindow>(this.gameObject);
        if (win != null)
        {
            GTWindowManager.CloseWindow(ref win);
        }
    }
    //关闭窗口
    void CloseWindows(GameObject obj)
    {
     StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3")); 
        GTWindow win = NGUITools.FindInParents<GTWindow>(this.gameObject);
        if (win != null)
        {
            GTWindowManager.CloseWindow(ref win);
        }

        // Returning to the city happens for any active battle; in a 3v3 battle the objects in
        // ColorObjList are destroyed and the list is emptied first.
        if (BattleBase.singleton() != null)
        {
            if (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_3V3)
            {
                PK3V3_Battle _PK3V3_Battle = BattleBase.singleton() as PK3V3_Battle;
                if (_PK3V3_Battle != null)
                {
                    if (_PK3V3_Battle.ColorObjList != null)
                    {
                        for (int i = 0; i < _PK3V3_Battle.ColorObjList.Count; i++)
                        {
                            Destroy(_PK3V3_Battle.ColorObjList[i]);
                        }
                        _PK3V3_Battle.ColorObjList.RemoveRange(0, _PK3V3_Battle.ColorObjList.Count);
                    }
                }
            }
            FTCharacterManager.GetManager().ReturnCity(true);
        }


    }


    void PressStart(GameObject obj)
    {
        _PK3V3_Model.Open3V3SubUI();

    }

    //请求3v3数据
    void Load3V3Info()
    {
        GM_Request3v3Rank _PK3V3Rank = new GM_Request3v3Rank();
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        _PK3V3Rank.rankliststart = StartPage;
        _PK3V3Rank.ranklistcount = EndPageCount;
        client.SendProtoBuf<GM_Request3v3Rank>((int)GameMessage.GM_REQUEST_3V3RANK_DATA, _PK3V3Rank);
    }


    //处理排行数据
    void RankingReturn(GM_Return3V3Info ReturnInfo)
    {
        MaxCount = (int)ReturnInfo.rankcount;
        // Rows are appended, not replaced, so earlier pages stay in the list and ShowRanking draws
        // only the entries from CurrentPage on.
        GMRankingsList.AddRange(ReturnInfo.rankinfo);
        ShowRanking();
    }

    //处理自己数据
    void MyInfoReturn(GM_ReturnSelfInfo ReturnInfo)
    {
        // Name and level come from the local role info; score, place, kill and death counts and
        // the online count come from the reply.
        SetMyName(FTPlayerLocal.roleInfo.m_Name);
        SetMyLevel(FTPlayerLocal.roleInfo.m_Level);
        SetMyCount(ReturnInfo.Score);
        SetMyRanking((uint)ReturnInfo.Place);
        SetMyShaOrSi((uint)ReturnInfo.kill, (uint)ReturnInfo.die);

        SetMyAllShaOrSi((uint)ReturnInfo.totalkill, (uint)ReturnInfo.totaldie);

        SetNumPeople((uint)ReturnInfo.onlinepeople);
    }

    void DragFinished()
    {
        if (!IsStartLoad)
        {
            // Example: with MaxCount 20 and 18 rows shown, one more request is sent; at 20 rows
            // none is sent.
            if (CurrentPage < MaxCount)
            {

                IsStartLoad = true;
                // Example: after 9 entries are shown, the next request starts at 9.
                StartPage = CurrentPage;
                Load3V3Info();
            }
        }
    }

    void ShowRanking()
    {
        int All = 0;        
        // Each row is placed by its list index, so pages line up without a gap: with the template
        // at y 0, entry 9 lands at y -495.
        for (int i = CurrentPage; i < GMRankingsList.Count; i++)
        {
            GM_3v3RankSingle RankingInfo = GMRankingsList[i];
            GameObject obj = PublicFunc.CloneGameObject(Item.parent.gameObject, Item.gameObject, "Item" + i + 1);
            Vector3 TempV3 = Item.localPosition;
            TempV3.y -= i * 55;
            obj.transform.localPosition = TempV3;
            obj.SetActive(true);
            SetRankingInfo(obj, RankingInfo);
            All++;
        }
        // Advancing by the rows actually drawn rather than by the requested count keeps the next
        // offset correct when a page comes back short.
        CurrentPage += All;
        IsStartLoad = false;
    }

    //设置排行
    void SetRankingInfo(GameObject obj, GM_3v3RankSingle ra)
    {
        string wordColor = "[FFFFFF]";
        // The local player's own row uses a different color tag; all other rows use white.
        if (ra.roleid == FTPlayerLocal.roleInfo.m_RoleID)
        {
            wordColor = "[FFCE02]";
        }

        // Place 3 or lower shows a sprite named "top" plus the place, such as top1, instead of the
        // number label.
        if (ra.place <= 3u)
        {
            Transform top = obj.transform.Find("Rank");
            if (top != null)
            {
                top.GetComponent<UISprite>().spriteName = "top" + ra.place;
                top.gameObject.SetActive(true);
            }
        }
        else
        {
            Transform rank = obj.transform.Find("RankLabel");
            if (rank != null)
            {
                rank.GetComponent<UILabel>().text = wordColor + "" + ra.place;
                rank.gameObject.SetActive(true);
            }

        }

        Transform name = obj.transform.Find("NameLabel");

        if (name != null)
        {
            name.GetComponent<UILabel>().text = wordColor + ra.name;
        }
        Transform profession = obj.transform.Find("ProfessionLabel");
        if (profession != null)
        {
            // The profession id is looked up in the localization table under a key made of
            // "professional " followed by the id.
            profession.GetComponent<UILabel>().text = wordColor + Localization.Localize("professional " + ra.profession);
        }
        Transform count = obj.transform.Find("CountLabel");
        if (count != null)
        {
            count.GetComponent<UILabel>().text = wordColor + "" + ra.score;
        }
        Transform sha = obj.transform.Find("ShaLabel");
        if (sha != null)
        {
            sha.GetComponent<UILabel>().text = wordColor + ra.kill + "/" + ra.die;
        }
    }


    //设置本人名字
    void SetMyName(string name)
    {
        Transform label = Panel.Find("RLabel/MyName");
        if (label != null)
        {
            label.GetComponent<UILabel>().text = name;
        }
    }
    //设置本人等级
    void SetMyLevel(int count)
    {
        Transform label = Panel.Find("RLabel/MyLevel");
        if (label != null)
        {
            label.GetComponent<UILabel>().text = "" + count;
        }
    }
    //设置本人排名
    void SetMyRanking(uint count)
    {
        Transform label = Panel.Find("RLabel/MyRanking");
        if (label != null)
        {
            label.GetComponent<UILabel>().text = "" + count;
        }
    }
    //设置本人积分
    void SetMyCount(int count)
    {
        Transform label = Panel.Find("RLabel/MyCount");
        if (label != null)
        {
            label.GetComponent<UILabel>().text = "" + count;
        }
    }
    //设置杀死
    void SetMyShaOrSi(uint sha, uint si)
    {
        Transform label = Panel.Find("RLabel/MyShaOrSi");
        if (label != null)
        {
            label.GetComponent<UILabel>().text = sha + "/" + si;
        }
    }

    void SetMyAllShaOrSi(uint sha, uint si)
    {
        Transform label = Panel.Find("RLabel/MyAllShaOrSi");
        if (label != null)
        {
            label.GetComponent<UILabel>().text = sha + "/" + si;
        }
    }
    //设置人数
    void SetNumPeople(uint num)
    {
        Transform label = Panel.Find("RLabel/NumPeople");
        if (label != null)
        {
            label.GetComponent<UILabel>().text = "在线人数：" + num;
        }
    }
}
