/*
 * Drives a twelve-card pick screen laid out as three rows of four, where card N sits under
 * Panel_((N-1)%4+1). Start copies the battle's fb id onto the shared FbCardModel and sends the
 * start request. It then registers this object with the card and bag models under keys that match
 * its NotifySwitchCard, SwitchCardResult and NotifyFbCardListenBagFull methods, and starts the
 * slide-in, price and countdown coroutines. A click sends the chosen index through the model and
 * locks that card's row, while NotifySwitchCard flips a card and fills its Show panel half a
 * second later. When the ten-second countdown finishes, the screen opens the next window and
 * closes itself.
 */
using UnityEngine;
using Pathfinding;
using FallenTitan;
using ZalveFen;
using System.Collections;
using System.Collections.Generic;

public class FbCard_Listen : MonoBehaviour
{
    /// <summary>
    /// Shared card model: supplies FbId for requests and mCardInfo for the price list.
    /// </summary>
    FbCardModel mFbCardModel;
    PlayerVipMessage mVip;
    /// <summary>
    /// Copied from mCardInfo.cardprise; entries 0 to 3 are drawn on cards 9 to 12.
    /// </summary>
    List<uint> mNeedPriceList;
    bag_info_model mBagInfoModel;
    private void Start()
    {
        // Seeds the click debounce, so ClickCard drops clicks that arrive within 0.1 s of Start.
        m_start_time = Time.time;
        mVip = PlayerVipMessage.getInterface();
        mBagInfoModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag) as bag_info_model;            //bag_info_model
        mFbCardModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_FbCard) as FbCardModel;

        // Set before the start request below and before any card pick, because both read FbId.
        mFbCardModel.FbId = (uint)BattleBase.singleton().fbId;

        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            PBMessage.GM_RequestStartSwitchCard cl = new PBMessage.GM_RequestStartSwitchCard();
            cl.fbid = mFbCardModel.FbId;
            client.SendProtoBuf<PBMessage.GM_RequestStartSwitchCard>((uint)GameMessage.GM_FB_REQUEST_START_SWITCHCARD, cl);
        }

        mFbCardModel.RegisterViewObject("SwitchCardResult", this.gameObject);
        mFbCardModel.RegisterViewObject("NotifySwitchCard", this.gameObject);
        mBagInfoModel.RegisterViewObject("NotifyFbCardListenBagFull", this.gameObject);

        // Runs before UpdataNeedMoney starts, because that coroutine reads the list on its first
        // step; if mCardInfo is still null here, the list stays empty and no prices are drawn.
        InitNeedMoney();
        StartCoroutine(Panelout());
        StartCoroutine(UpdataNeedMoney());
        StartCoroutine(TimeDown());
        // With no VIP data, neither branch runs and cards 5 to 8 keep their scene setup.
        if (mVip != null && mVip.getVip() != null)
        {
            // VIP players get the plain card back with the cost panel shown on cards 5 to 8; other
            // players get the unVip back with the cost panel hidden.
            if (mVip.getVip().m_isvip)
            {
                EnabledVipButttonImage(false);
            }
            else
            {
                EnabledVipButttonImage(true);
            }
        }
    }

    private void Update()
    {
    }

    //底牌倒计时
    IEnumerator TimeDown()
    {
        // Ten one-second ticks show 9 down to 0; for example, at time 3 the label reads 6.
        int time = 0;

        while (time < 10)
        {
            int show = 9 - time;
            GameObject Label_Time = gameObject.transform.Find("Camera/Panel/Label_Time").gameObject;
            if (Label_Time==null)
            {
                Debug.LogError("find Label_Time error");
                yield break;
            }
            UILabel timelabel = Label_Time.GetComponent<UILabel>();
            if (timelabel != null)
            {
                timelabel.text = show.ToString();
            }
            yield return new WaitForSeconds(1);
            time++;
        }
        // Reached only after all ten ticks; the early yield break above ends the coroutine without
        // switching windows.
        if (time>=10)
        {
            GTScene scene = FTCharacterManager.GetManager().GetScene();
            // Opens the next screen before closing this one; OpenWindowCallBack hands the new
            // window to FTTRiggerGroup.
            GTWindowManager.OpenWindow(scene, "ui/scene_team_info/choose_ui", GTWindow.WindowLayer.Window, typeof(openLarful), new GTWindowManager.OpenWindowCallback(OpenWindowCallBack), true, false);
            closewindow();
        }
        yield return 0;
    }

    private void InitNeedMoney()
    {
        mNeedPriceList = new List<uint>();
        mNeedPriceList.Clear();

        // Null means no start-switch info is stored on the model yet, and the price list is left
        // empty.
        if (mFbCardModel.mCardInfo == null)
        {
            Debug.LogError("card need money error");
            return;
        }

        for (int i = 0; i < mFbCardModel.mCardInfo.cardprise.Count; i++)
        {
            mNeedPriceList.Add(mFbCardModel.mCardInfo.cardprise[i]);
        }
    }

    private float m_start_time;
    /// <summary>
    /// 点击卡牌  拿取卡牌
    /// </summary>
    /// <param name="objBtn"></param>
    private void ClickCard(GameObject objBtn)
    {
        // Drops a click that comes within 0.1 s of the stored time and moves the stored time to
        // now; accepted clicks leave it unchanged, so only a run of rapid taps keeps pushing it
        // forward.
        if (Time.time - m_start_time < 0.1f){
            m_start_time = Time.time;
            return;
        }
        int touchNum = Input.touchCount;
        // Two or more active touches drop the click.
        if (touchNum >= 2) return;
        
        // Button names end in the card number, so ImgBtn_7 gives 7.
        int checkid = GetCheckBoxId(objBtn.name);
        if (checkid == -1)
        {
            Debug.LogError("get index error");
            return;
        }

        if (checkid > 12 || checkid < 1)
        {
            Debug.LogError("get index error");
            return;
        }

        // The key names FbCardModel.SendSwitchCard, which sends this index with the stored FbId as
        // GM_FB_REQUEST_SWITCHCARD.
        mFbCardModel.notifyfunction("SendSwitchCard", (uint)checkid);

        // Disables the colliders of all four cards in the clicked card's row, so card 7 locks
        // cards 5 to 8; this class only ever passes false here.
        if (!GetBtnsObjByWhichCard((uint)checkid, false))
        {
            Debug.LogError("set boxcollider error ");
            return;
        }
    }

    /// <summary>
    /// 展示卡牌详细内容  
    /// </summary>
    /// <param name="card"></param>
    private void NotifySwitchCard(PBMessage.GM_NotifyCardSwitch card)
    {
        // card.whichcard must be 1 to 12; any other value returns null and the notice is dropped.
        GameObject objBtn = GetBtnObjByWhichCard(card.whichcard);
        if (objBtn == null)
        {
            Debug.LogError("find card button error");
            return;
        }

       // Locks the row here as well, so a notice for a card not clicked on this screen still
       // blocks the rest of its row.
       if (!GetBtnsObjByWhichCard(card.whichcard, false))
        {
            Debug.LogError("set boxcollider error ");
            return;
        }
        // Resets the card to its local origin at z -10 before the flip.
        objBtn.gameObject.transform.localPosition = new Vector3(0, 0, -10f);

        StartCoroutine(AudioManager.singleton().playEff("uieffect/10012.wav",1f));
        TweenRotation tweenrota = objBtn.GetComponent<TweenRotation>();
        if (tweenrota != null)
        {
            // Starts the flip tween already on the button; ShowItem fills in the face afterwards.
            tweenrota.enabled = true;
        }
        else
        {
            Debug.LogError("find tween rotation error");
            return;
        }

        StartCoroutine(ShowItem(card));
    }

    /// <summary>
    /// 异步功能   慢播翻开的卡牌   速度太快感觉是bug
    /// </summary>
    /// <param name="card"></param>
    /// <returns></returns>
    IEnumerator ShowItem(PBMessage.GM_NotifyCardSwitch card)
    {
        // Delays filling the face by half a second after the flip tween is enabled.
        yield return new WaitForSeconds(0.5f);

        uint whitchCard = card.whichcard;
        uint gold = card.goldget;
        uint itemId = card.objget;
        uint itemCnt = card.objcount;
        string name = card.name;

        // Gold and an item in one packet are only logged; display continues and shows both the
        // gold line and the item icon and name.
        if (gold > 0 && itemCnt > 0)
        {
            Debug.LogError("server send a error packet,can not send equipment and gold as a rewards packet");
            Debug.LogError("gold : " + gold);
            Debug.LogError("itemId : " + itemId);
        }

        GameObject imgBtn = GetBtnObjByWhichCard(whitchCard);
        if (imgBtn == null)
        {
            Debug.LogError("find imgbtn error ! whitchid = " + whitchCard);
            yield break;
        }

        //选中按钮换图
        if (imgBtn != null)
        {
            GameObject btnBk = imgBtn.transform.Find("Background").gameObject;
            if (btnBk != null)
            {
                UISprite bkSprite = btnBk.GetComponent<UISprite>();
                if (bkSprite != null)
                {
                    // Swaps the background to the picked-card sprite.
                    bkSprite.spriteName = "cardPress";
                }
                bkSprite.MakePixelPerfect();
            }
        }

        GameObject otherGo = imgBtn.transform.Find("Other").gameObject;
        if (otherGo == null)
        {
            Debug.LogError("find other error");
            yield break;
        }

        // Show is a sibling of the button under Card_N, not a child; the button's Other is hidden
        // and Show is revealed in its place.
        GameObject showGo = imgBtn.transform.parent.Find("Show").gameObject;
        if (showGo == null)
        {
            Debug.LogError("find showGo error");
            yield break;
        }

        otherGo.SetActive(false);
        showGo.SetActive(true);

        GameObject goldGo = showGo.transform.Find("Gold").gameObject;
        if (goldGo == null)
        {
            Debug.LogError("find gold gameobject error");
            yield break;
        }

        // Zero gold hides the gold line; otherwise it reads, for example, +250.
        if (gold == 0)
        {
            goldGo.SetActive(false);
        }
        else
        {
            goldGo.SetActive(true);
            GameObject labelMoney = goldGo.transform.Find("LabelMoney").gameObject;
            if (labelMoney == null)
            {
                Debug.LogError("find LabelMoney error");
                yield break;
            }
            UILabel money = labelMoney.GetComponent<UILabel>();
            if (money != null)
            {
                money.text = "+" + gold;
            }
        }

        GameObject nameGo = showGo.transform.Find("Name").gameObject;
        if (nameGo == null)
        {
            Debug.LogError("find nameGo gameobject error");
            yield break;
        }
        GameObject roleName = nameGo.transform.Find("RoleName").gameObject;
        if (roleName == null)
        {
            Debug.LogError("find roleName error");
            yield break;
        }
        UILabel labelName = roleName.GetComponent<UILabel>();
        if (labelName != null)
        {
            labelName.text = name;
        }

        GameObject ObjectGo = showGo.transform.Find("Object").gameObject;

        // 物品图片 金币图片
        string iconName = string.Empty;
        string itemName = string.Empty;
        PakFileManager pFileManger = PakFileManager.getInstance();
        // Item rewards take their icon from the object table, falling back to icon/titu for an
        // unknown id, which also leaves itemName empty; gold-only rewards use the coin icon.
        if (itemCnt > 0)
        {
            //物品
            Local_Type_Object type_obj = Local_Type_Object.getInstance();
            Type_Object obj = type_obj.GetObj(itemId);
            if (obj != null)
            {
                iconName = "icon/" + obj.m_objecticon;
            }
            else
            {
                iconName = "icon/titu";
            }
            if (obj != null)
            {
                // The color prefix is placed in front of the item name.
                itemName = obj.s_color + obj.m_name;
            }
        }
        else
        {
            //金币
            iconName = "icon/yinbi.png";
        }

        GameObject textureGo = ObjectGo.transform.Find("Texture").gameObject;
        if (textureGo == null)
        {
            Debug.LogError("find texture gameobject error");
            yield break;
        }
        UITexture texture = textureGo.GetComponent<UITexture>();
        if (texture == null)
        {
            yield break;
        }
        // Loads the icon by path from the pak file manager and draws it with an unlit transparent
        // shader.
        texture.mainTexture = pFileManger.getTextureFromPak(iconName);
        texture.shader = Shader.Find("Unlit/Transparent Colored");

        // The item label appears only for item rewards, and keeps its previous text when itemName
        // is empty.
        if (itemCnt > 0)
        {
            GameObject objectLabelGo = ObjectGo.transform.Find("Label_Object").gameObject;
            if (objectLabelGo == null)
            {
                Debug.LogError("find objectLabelGo gameobject error");
                yield break;
            }
            objectLabelGo.SetActive(true);

            UILabel itemNameLabel = objectLabelGo.GetComponent<UILabel>();
            if (itemNameLabel != null && !string.IsNullOrEmpty(itemName))
            {
                itemNameLabel.text = itemName;
            }
        }
        yield return 0;
    }

    private GameObject GetBtnObjByWhichCard(uint whitch)
    {
        if (whitch > 12 || whitch < 1)
        {
            Debug.LogError("get index error:" + whitch);
            return null;
        }

        // Column panel for the card: (7-1)%4+1 = 3, so card 7 is found at
        // Panel_3/Obj_Button/Card_7/ImgBtn_7.
        uint childcard = (whitch - 1) % 4 + 1;
        GameObject objbuttom = transform.Find("Camera/Panel/Panel_" + childcard + "/Obj_Button/Card_" + whitch + "/ImgBtn_" + whitch).gameObject;
        if (objbuttom != null)
        {
            return objbuttom;
        }
        Debug.LogError("find gameobject error");
        return null;
    }

    private bool GetBtnsObjByWhichCard(uint whitch, bool bBox)
    {
        if (whitch > 12 || whitch < 1)
        {
            Debug.LogError("get index error:" + whitch);
            return false;
        }
        List<GameObject> li = new List<GameObject>();

        // Row of the card: (7-1)/4 = 1, so the loop visits cards 5 to 8 across Panel_1 to Panel_4;
        // cards 1 to 4 form row 0 and cards 9 to 12 form row 2.
        uint baseId = (whitch - 1) / 4;
        // 获得包括position的之后4张卡
        for (int i = 1; i <= 4; i++)
        {
            string path = "Camera/Panel/Panel_" + i + "/Obj_Button/Card_" + (baseId * 4 + i) + "/ImgBtn_" + (baseId * 4 + i);
            GameObject go = transform.Find(path).gameObject;
            if (go != null)
            {
                li.Add(go);
            }
            else
            {
                Debug.LogError("path name have a error! baseId = " + baseId);
                return false;
            }
        }
        // All four buttons are gathered before any collider changes, but a missing BoxCollider
        // part-way leaves the earlier ones already switched.
        if (li != null)
        {
            foreach (GameObject d in li)
            {
                BoxCollider bCollider = d.GetComponent<BoxCollider>();
                if (bCollider == null)
                {
                    Debug.LogError("find boxcollider error! name = " + d.name);
                    return false;
                }
                bCollider.enabled = bBox;
            }
        }
        return true;
    }

    /// <summary>
    /// 根据返回的结果 是否需要展示结果
    /// </summary>
    /// <param name="result"></param>
    private void SwitchCardResult(uint result)
    {
        // Results 0 and 4 show nothing; any other code opens an OK dialog with the localized text
        // for key "card " plus the code, so 2 gives "card 2".
        if (result != 0 && result != 4)
        {
            GTScene scene = FTCharacterManager.GetManager().GetScene();
            GTWindowManager.DialogBox(scene, Localization.Localize("card " + result), GTDialog.DialogStyle.OK, null);
        }
    }

    //--------------绿钻用户金币消耗信息-------------//

    /// <summary>
    /// 更新底牌价格
    /// </summary>
    /// <returns></returns>
    IEnumerator UpdataNeedMoney()
    {
        // Needs four prices, one each for cards 9 to 12; with fewer, no price is drawn.
        if (mNeedPriceList.Count < 4)
        {
            Debug.LogError("the price have a error! please check it");
            yield break;
        }
        for (int i = 1; i <= 4; i++)
        {
            // Price i-1 goes to card 8+i in Panel_i, so the first price goes to Panel_1/Card_9.
            string path = "Camera/Panel/Panel_" + i + "/Obj_Button/Card_" + (8+i) + "/ImgBtn_" + (8+i) + "/Other";
            GameObject go = transform.Find(path).gameObject;
            if (go != null)
            {
                // A failed card stops the loop, leaving the later cards unchanged.
                if (!UpdataOnceCardMoney(go, mNeedPriceList[i - 1]))
                {
                    yield break;
                }
            }
            else
            {
                Debug.LogError("path name have a error!");
                yield break;
            }
        }
        yield return null;
    }

    /// <summary>
    /// Draws a price as digit sprites on the Other object's children named 1 to 5, ordered from
    /// ten-thousands down to units.
    /// </summary>
    private bool UpdataOnceCardMoney(GameObject go, uint price)
    {
        // Large prices only log a warning; above 99999 the ten-thousands value exceeds 9 and is
        // used as the sprite name unchanged, so 120000 gives 12.
        if (price > 10000)
        {
            Debug.LogWarning("price is so big ,maybe it is have a wrong");
        }
        if (price < 0)
        {
            Debug.LogError("the price has a error");
            return false;
        }

        // A zero price shows a single 0 on child 4 and leaves the other digit children as they
        // were.
        if (price == 0)
        {
            GameObject goOnce = go.transform.Find("4").gameObject;
            if (goOnce == null)
            {
                Debug.LogError("find the sprite failed!");
                return false;
            }
            goOnce.SetActive(true);
            UISprite onceSprite = goOnce.GetComponent<UISprite>();
            if (onceSprite == null)
            {
                Debug.LogError("find UISprite failed");
                return false;
            }
            onceSprite.spriteName = "0";
            return true;
        }

        uint wan = 0;
        uint qian = 0;
        uint bai = 0;
        uint shi = 0;
        uint ge = 0;

        // Splits the price into decimal digits: 305 gives 0, 0, 3, 0, 5.
        wan = price / 10000;
        qian = (price - wan * 10000) / 1000;
        bai = (price - wan * 10000 - qian * 1000) / 100;
        shi = (price - wan * 10000 - qian * 1000 - bai * 100) / 10;
        ge = (price - wan * 10000 - qian * 1000 - bai * 100 - shi * 10) / 1;

        List<uint> li = new List<uint>();
        li.Add(wan);
        li.Add(qian);
        li.Add(bai);
        li.Add(shi);
        li.Add(ge);

        // bGo turns true at the first nonzero digit and stays true, so leading zeros are hidden
        // and later zeros are shown; for 305, children 1 and 2 are hidden and 3 to 5 show 3, 0 and
        // 5.
        bool bGo = false;
        if (go != null)
        {
            for (int i = 1; i <= 5; i++)
            {
                GameObject goOnce = go.transform.Find(i.ToString()).gameObject;
                if (goOnce == null)
                {
                    Debug.LogError("find sprite error!");
                    return false;
                }

                if (li[i - 1] <= 0)
                {
                    goOnce.SetActive(false);
                }
                else
                {
                    bGo = true;
                }

                if (bGo)
                {
                    goOnce.SetActive(true);
                    UISprite onceSpr = goOnce.GetComponent<UISprite>();
                    if (onceSpr != null)
                    {
                        onceSpr.spriteName = li[i - 1].ToString();
                        onceSpr.MakePixelPerfect();
                    }
                }
            }
        }
        return true;
    }

    /// <summary>
    /// 关闭窗口相关
    /// </summary>
    private void closewindow()
    {
        // Closes the enclosing GTWindow through the window manager; does nothing if this object
        // has no window above it.
        GTWindow win = NGUITools.FindInParents<GTWindow>(gameObject);
        if (win != null)
        {
            ZalveFen.GTWindowManager.CloseWindow(ref win);
        }
    }
    private void OpenWindowCallBack(GTWindow win)
    {
        FTTRiggerGroup.GetInstance().AddWindow(win);
    }


    /// <summary>
    /// 根据按钮的名字获取点击是第几个按钮 
    /// </summary>
    /// <param name="check_name"></param>
    /// <returns></returns>
    public int GetCheckBoxId(string check_name)
    {
        if (string.IsNullOrEmpty(check_name))
        {
            return -1;
        }
        try
        {
            // Parses the text after the first underscore: for ImgBtn_7, pindex is 6, index_len is
            // 1 and the parse reads 7. With no underscore the whole name is parsed, and a name
            // like A_B_3 fails to parse and gives -1.
            int pindex = check_name.IndexOf('_');
            int index_len = check_name.Length - pindex - 1;
            int real_index = int.Parse(check_name.Substring(check_name.Length - index_len, index_len));

            return real_index;
        }
        catch (System.Exception ex)
        {
            Debug.LogError ("Cannot Convert  " + check_name + ex);
            return -1;
        }
    }

    //隐藏或展示双倍 
    private void SetDoubleShow(bool bShow)
    {
        // Toggles the twice marker on the cost panels of cards 9 to 12.
        for (int i = 1; i <= 4; i++)
        {
            string path = "Camera/Panel/Panel_" + i + "/Obj_Button/Card_" + (8+i) + "/ImgBtn_" + (8+i) + "/Other/twice";

            GameObject go = transform.Find(path).gameObject;
            if(go!= null)
                go.SetActive(bShow);
        }
    }

    //价钱为0的图片
    private void EnabledVipButttonImage(bool bShow)
    {
        // Covers the middle row, cards 5 to 8: true sets the unVip back and hides Other, while
        // false sets the card back and shows Other.
        for (int i = 1; i <= 4; i++)
        {
            string path = "Camera/Panel/Panel_" + i + "/Obj_Button/Card_" + (i + 4) + "/ImgBtn_" + (i + 4)+"/Background";
            GameObject go = transform.Find(path).gameObject;
            if (go != null)
            {
                if (bShow)
                    ChangeSprite(go.gameObject, "unVip");
                else
                    ChangeSprite(go.gameObject, "card");
            }

            path = "Camera/Panel/Panel_" + i + "/Obj_Button/Card_" + (i + 4) + "/ImgBtn_" + (i + 4)+"/Other";
            GameObject other = transform.Find(path).gameObject;
            if (other != null)
            {
                if (bShow)
                    other.SetActive(false);
                else
                    other.SetActive(true);
            }
        }
    }


    private void NotifyFbCardListenBagFull()
    {
        // Shows the localized "card 5" text as a prompt at the origin.
        string strTips = Localization.Localize("card 5");
        PromptMessage.GetInterface().notifyOneEvent(new Vector3(0,0,0), strTips);
    }

    #region 界面PANEL进出操作
    IEnumerator Panelout()
    {
        // Staggers the entry: after 0.2 s the inner panels 2 and 3 come in from x 100 and -100,
        // then 0.5 s later the outer panels 1 and 4 from x 200 and -200.
        yield return new WaitForSeconds(0.2f);
        PanelOutInMove("Panel_2", true, "Obj_Button", Vector3.zero, new Vector3(100, 0, 0));
        PanelOutInMove("Panel_3", true, "Obj_Button", Vector3.zero, new Vector3(-100, 0, 0));
        yield return new WaitForSeconds(0.5f);
        PanelOutInMove("Panel_1", true, "Obj_Button", Vector3.zero, new Vector3(200, 0, 0));
        PanelOutInMove("Panel_4", true, "Obj_Button", Vector3.zero, new Vector3(-200, 0, 0));
        yield return 0;
    }

    /// <summary>
    /// 界面滑行
    /// </summary>
    /// <param name="panelName"></param>
    /// <param name="isIn"></param>
    /// <param name="obj_name"></param>
    /// <param name="start"></param>
    /// <param name="end"></param>
    private void PanelOutInMove(string panelName, bool isIn, string obj_name, Vector3 start, Vector3 end)
    {
        GameObject go = gameObject.transform.Find("Camera/Panel/" + panelName).gameObject;
        GameObject trans = go.transform.Find(obj_name).gameObject;
        // Only a change of state slides: an active panel moves out only when isIn is false, and an
        // inactive one moves in only when isIn is true; any other call skips the slide and goes
        // straight to PanelOutIn.
        if (go.activeSelf)
        {
            if (!isIn)
            {
                TweenPosition tween = trans.GetComponent<TweenPosition>();
                if (tween != null)
                {
                    Destroy(tween);
                }
                // 会飞走到size直接重建 再tween
                tween = trans.AddComponent<TweenPosition>();
                tween.from = start;
                tween.to = end;
                tween.duration = 1.2f;
                tween.animationCurve = mTweenCurve;
                // Snaps the object to the tween's start point at z -10 before the tween runs.
                tween.transform.localPosition = new Vector3(tween.from.x, tween.from.y, -10);
            }
        }
        else
        {
            if (isIn)
            {
                // 会飞走到size直接重建 再tween
                TweenPosition tween = trans.GetComponent<TweenPosition>();
                if (tween != null)
                {
                    Destroy(tween);
                }

                tween = trans.AddComponent<TweenPosition>();
                // Sliding in runs from end to start, so Panel_2 goes from (100,0) to the origin
                // over 1.2 s.
                tween.from = end;
                tween.to = start;
                tween.duration = 1.2f;
                tween.animationCurve = mTweenCurve;
                tween.transform.localPosition = new Vector3(tween.from.x, tween.from.y, -10);
            }
        }
        PanelOutIn(panelName, isIn);
    }

    /// <summary>
    /// 界面淡入/淡出
    /// </summary>
    /// <param name="panelName">界面</param>
    /// <param name="isIn">进出</param>
    private void PanelOutIn(string panelName, bool isIn)
    {
        GameObject go = gameObject.transform.Find("Camera/Panel/" + panelName).gameObject;
        // The same state gating applies: a fade-out runs alpha 1 to 0 over 2 s on each child
        // UIPanel, and OnPanelOutFinished deactivates each one when it ends.
        if (go.activeSelf)
        {
            if (!isIn)
            {
                UIPanel[] panels = go.GetComponentsInChildren<UIPanel>(true);
                foreach (UIPanel p in panels)
                {
                    TweenAlpha tweenAlpha = p.gameObject.GetComponent<TweenAlpha>();
                    if (tweenAlpha != null)
                    {
                        Destroy(tweenAlpha);
                    }
                    tweenAlpha = p.gameObject.AddComponent<TweenAlpha>();
                    tweenAlpha.from = 1f;
                    tweenAlpha.to = 0f;
                    tweenAlpha.duration = 2.0f;
                    tweenAlpha.animationCurve = mTweenCurve;
                    tweenAlpha.onFinished = OnPanelOutFinished;
                    p.alpha = tweenAlpha.from;
                }
            }
        }
        else
        {
            if (isIn)
            {
                // The fade-in includes inactive child panels, activating each one and running its
                // alpha from 0 to 1 over 2 s.
                UIPanel[] panels = go.GetComponentsInChildren<UIPanel>(true);
                foreach (UIPanel p in panels)
                {
                    p.gameObject.SetActive(true);
                    TweenAlpha tweenAlpha = p.gameObject.GetComponent<TweenAlpha>();
                    if (tweenAlpha != null)
                    {
                        Destroy(tweenAlpha);
                    }
                    tweenAlpha = p.gameObject.AddComponent<TweenAlpha>();
                    tweenAlpha.from = 0f;
                    tweenAlpha.to = 1f;
                    tweenAlpha.duration = 2.0f;
                    tweenAlpha.animationCurve = mTweenCurve;
                    p.alpha = tweenAlpha.from;
                }
            }
        }
    }

    /// <summary>
    /// 淡出完成时
    /// </summary>
    /// <param name="t"></param>
    private static void OnPanelOutFinished(UITweener t)
    {
        t.gameObject.SetActive(false);
    }

    /// <summary>
    /// Each keyframe is (time, value, in tangent, out tangent): the curve leaves 0 with slope 3 and
    /// reaches 1 flat, so motion is fast at first and eases into the end.
    /// </summary>
    private static readonly AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 3f), new Keyframe(1f, 1f, 0f, 0f));


    /// <summary>
    /// Returns null without changing anything when obj is null or has no UISprite; otherwise it
    /// renames the sprite, makes it pixel-perfect and activates the object.
    /// </summary>
    public static UISprite ChangeSprite(GameObject obj, string pic_name)
    {
        if (obj == null)
        {
            return null;
        }
        UISprite background = obj.GetComponent<UISprite>();
        if (background == null)
            return null;
        background.spriteName = pic_name;
        background.MakePixelPerfect();
        background.gameObject.SetActive(true);
        return background;
    }
    #endregion
}
