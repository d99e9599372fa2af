/*
 * Runs a card-flip reward screen with twelve card buttons, Image Button 1 to 12, spread over four
 * panels. A click asks the plate model to switch a card, and the replies come back through
 * SwitchCard and ToNotifySwitchCard. Start slides the panels in, starts a nine-second countdown,
 * sends SendAutoPlate for the current battle's fb id, registers this object for the model's
 * callbacks and fills the prices under the bottom-row buttons. A flip notification disables that
 * button, hands the card to its XChnageImage, plays the rotation and lights an effect over the
 * card. When the countdown ends, the screen opens the team choice window and closes itself.
 */
using UnityEngine;
using System.Collections;
using PBMessage;
using System.Collections.Generic;
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using FallenTitan;
using ZalveFen;

public class Ui_OpenPlate : MonoBehaviour {
 
	private BaseModel localmodel;
    private BaseModel teammodel;
    /// <summary>
    /// Holds the last flip notification. SetNoticed reads its card number, so NotifySwitchCard must
    /// set it before SetNoticed is called.
    /// </summary>
    private PBMessage.GM_NotifyCardSwitch m_card;
   
    private plateinfo plate;
    /// <summary>
    /// Holds the card number the local player clicked, or -1 until a click. VipNotice, SwitchCard
    /// and CountDown branch on it.
    /// </summary>
    private int whichcard;
    /// <summary>
    /// Sets the countdown length in seconds; the label shows Maxtime - 1 down to 0.
    /// </summary>
    private int Maxtime = 9;
    /// <summary>
    /// Ease-out curve: the first key leaves value 0 with slope 3 and the last arrives flat at 1, so
    /// tweens start fast and settle gently. Every position and alpha tween in this class uses it.
    /// </summary>
    private static readonly AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe(0.0f, 0f, 0.0f, 3f), new Keyframe(1f, 1f, 0f, 0f));

	// Use this for initialization
	void Start () 
    {    
        whichcard = -1;
        // The intro slide and the countdown start before the null check below, so they still run
        // when the plate model is missing and Start returns early.
        StartCoroutine(Panelout());
        StartCoroutine(CountDown());
        plate = plateinfo.getintance();
        ModelManager.GetModelManager();
        localmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_plate);
        if (localmodel == null) return;
        teammodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Team);
        Plate_info_model model = (Plate_info_model)localmodel;
        // The model gets the battle's fb id before SendAutoPlate is sent.
        model.m_fbid = (uint)BattleBase.singleton().fbId;
        model.notifyfunction("SendAutoPlate", null);
        // The registered names match this component's SwitchCard and ToNotifySwitchCard methods.
        localmodel.RegisterViewObject("SwitchCard", gameObject);
        localmodel.RegisterViewObject("ToNotifySwitchCard", gameObject);
    
         // The prices come from the plateinfo singleton and go under the bottom-row buttons.
         UpdateCardPrice(plate.getprice);
         LoadDataFromDB();
	}

    // Update is called once per frame
    void Update()
    {

	}
    /// <summary>
    /// Slides the middle panels 2 and 3 in from 100 units away. Half a second later it slides the
    /// outer panels 1 and 4 in from 200 units away, so the row fills from the center outward.
    /// </summary>
    private IEnumerator Panelout()
    {
        yield return new WaitForSeconds(0.2f);
        // PanelOutInMove only adds a slide for a panel that is inactive at this moment; an active
        // panel gets no position tween.
        PanelOutInMove("Panel 2", true, "obj_button", Vector3.zero, new Vector3(100, 0, 0));
        PanelOutInMove("Panel 3", true, "obj_button", Vector3.zero, new Vector3(-100, 0, 0));
        yield return new WaitForSeconds(0.5f);
        PanelOutInMove("Panel 1", true, "obj_button", Vector3.zero, new Vector3(200, 0, 0));
        PanelOutInMove("Panel 4", true, "obj_button", Vector3.zero, new Vector3(-200, 0, 0));
        yield return 0;
    }
     private bool LoadDataFromDB()
    {
        // Opens the local game.db store. A failure is only logged, and the result goes back to the
        // caller.
        bool result = LocalConifg.getInstance().open("game.db");
        if (result == false)
        {
            Helper.LogError("open database failed");
        }
        return result;
    }
     /// <summary>
     /// Writes each price, in list order, to the gold label of Image Button count+8 inside Panel
     /// count. The first price goes to Panel 1/Image Button 9 and the fourth to Panel 4/Image
     /// Button 12.
     /// </summary>
     private void UpdateCardPrice(List<uint> m_price)
     {
         int count = 1;
         foreach (uint price in m_price)
         {
             Transform find_label = this.gameObject.transform.Find("Camera/Panel/Panel " + count + "/obj_button/Image Button " + (count + 8) + "/hide/Label gold");
             UILabel gold = find_label.GetComponent<UILabel>();
             gold.text = price.ToString();
             count++;
         }
     }     

     //点击翻牌
    private void ClickCard(GameObject obj)
    {
        // The collider goes off first, so the same card can't be clicked again while the request
        // is pending.
        BoxCollider boxcollider = obj.GetComponent<BoxCollider>();
        boxcollider.enabled = false;
        // The card number is the text after the last space of the object name, e.g. "Image Button
        // 10" gives 10. The substring keeps its leading space, which Convert.ToInt32 accepts.
        int count = obj.name.LastIndexOf(" ");
        whichcard = System.Convert.ToInt32(obj.name.Substring(count, obj.name.Length - count));
        // Middle-row cards 5 to 8 are not sent to the model, though their collider stays off and
        // whichcard keeps the number.
        if (whichcard > 4 && whichcard <9)
        {
            return;
        }
        localmodel.notifyfunction("SendSwitchCard", System.Convert.ToUInt32(whichcard));
    }
    /// <summary>
    /// Handles the model's reply to a switch request. A nonzero result is shown as the localized
    /// "card &lt;result&gt;" text in an OK dialog. On zero, the clicked card's whole row locks: a
    /// card from 0 to 4 disables buttons 1 to 4 in every panel, and any other card disables buttons
    /// 9 to 12.
    /// </summary>
    private void SwitchCard (uint result)
    {
       if (result!= 0)
        {
            GTScene scene = FTCharacterManager.GetManager().GetScene();
            GTWindowManager.DialogBox(scene, Localization.Localize("card "+result), GTDialog.DialogStyle.OK, null);
        }
      else
        {
            if (whichcard <5 && whichcard >= 0)
            {
                for (int count = 1; count < 5; count++)
                {
                    Transform find_layer = this.gameObject.transform.Find("Camera/Panel/" + "Panel " + count + "/obj_button/" + "Image Button " + count);
                    BoxCollider boxclilder = find_layer.GetComponent<BoxCollider>();
                    if (boxclilder != null)
                    {
                        boxclilder.enabled = false;
                    }
                }
            }
            else
            {
                for (int count = 1; count < 5; count++)
                {
                    Transform find_layer = this.gameObject.transform.Find("Camera/Panel/" + "Panel " + count + "/obj_button/" + "Image Button " + (count + 8));
                    BoxCollider boxclilder = find_layer.GetComponent<BoxCollider>();
                    if (boxclilder != null)
                    {
                        boxclilder.enabled = false;
                    }
                }
            }
        }

    }
   
 
    /// <summary>
    /// VipNotice runs before the flip coroutine, so the VIP marker appears at once, ahead of the
    /// flip.
    /// </summary>
    private void ToNotifySwitchCard(PBMessage.GM_NotifyCardSwitch card)
    {
        VipNotice();
        StartCoroutine(NotifySwitchCard(card));
    }

    /// <summary>
    /// Stores the notified card and disables its button. If the button has a GTUIButtonRotation, it
    /// hands the card to the button's XChnageImage, waits 0.2 seconds for middle-row cards, then
    /// enables the rotation components, plays the flip and triggers the face swap.
    /// </summary>
    private IEnumerator NotifySwitchCard(PBMessage.GM_NotifyCardSwitch card)
    {
        m_card = card;
        // The panel is the card number mod 4, with 0 read as 4: card 12 is in Panel 4 and card 6
        // in Panel 2.
        uint which_panel = card.whichcard % 4;
        if (which_panel == 0)
        {
            which_panel = 4;
        }
         Transform find_button = this.gameObject.transform.Find("Camera/Panel/" + "Panel " + which_panel +"/obj_button/" + "Image Button "+ card.whichcard);
            BoxCollider boxclier = find_button.GetComponent<BoxCollider>();
            boxclier.enabled = false;
            GTUIButtonRotation rotate = find_button.GetComponent<GTUIButtonRotation>();     
            if (rotate != null)
            {
                 XChnageImage change = find_button.GetComponent<XChnageImage>();
                 // SaveCard also starts XChnageImage's own rotate-and-swap coroutine.
                 change.SaveCard(m_card, card.whichcard);
                if (card.whichcard > 4 && card.whichcard < 9)
                {
                    yield return new WaitForSeconds(0.2f);
                }
                rotate.enabled = true;
                TweenRotation rotation = find_button.GetComponent<TweenRotation>();
                rotation.enabled = true;
                rotate.Play(true);
                change.ToChangeImage();
             }   
    }
   
    /// <summary>
    /// Places the named effect over a card cell. First it moves the effect camera, its anchor and
    /// every child onto the UI_EFFECT layer. The column gives x = -340 + 235 * (panel - 1), and the
    /// row, (card - 1) / 4 + 1, gives y = 180 - 200 * (row - 1). For card 10 in panel 2 that is x =
    /// -105, row 3, y = -220.
    /// </summary>
    public void SetNoticed(uint which_panel,string which_effect)
    {      
        Transform find_camera = this.gameObject.transform.Find("effectCamera");
        Transform find_Anchor = find_camera.transform.Find("effectAnchor");
        Transform[] trans = find_camera.GetComponentsInChildren<Transform>();
        find_camera.gameObject.layer = LayerMask.NameToLayer("UI_EFFECT");
        find_Anchor.gameObject.layer = LayerMask.NameToLayer("UI_EFFECT");
        foreach (Transform t in trans)
        {
            t.gameObject.layer = LayerMask.NameToLayer("UI_EFFECT");
        }    
        uint which_line = 1;
        int m1 =  Convert.ToInt32 (-340 + 235 * (which_panel - 1));
        // Integer division already gives row 1 for card 1, so this branch and the formula agree.
        if (m_card.whichcard == 1)
        {
            which_line = 1;
        }
        else
        {
            which_line = (m_card.whichcard - 1) / 4 + 1;
        }
        int m2 =  Convert.ToInt32 (180 + (-200 * (which_line - 1)));
        Transform find_effect = this.gameObject.transform.Find("effectCamera/effectAnchor/" + which_effect);
        find_effect.transform.localPosition = new Vector3(m1, m2, 0);
        find_effect.gameObject.SetActive(true);
    }
    /// <summary>
    /// Shows effect 30_02 only when the local player clicked a card from 0 to 4 and has VIP status.
    /// It sits at x = -330 + 230 * (card - 1) and fixed y -36, so card 3 gives x = 130.
    /// </summary>
    private void VipNotice()
    {
        int m = 0;
        if (whichcard < 5 && whichcard >= 0)
        {
            PlayerVip vip = PlayerVipMessage.getInterface().getVip();
            bool isvip = vip.m_isvip;  
            if (isvip)
            {
                Transform find_effect = this.gameObject.transform.Find("effectCamera/effectAnchor/30_02");
                m = Convert.ToInt32(-330 + 230 * (whichcard -1));
                find_effect.transform.localPosition = new Vector3(m, -36, 0);
                find_effect.gameObject.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Ticks once per second, showing 8 down to 0 when Maxtime is 9. After the last tick it opens
    /// choose_ui on the GrandsonWindow layer and closes this window. If no card was clicked, it
    /// first waits an extra 2 seconds.
    /// </summary>
    private IEnumerator CountDown()
    {
        int time = 0;
        while(time < Maxtime)
        {
            int show = Maxtime - 1 - time;
            Transform find_label = this.gameObject.transform.Find("Camera/Panel/" + "Label time");
            UILabel timelabel = find_label.GetComponent<UILabel>();
            timelabel.text = show.ToString();
            yield return new WaitForSeconds(1f);
            time++;          
        }
        // The loop exits only once time reaches Maxtime, so this check always holds here.
        if (time >= Maxtime)
        { 
        if (whichcard == -1)
        {
            yield return new WaitForSeconds(2f);
            GTScene scene = FTCharacterManager.GetManager().GetScene();
            GTWindowManager.OpenWindow(scene, "ui/scene_team_info/choose_ui", GTWindow.WindowLayer.GrandsonWindow, typeof(foropenwindow),OpenWindowCallBack, true, false);
            closewindow();
        }
            else
        {
            GTScene scene = FTCharacterManager.GetManager().GetScene();
            GTWindowManager.OpenWindow(scene, "ui/scene_team_info/choose_ui", GTWindow.WindowLayer.GrandsonWindow, typeof(foropenwindow), OpenWindowCallBack, true, false);
            closewindow();
        }
        }
    }
    /// <summary>
    /// Registers the window opened by the countdown with the trigger group.
    /// </summary>
    void OpenWindowCallBack(GTWindow win)
    {
        FTTRiggerGroup.GetInstance().AddWindow(win);
    }
    private void closewindow()
    {
        // Looks for the enclosing GTWindow up the hierarchy; if none is found, nothing is closed.
        GTWindow win = NGUITools.FindInParents<GTWindow>(gameObject);
        if (win != null)
        {
            GTWindowManager.CloseWindow(ref win);
        }
    }

    /// <summary>
    /// Sends SendOutFB with this role id and fb id, then SendStartBattle, in that order, through
    /// the team model.
    /// </summary>
    private void StartTeamBatttle()
    {
        fbinfor team = new fbinfor();
        team.roleid = (uint)FTPlayerLocal.roleInfo.m_RoleID;
        team.fbid = (uint)BattleBase.singleton().fbId;
        teammodel.notifyfunction("SendOutFB", team);
        teammodel.notifyfunction("SendStartBattle", null);
    }
    /// <summary>
    /// Sends SendStartBattleMsg after a half-second delay.
    /// </summary>
    private IEnumerator wait()
    {
        yield return new WaitForSeconds(0.5f);
        teammodel.notifyfunction("SendStartBattleMsg", null);
    }
    void ReturnCity()
    {
        FTCharacterManager.GetManager().ReturnCity(false);
    }
    #region panel 外移动动画
    /// <summary>
    /// Position half of a panel transition: slides the child obj_name between start and end over
    /// 1.2 seconds. Sliding out needs the panel active and runs start to end; sliding in needs it
    /// inactive and runs end to start. Any earlier TweenPosition is destroyed so only the new one
    /// moves the object, and the object jumps to the tween's start point at once. PanelOutIn then
    /// handles the fade.
    /// </summary>
    void PanelOutInMove(string panelName, bool isIn, string obj_name, Vector3 start, Vector3 end)
    {
        GameObject obj = gameObject.transform.Find("Camera/Panel/" + panelName).gameObject;
        GameObject obj_outin = obj.transform.Find(obj_name).gameObject;

        if (obj.activeSelf)
        {
            if (!isIn)
            {
                TweenPosition tween = obj_outin.GetComponent<TweenPosition>();
                if (tween != null)
                {
                    Destroy(tween);
                }

                tween = obj_outin.AddComponent<TweenPosition>();
                tween.from = start;
                tween.to = end;
                tween.duration = 1.2f;
                tween.animationCurve = mTweenCurve;
                tween.transform.localPosition = tween.from;
            }
        }
        else
        {
            if (isIn)
            {
                TweenPosition tween = obj_outin.GetComponent<TweenPosition>();
                if (tween != null)
                {
                    Destroy(tween);
                }

                tween = obj_outin.AddComponent<TweenPosition>();
                tween.from = end;
                tween.to = start;
                tween.duration = 1.2f;
                tween.animationCurve = mTweenCurve;
                tween.transform.localPosition = tween.from;
            }
        }
        PanelOutIn(panelName, isIn);
    }

    /// <summary>
    /// Fade half. Going out, every UIPanel under an active panel fades from 1 to 0 over 2 seconds
    /// and deactivates when done. Going in, every UIPanel under an inactive panel, inactive ones
    /// included, is activated and fades from 0 to 1. A call whose isIn doesn't fit the panel's
    /// current state does nothing.
    /// </summary>
    void PanelOutIn(string panelName, bool isIn)
    {
        GameObject obj = gameObject.transform.Find("Camera/Panel/" + panelName).gameObject;
        if (obj.activeSelf)
        {
            //out
            if (!isIn)
            {
                UIPanel[] uiPanels = obj.GetComponentsInChildren<UIPanel>(true);
                foreach (UIPanel p in uiPanels)
                {
                    TweenAlpha tween = p.gameObject.GetComponent<TweenAlpha>();
                    if (tween != null)
                    {
                        Destroy(tween);
                    }

                    tween = p.gameObject.AddComponent<TweenAlpha>();
                    tween.from = 1f;
                    tween.to = 0f;
                    tween.duration = 2.00f;
                    tween.animationCurve = mTweenCurve;
                    tween.onFinished = OnPanelOutFinished;
                    p.alpha = tween.from;
                }
            }
        }
        else
        {   //in
            if (isIn)
            {
                UIPanel[] uiPanels = obj.GetComponentsInChildren<UIPanel>(true);
                foreach (UIPanel p in uiPanels)
                {
                    p.gameObject.SetActive(true);
                    TweenAlpha tween = p.gameObject.GetComponent<TweenAlpha>();
                    if (tween != null)
                    {
                        Destroy(tween);
                    }
                    tween = p.gameObject.AddComponent<TweenAlpha>();
                    tween.from = 0;
                    tween.to = 1f;
                    tween.duration = 2.00f;
                    tween.animationCurve = mTweenCurve;
                    p.alpha = tween.from;
                }
            }
        }
    }
    /// <summary>
    /// Static, so any tween can use it as onFinished; it deactivates the object the tween ran on.
    /// </summary>
    static void OnPanelOutFinished(UITweener t)
    {
        t.gameObject.SetActive(false);
    }

    #endregion
}
