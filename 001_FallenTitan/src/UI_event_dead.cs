/*
 * Shows the panel that appears when the player dies and offers a revive. Start shows one of three
 * sub-panels based on which_type, registers this object with the juedou and larful models, and
 * starts a countdown. In a normal instance the revive is paid with a medal, with gold, or leads to
 * the recharge screen. Duel and larful deaths use the juedou and larful models instead. When a
 * countdown runs out the window closes. Results arrive through the packet handler processRelive or
 * through methods whose names match the view keys registered in Start.
 */
using UnityEngine;
using System.Collections;
using ZalveFen;
using FallenTitan;

public class UI_event_dead : MonoBehaviour
{
    public enum Battle_type
    {
        NORMALFB,
        JUEDOU,
        LARFULL
    }
    /// <summary>
    /// Which revive option the normal-instance panel offers; Start picks one once and SureReActive
    /// acts on that choice.
    /// </summary>
    enum Relieve_type
    {
        Relieve_medal,
        Gold,
        Recharge
    }
    Relieve_type Which_relieve;
    BaseModel localmodel;
    BaseModel juedoumodel;
    Larful_model larfulmodel;
    PBMessage.GM_UseRequest useRequest;

    private static UI_event_dead m_instance;
    /// <summary>
    /// Must be set before Start runs: 0 means a normal instance, 1 means juedou, and any other
    /// value shows the larful panel and skips both countdowns.
    /// </summary>
    public int which_type;
    
    
    private UI_event_dead() 
    {
        m_instance = this;
    }
    /// <summary>
    /// Returns the last constructed instance, and creates one through the private constructor only
    /// if none exists.
    /// </summary>
    public static UI_event_dead getinstance() 
    {
        if (m_instance == null) 
        {
            m_instance = new UI_event_dead();
        }
        return m_instance;
    }

	void Start () 
    {
        Transform tFb_death_UI = gameObject.transform.Find("Camera/Anchor/Panel/Panel");
        
        Transform NormalFb_UI = tFb_death_UI.transform.Find("NormalFb");
        Transform juedou_UI = tFb_death_UI.transform.Find("juedou");
        Transform Larfull_UI = tFb_death_UI.transform.Find("Larfull");
        // Any which_type other than 0 or 1 falls through to the larful panel.
        if (which_type == (int)Battle_type.NORMALFB)
        {
            NormalFb_UI.gameObject.SetActive(true);
            juedou_UI.gameObject.SetActive(false);
            Larfull_UI.gameObject.SetActive(false);
        }
        else if (which_type == (int)Battle_type.JUEDOU)
        {
            NormalFb_UI.gameObject.SetActive(false);
            juedou_UI.gameObject.SetActive(true);
            Larfull_UI.gameObject.SetActive(false);
        }
        else
        {
            NormalFb_UI.gameObject.SetActive(false);
            juedou_UI.gameObject.SetActive(false);
            Larfull_UI.gameObject.SetActive(true);
        }
        ModelManager.GetModelManager();
        useRequest = new PBMessage.GM_UseRequest();
        localmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);

        juedoumodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_JueDou);
        // Registered under "RelieveResult", the same name as the RelieveResult method below, and
        // "ShowForRelieveResult" likewise matches its method.
        juedoumodel.RegisterViewObject("RelieveResult", gameObject);

        larfulmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Larful) as Larful_model;
        larfulmodel.RegisterViewObject("ShowForRelieveResult", gameObject);
        InitNetWorkCommand();

        // A normal instance shows the one-digit "Sprite digital" countdown, while juedou and
        // larful show the two-digit "dia" countdown.
        Transform task_dia = gameObject.transform.Find("Camera/Anchor/Panel/Panel/dia");
        Transform fb_dia = gameObject.transform.Find("Camera/Anchor/Panel/Sprite digital");
        if (which_type == (int)Battle_type.NORMALFB)
        {
            task_dia.gameObject.SetActive(false);
            fb_dia.gameObject.SetActive(true);
            Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);
            // Counts the revive medals in the consumable bag; any nonzero count makes the medal
            // option win over gold.
            int count = bag.getAllcountBytypeid(System.Convert.ToUInt32(StableGoodsId.ReivedMedal));
            if (count != 0)
            {
                Which_relieve = Relieve_type.Relieve_medal;
            }
            else if (FTPlayerLocal.roleInfo.m_money > 8)
            {
                Which_relieve = Relieve_type.Gold;
            }
            else
            {
                Which_relieve = Relieve_type.Recharge;
            }
            ChooseShow();
            StartCoroutine(TimerCount());
        }
        else if (which_type == (int)Battle_type.JUEDOU)
        {
            task_dia.gameObject.SetActive(true);
            fb_dia.gameObject.SetActive(false);

            StartCoroutine(TimerCountForJuedou(30));

        }
        else if (which_type == (int)Battle_type.LARFULL)
        {
            task_dia.gameObject.SetActive(true);
            fb_dia.gameObject.SetActive(false);
            StartCoroutine(TimerCountForJuedou(20));
        }
	}
    void ChooseShow()
    { 
        Transform tNormalFb = gameObject.transform.Find("Camera/Anchor/Panel/Panel/NormalFb");
        Transform Relieve_Medal = tNormalFb.transform.Find("Relieve_Medal");
        Transform Gold = tNormalFb.transform.Find("Gold");
        Transform Recharge = tNormalFb.transform.Find("Recharge");

        switch (Which_relieve)
        {
            case Relieve_type.Relieve_medal:
            {
                Relieve_Medal.gameObject.SetActive(true);
                Gold.gameObject.SetActive(false);
                Recharge.gameObject.SetActive(false);
            }
            break;
            case Relieve_type.Gold:
            {
                Relieve_Medal.gameObject.SetActive(false);
                Gold.gameObject.SetActive(true);
                Recharge.gameObject.SetActive(false);
            }
            break;
            case Relieve_type.Recharge:
            {
                Relieve_Medal.gameObject.SetActive(false);
                Gold.gameObject.SetActive(false);
                Recharge.gameObject.SetActive(true);
            }
            break;
        }
        
    }
    /// <summary>
    /// Shows the medal count, then counts down from 9 to 0 with one sprite per second. Example: at
    /// i=0 the sprite is "zhandou-9", and at i=9 it is "zhandou-0". After that last one-second
    /// wait, a normal instance closes the window, returns to the city and sets strong_Id to 1.
    /// </summary>
    IEnumerator TimerCount() 
    {
        Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);
        int count = bag.getAllcountBytypeid(System.Convert.ToUInt32(StableGoodsId.ReivedMedal));
        //显示复活石数量
        Transform find_Normalfb = gameObject.transform.Find("Camera/Anchor/Panel/Panel/NormalFb");
        Transform find_label = find_Normalfb.transform.Find("Label sur");
        if (find_label != null)
        {
            UILabel sur_label = find_label.GetComponent<UILabel>();
            // The label is optional, so a missing "Label sur" skips the count text but does not
            // stop the countdown.
            sur_label.text = count.ToString();
        }
        
        Transform find_sprite = gameObject.transform.Find("Camera/Anchor/Panel/Sprite digital");
        UISprite digital_sprite = find_sprite.GetComponent<UISprite>();

        for (int i = 0; i < 10; ++i)
        {
            digital_sprite.spriteName = "zhandou-"+(9-i);
            yield return new WaitForSeconds(1);
            if (i == 9)
            {
                if (which_type == (int)Battle_type.NORMALFB)
                {
                    closewindow();
                    FTCharacterManager.GetManager().ReturnCity(false);
                    ChannelManage.GetInterface().strong_Id = 1;
                }
                else if (which_type == (int)Battle_type.JUEDOU)
                {
                    closewindow();
                }
                else
                {
                    closewindow();
                    ChannelManage.GetInterface().strong_Id = 1;
                }
            }
        }
    }
    void BattleResult(GTWindow wind)
    {
        if (wind == null)
        {
            return;
        }
        Battle_result wind_battle_script = wind.GetComponent<Battle_result>();
        if (wind_battle_script != null)
        {
            wind_battle_script.Show(false);
        }
    }
    /// <summary>
    /// Runs maxcount+1 one-second ticks, from maxcount down to 0, and closes the window after the
    /// wait that follows 0.
    /// </summary>
    IEnumerator TimerCountForJuedou(int maxcount)
    {

        Transform find_sprite = gameObject.transform.Find("Camera/Anchor/Panel/Panel/dia");
        Transform find_first = find_sprite.transform.Find("first");
        Transform find_second = find_sprite.transform.Find("second");
        Transform find_middle = find_sprite.transform.Find("middle");

        UISprite first = find_first.GetComponent<UISprite>();
        UISprite second = find_second.GetComponent<UISprite>();
        UISprite middle = find_middle.GetComponent<UISprite>();

        for (int i = maxcount; i >= 0; i--)
        {
            // Below 10 the two-digit sprites are hidden and the single middle sprite shows the
            // digit; the activeSelf checks toggle them only when they change.
            if (i < 10)
            {
                if (find_first.gameObject.activeSelf)
                {
                    find_first.gameObject.SetActive(false);
                    find_second.gameObject.SetActive(false);
                }
                if (!find_middle.gameObject.activeSelf)
                {
                    find_middle.gameObject.SetActive(true);
                }
                middle.spriteName = "zhandou-" + i.ToString();


                yield return new WaitForSeconds(1);

                if (i == 0)
                {
                    closewindow();
                }
            }
            else
            {
                if (!find_first.gameObject.activeSelf)
                {
                    find_first.gameObject.SetActive(true);
                    find_second.gameObject.SetActive(true);
                }
                if (find_middle.gameObject.activeSelf)
                {
                    find_middle.gameObject.SetActive(false);
                }

                // Splits the number into tens and ones digits as text. Example: i=25 gives
                // "zhandou-2" and "zhandou-5". This needs exactly two digits, so it holds only for
                // 10 to 99; callers pass 30 and 20.
                int _first = System.Convert.ToInt32(i.ToString().Substring(0, 1));
                int _second = System.Convert.ToInt32(i.ToString().Substring(1, 1));
                first.spriteName = "zhandou-" + _first.ToString();
                second.spriteName = "zhandou-" + _second.ToString();
                yield return new WaitForSeconds(1);
            }
        }
    }
    void SureReActive()
    {
        string tipmusic = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(tipmusic));
        // The medal and recharge branches close the window at once. The gold branch leaves it open
        // until processRelive gets the server's answer.
        switch (Which_relieve)
        {
            case Relieve_type.Relieve_medal:
                {
                    Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);

                    useRequest.m_RoleID = FTPlayerLocal.roleInfo.m_RoleID;
                    useRequest.m_PackID = System.Convert.ToInt32(BagType.BT_Consumable);
                    // Finds a medal object in the consumable bag so its GMID and grid slot can go
                    // into the use request.
                    BagObject bObject = bag.getObjectByTypeID(System.Convert.ToUInt32(StableGoodsId.ReivedMedal));
                    if (bObject != null)
                    {
                        useRequest.m_GMID = bObject.GMID;
                    }
                    int selectgrid = bag.getGridByGMID(bObject.GMID);
                    useRequest.m_Grid = selectgrid;
                    useRequest.m_PartnerID = 0;
                    // The use-item request goes through the bag model; the screen is un-grayed and
                    // the window closed without waiting for its reply.
                    localmodel.notifyfunction("RequestUseItem", useRequest);
                    FightSceneUI.singleton().setScreenGray(false);
                    closewindow();
                }
                break;
            case Relieve_type.Gold:
                {
                    //重生消耗金币
                    SendRelive();
                }
                break;
            case Relieve_type.Recharge:
                {
                    UIMain.getInstance().notifyButtonClick(SYSTEM_UNLOCK_LIST.NPG_PAY);
                    closewindow();
                }
                break;
        }
    }
    /// <summary>
    /// Dialog callback: OK buys the revive with gold, and any other action closes the window and
    /// returns to the city.
    /// </summary>
    void BuyReactive(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            SendRelive();
        }
        else
        {
            closewindow();
            FTCharacterManager.GetManager().ReturnCity(false);
        }
    }
    void BuyReactiveForJuedou()//竞斗复活
    {
        string tipmusic = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(tipmusic));
        juedoumodel.notifyfunction("SendRelieveMsg",null);
    }
    /// <summary>
    /// NetWork
    /// </summary>
    private void InitNetWorkCommand()
    {
        FTClientManager clientmgr = FTClientManager.GetManager();
        FTGameClient client = clientmgr.GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            // The reply to the empty request 3008 sent by SendRelive arrives on this handler.
            client.RegisterMessageHandler(3009, this.processRelive);
        }
    }
    public void closewindow()
    {
        GTWindow mywindow = NGUITools.FindInParents<GTWindow>(gameObject);

        if (mywindow != null)
        {
            ZalveFen.GTWindowManager.CloseWindow(ref mywindow);
        }
    }
    void SendRelive()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        client.SendMessageEmpty(3008);
    }
    /// <summary>
    /// A zero result counts as success: the screen is un-grayed and the window closed. Any other
    /// result shows an OK-only dialog whose callback returns the player to the city.
    /// </summary>
    void processRelive(FTGameClient client, GTNetPacket packet)
    {
        PBMessage.GM_ReliveReturn recv = FTGameClient.DeserializeProtoBuf<PBMessage.GM_ReliveReturn>(packet);
        if (recv == null)
        {
            return;
        }
        if (recv.result == 0)
        {
            FightSceneUI.singleton().setScreenGray(false);
            closewindow();
        }
        else
        {
            GTScene world = FTCharacterManager.GetManager().GetScene();
            GTWindowManager.DialogBox(world, Localization.Localize("buy reactive 1"), GTDialog.DialogStyle.OK, new GTDialog.Callback(BackToCity));
        }
    }
    void BackToCity(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            FTCharacterManager.GetManager().ReturnCity(false);
        }
    }
    /// <summary>
    /// 情侣赛
    /// </summary>
    /// <param name="relieve"></param>
    /// 
    void RelieveResult(PBMessage.GM_QunPiRelive relieve)
    {
        if (relieve.result == 0)
        {
            FightSceneUI.singleton().setScreenGray(false);
            closewindow();
        }
        else
        {
            // The failure code is appended to the localization key, so result 2 looks up "juedou
            // relieve 2".
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("juedou relieve " + relieve.result));
        }
        
    }
    void SendRelieveHere()//0 for myself ,1 for lover ;
    {
        string tipmusic = "uieffect/OpenWindow.mp3";
        StartCoroutine(AudioManager.singleton().playEff(tipmusic));
        int flag = 0;
        larfulmodel.notifyfunction("SendReleiveLarful", flag);
    }
    /// <summary>
    /// Works like RelieveResult for the larful mode. The key is "relieve result " plus the code, so
    /// result 3 becomes "relieve result 3".
    /// </summary>
    void ShowForRelieveResult(PBMessage.GM_LoverRelive_Return result)
    {
        Debug.Log(result.result);
        if (result.result != 0)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("relieve result " + result.result));
        }
        else
        {
            FightSceneUI.singleton().setScreenGray(false);
            closewindow();
        }
    }
    /// <summary>
    /// Sends flag 1 through the same larful request as SendRelieveHere, but without the sound
    /// effect.
    /// </summary>
    void SendRelieveToLover()
    {
        int flag = 1;
        larfulmodel.notifyfunction("SendReleiveLarful", flag);
    }
}
