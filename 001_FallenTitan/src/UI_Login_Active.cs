/*
 * Runs the login activity panel, which has two parts: a row of face-down cards the player can flip
 * to reveal a reward, and login gifts whose labels are prefixed 3, 5 and 7. Start registers three
 * handlers with the active model and asks for the state. UpdateLoginActive then builds both parts,
 * and each click sends a request whose answer comes back to UpdateFlopCardResult or
 * UpdateLoginRewardResult. An Active_Level component on each card and gift holds its zero-based
 * index and state, where 0 marks a face-down card or a gift that can't be claimed yet. isFlopCard
 * and isReceiveReward block new clicks until the matching answer has been handled.
 */
using UnityEngine;
using System.Collections;
using PBMessage;
using System.Collections.Generic;
using FallenTitan;

public class UI_Login_Active : MonoBehaviour 
{
    private BaseModel model;

    /// <summary>
    /// 1-based number of the card last clicked, matching the "cardN" child names; it is set on
    /// click and read when the flip answer arrives.
    /// </summary>
    private int curFlopCard = 0;

    /// <summary>
    /// Click locks: true means a new flip or gift click is accepted. isReceiveReward starts false,
    /// so gifts can't be claimed until login info has arrived.
    /// </summary>
    private bool isFlopCard = true;
    private bool isReceiveReward = false;

    private string inform1;
    private string inform2;
    private string inform3;
    private string inform4;
    private string loginTimeStr;
    private string flopTimeStr;
    private string weekLoginDays;

    /// <summary>
    /// Remaining flip count from the server, lowered by one locally for each successful flip.
    /// </summary>
    public uint FlopTime { get; set; }

    /// <summary>
    /// Button of the gift being claimed, kept so the result handler can update it.
    /// </summary>
    private GameObject lastReceiveBtn = null;
    private Transform panelTrans;

    void Start()
    {
        panelTrans = transform.Find("Camera/Panel/Panel");
        if (model == null)
        {
            model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Active);
        }
        model.RegisterViewObject("UpdateLoginActive", gameObject);
        model.RegisterViewObject("UpdateFlopCardResult", gameObject);
        model.RegisterViewObject("UpdateLoginRewardResult", gameObject);
        // Handlers are registered before this request so the answer reaches UpdateLoginActive.
        model.notifyfunction("RequestLoginFlopCard");
    }
       
    void UpdateLoginActive(LoginRewardInfo info)
    {
        inform1 = Localization.Localize("flop card inform");
        inform2 = Localization.Localize("accumlate login inform");
        inform3 = Localization.Localize("active inform");
        inform4 = Localization.Localize("gift day inform");
        loginTimeStr = Localization.Localize("active_login_inform");
        flopTimeStr = Localization.Localize("active_flop_inform");

        Transform flop = panelTrans.Find("flopCardReward");
        Transform login = panelTrans.Find("loginReward");
        flop.Find("Label (title)").GetComponent<UILabel>().text = inform1;
        login.Find("Label (title)").GetComponent<UILabel>().text = inform2;
        panelTrans.Find("Label (inform)").GetComponent<UILabel>().text = inform3;
        UILabel day1 = login.Find("gift1/Label").GetComponent<UILabel>();
        UILabel day2 = login.Find("gift2/Label").GetComponent<UILabel>();
        UILabel day3 = login.Find("gift3/Label").GetComponent<UILabel>();
        // Each gift label is the day template with a count put in front, for example "3" followed
        // by the localized text.
        day1.text = inform4.Insert(0, "3");
        day2.text = inform4.Insert(0, "5");
        day3.text = inform4.Insert(0, "7");

        if (info != null)
        {
            FlopTime = info.cardTime;
            isReceiveReward = true;
            // The counts go in at fixed character positions 6 and 7 of the localized templates, so
            // Insert throws if a template is shorter. Example: a weekLoginCount of 4 puts "4"
            // before the template's seventh character.
            weekLoginDays = loginTimeStr.Insert(6, info.weekLoginCount.ToString());
            string flopTime = flopTimeStr.Insert(7, info.cardTime.ToString());
            panelTrans.Find("Label").GetComponent<UILabel>().text = weekLoginDays + "\n" + flopTime;

            List<uint> cardStateInfo = info.cardInfo;
            if (cardStateInfo != null)
            {
                // Card states map by position to card1, card2 and so on; a non-zero state is the
                // type id of a reward already revealed.
                for (int i = 0; i < cardStateInfo.Count; i++)
                {
                    uint state = cardStateInfo[i];
                    Transform cardComp = flop.Find("card" + (i + 1));
                    // The Active_Level added here holds the card's state and zero-based index,
                    // which ClickFlopCard reads.
                    Active_Level levelComp = cardComp.gameObject.AddComponent<Active_Level>();
                    levelComp.ChargeState = (int)state;
                    levelComp.RewardLevel = i;

                    // A revealed card is turned 180 degrees around y. Its icon and label are
                    // turned too so they read the right way, and then the face sprite is shown.
                    if (state != 0)
                    {
                        Vector3 vec3 = 180 * Vector3.up;
                        cardComp.localEulerAngles = vec3;
                        Type_Object to = Local_Type_Object.getInstance().GetObj(state);
                        Transform icon = cardComp.Find("icon");
                        Transform text = cardComp.Find("Label");
                        icon.localEulerAngles = vec3;
                        text.localEulerAngles= vec3;
                        icon.gameObject.SetActive(true);
                        text.gameObject.SetActive(true);
                        UITexture texture = icon.GetComponent<UITexture>();
                        SetTexture(texture, to);
                        UILabel label = text.GetComponent<UILabel>();
                        SetIconContent(label, to);
                        Transform bg = cardComp.Find("Background");
                        bg.gameObject.SetActive(true);
                        UISprite sprite = bg.GetComponent<UISprite>();
                        sprite.spriteName = "visibleCard";
                        sprite.MakePixelPerfect();
                    }
                    else
                    {
                        cardComp.Find("Background").gameObject.SetActive(true);
                    }
                }
            }

            List<uint> rewardStateInfo = info.packageInfo;
            if (rewardStateInfo != null)
            {
                // Gift states map to gift1, gift2 and so on; ShowSpriteByState turns each state
                // into a button look.
                for (int i = 0; i < rewardStateInfo.Count; i++)
                {
                    uint state = rewardStateInfo[i];
                    Transform gift = login.Find("gift" + (i + 1));
                    Active_Level levelComponent = gift.gameObject.AddComponent<Active_Level>();
                    levelComponent.ChargeState = (int)state;
                    levelComponent.RewardLevel = i;
                    UISprite btn = gift.Find("Button (receive)/Background").GetComponent<UISprite>();
                    ShowSpriteByState(state, btn);
                }
            }
        }
        flop.gameObject.SetActive(true);
        login.gameObject.SetActive(true);

        UIPanel panel = panelTrans.GetComponent<UIPanel>();
        if (panel != null) {
            panel.alpha = 1;
        }

        StopRotateMum();
    }

    /// <summary>
    /// Only a card whose state is 0 sends a flip request, with its zero-based index; any other
    /// click releases the lock at once. Example: clicking card3 sends 2 and records curFlopCard 3.
    /// </summary>
    void ClickFlopCard(GameObject go)
    {
        if (!isFlopCard)
            return;
        isFlopCard = false;
        Active_Level levelComp = go.GetComponent<Active_Level>();

        if (levelComp != null && levelComp.ChargeState == 0)
        {
            curFlopCard = levelComp.RewardLevel + 1;
            model.notifyfunction("RequestFlopCard", (uint)levelComp.RewardLevel);
        }
        else
        {
            isFlopCard = true;
        }
    }

    void UpdateFlopCardResult(GM_FlopResult pdata)
    {
        if (pdata == null)
            return;
        // On success, UpdateFlopCard plays out the revealed type id and releases the lock when it
        // ends; a failed result releases the lock here.
        if (pdata.result == 0)
        {
            int reward = pdata.objectID;
            StartCoroutine(UpdateFlopCard(reward));
        }
        else
        {
            isFlopCard = true;
        }
    }

    /// <summary>
    /// Updates the remaining-count label, stores the revealed id on the card and waits for its
    /// flip. It then checks every Active_Level under the card row, including inactive ones. If none
    /// is still 0, then after two seconds all cards flip back and reset to 0 so a new round can
    /// start.
    /// </summary>
    IEnumerator UpdateFlopCard(int typeId)
    {
        FlopTime--;
        string flopTime = flopTimeStr.Insert(7, FlopTime.ToString());
        panelTrans.Find("Label").GetComponent<UILabel>().text = weekLoginDays + "\n" + flopTime;


        Transform card = panelTrans.Find("flopCardReward/card" + curFlopCard);
        Active_Level al = card.GetComponent<Active_Level>();
        al.ChargeState = (int)typeId;
        TweenRotation rotaCom = card.GetComponent<TweenRotation>();
        yield return StartCoroutine(RotateCard(rotaCom, (uint)al.ChargeState));

        Active_Level[] list = card.parent.GetComponentsInChildren<Active_Level>(true);
        int count = list.Length;
        int i = 0;
        // Stops at the first face-down card, so i equals count only when every card is revealed.
        // Example: with four cards all non-zero, i ends at 4.
        while (i < count)
        {
            if (list[i].ChargeState == 0)
            {
                break;
            }
            ++i;
        }
        if (i >= count)
        {
            yield return new WaitForSeconds(2f);
            for (i = 0; i < count; i++)
            {
                card = panelTrans.Find("flopCardReward/card" + (i + 1));
                rotaCom = card.GetComponent<TweenRotation>();
                StartCoroutine(RotateCardReset(rotaCom));
            }
            // Waits one frame at a time until the last card's y angle is back to 0, so clicks stay
            // blocked during the reset animation.
            card = panelTrans.Find("flopCardReward/card" + count);
            while (card.localEulerAngles.y != 0)
            {
                yield return 0;
            }
        }
        isFlopCard = true;
    }

    /// <summary>
    /// go is the gift's button, and its parent carries the Active_Level. Only state 1 sends a claim
    /// with the zero-based gift index; otherwise the lock is released at once.
    /// </summary>
    void ReceiveLoginReward(GameObject go)
    {
        if (!isReceiveReward)
            return;
        isReceiveReward = false;
        Active_Level levelComp = go.transform.parent.GetComponent<Active_Level>();
        if (levelComp.ChargeState == 1)
        {
            lastReceiveBtn = go;
            model.notifyfunction("RequestLoginRewardPackage", (uint)levelComp.RewardLevel);
        }
        else
        {
            isReceiveReward = true;
        }
    }

    /// <summary>
    /// Success marks the remembered gift as claimed: it shows the claimed text, hides the button,
    /// sets state 2 and shows a prompt with the localized success text followed by the gift's
    /// label. Any non-null answer releases the lock.
    /// </summary>
    void UpdateLoginRewardResult(GM_GetReward_Result pdata)
    {
        if (pdata == null)
            return;
        if (pdata.result == 0)
        {
            if (lastReceiveBtn != null)
            {
                Transform text = lastReceiveBtn.transform.parent.Find("Sprite (text)");
                text.gameObject.SetActive(true);
                lastReceiveBtn.SetActive(false);
                Active_Level lc = lastReceiveBtn.transform.parent.GetComponent<Active_Level>();
                lc.ChargeState = 2;
                UILabel label = text.parent.GetComponentInChildren<UILabel>();
                if (label != null)
                {
                    PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("receive success") + label.text);
                }
            }
        }
        isReceiveReward = true;
    }

    /// <summary>
    /// Stops the "send" wait indicator before closing the nearest GTWindow above this object;
    /// nothing closes if none is found.
    /// </summary>
    void CloseWindow(GameObject go)
    {
        Wait.stopWait("send");
        GTWindow parentWindow = NGUITools.FindInParents<GTWindow>(gameObject);
        if (parentWindow != null)
        {
            ZalveFen.GTWindowManager.CloseWindow(ref parentWindow);
        }
    }

    /// <summary>
    /// The icon texture is set before the tween turns the card from 0 to 180 degrees; after 0.35 s
    /// the face sprite, icon and label are shown.
    /// </summary>
    IEnumerator RotateCard(TweenRotation tr, uint typeId)
    {
        if (tr != null)
        {
            Transform card = tr.transform;
            Transform icon = card.Find("icon");
            UITexture texture = icon.GetComponent<UITexture>();
            Type_Object to = Local_Type_Object.getInstance().GetObj(typeId);
            SetTexture(texture, to);
            tr.from = Vector3.zero;
            tr.to = 180 * Vector3.up;
            tr.Reset();
            tr.Play(true);

            yield return new WaitForSeconds(0.35f);
            UISprite sprite = card.Find("Background").GetComponent<UISprite>();
            UILabel label = card.Find("Label").GetComponent<UILabel>();
            sprite.spriteName = "visibleCard";
            sprite.gameObject.SetActive(true);
            // Type id 6 shows a value computed from the player level instead of an item name:
            // level 20 gives 10000 followed by the localized exp text.
            if (typeId == 6)
            {
                label.text = (FTPlayerLocal.roleInfo.m_Level * 500) + Localization.Localize("exp");
            }
            else
            {
                SetIconContent(label, to);
            }
            icon.gameObject.SetActive(true);
            label.enabled = true;
        }
    }

    /// <summary>
    /// Turns the card from 180 back to 0 degrees. After 0.4 s the icon and label are hidden, the
    /// back sprite is set and the state goes back to 0 so the card can be clicked again.
    /// </summary>
    IEnumerator RotateCardReset(TweenRotation tr)
    {
        if (tr != null)
        {
            tr.from = 180 * Vector3.up;
            tr.to = Vector3.zero;
            tr.Reset();
            tr.Play(true);

            yield return new WaitForSeconds(0.4f);
            Transform card = tr.transform;
                Transform icon = card.Find("icon");
                icon.gameObject.SetActive(false);
                
                UISprite sprite = card.Find("Background").GetComponent<UISprite>();
                UILabel label = card.Find("Label").GetComponent<UILabel>();
                sprite.spriteName = "noVisibleCard";
                sprite.gameObject.SetActive(true);
                label.enabled = false;

                Active_Level al = card.GetComponent<Active_Level>();
                al.ChargeState = 0;
        }
    }

    /// <summary>
    /// State 0 dims the button and turns off its collider, and 1 turns both on. State 2 hides the
    /// button sprite and shows the claimed text two levels up. Other values change nothing.
    /// </summary>
    void ShowSpriteByState(uint state, UISprite sprite)
    {
        switch (state)
        { 
            case 0:
                sprite.spriteName = "receive2_dark";
                sprite.MakePixelPerfect();
                sprite.enabled = true;
                sprite.transform.parent.GetComponent<BoxCollider>().enabled = false;
                break;
            case 1:
                sprite.spriteName = "receive2";
                sprite.MakePixelPerfect();
                sprite.enabled = true;
                sprite.transform.parent.GetComponent<BoxCollider>().enabled = true;
                break;
            case 2:
                sprite.transform.parent.parent.Find("Sprite (text)").gameObject.SetActive(true);
                sprite.enabled = false;
                break;
        }
    }


    /// <summary>
    /// A missing type entry falls back to a default icon from the pak.
    /// </summary>
    void SetTexture(UITexture texture,Type_Object to)
    {
        if (texture != null)
        {
            if (to != null)
            {
                texture.mainTexture = PakFileManager.getInstance().getTextureFromPak("icon/" + to.m_objecticon);
            }
            else
            {
                texture.mainTexture = PakFileManager.getInstance().getTextureFromPak("icon/titu.png");
            }
        }
    }

    /// <summary>
    /// A missing type entry shows a fixed placeholder name.
    /// </summary>
    void SetIconContent(UILabel label,Type_Object to)
    {
        if (label != null)
        {
            if (to != null)
            {
                label.text = to.m_name;
            }
            else
            {
                label.text = "XXX";
            }
        }
    }

    /// <summary>
    /// Hides the "send" wait indicator; called once login info has been applied.
    /// </summary>
    private void StopRotateMum()
    {
        Wait.stopWait("send");
    }

}
