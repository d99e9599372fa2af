/*
 * Ranking window with four tabs (fight, achievement, honor, party) that requests rank lists from
 * the logic server and fills a grid with cloned rows. Start registers OnRecvMessage, sends the
 * first fight request and slides the right and fight panels in. Each reply stores its list in
 * m_list_fight and calls SelectMode, which recolours the tab buttons, rebuilds the rows and fades
 * panels in or out. Clicks are gated by a 0.4 second debounce and by the static m_is_animation_end
 * flag, which fade-out callbacks clear.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ZalveFen;
using FallenTitan;
using PBMessage;

public class FTWindowRank : GTWindow {

    private GTWindow mUI;

    
    /// <summary>
    /// Ease curve shared by every tween here. It leaves 0 with tangent 3 and arrives flat at 1, so
    /// motion is fast at first and slows toward the end.
    /// </summary>
    private static readonly AnimationCurve mTweenCurve = new AnimationCurve(
            new Keyframe(0f, 0f, 0f, 3f),
            new Keyframe(1f, 1f, 0f, 0f));

    private List<GM_RankInfo> m_list_fight;

    private int m_role_id;

    private float m_start_time = 0;

    /// <summary>
    /// Static, so it is shared by every FTWindowRank instance and by the static OnPanelOutFinished.
    /// While true, tab and return clicks are ignored.
    /// </summary>
    private static bool m_is_animation_end = false;

    /// <summary>
    /// Order matters. Values 0 to 3 are sent as m_RankType, match the names Button_0 to Button_3
    /// and select txt_descripe_1 to 4. ModeEnd bounds the valid range.
    /// </summary>
    enum WhichMode
    {
        ModeFight,
        ModeAchievement,
        ModeHonor,
        ModeParty,
        ModeEnd
    };

    private static int[] COMMANDS = new int[] {(int)GameMessage.GM_REQUEST_RANKLIST_RETURN};

    /// <summary>
    /// Fills 30 rows with place i and value i * 100 (row 3 is player3 with 300), then shows the
    /// fight tab.
    /// </summary>
    private void TestData()
    {
        m_list_fight = new List<GM_RankInfo>();
        for (int i = 0; i < 30; i++)
        {
            GM_RankInfo temp_info = new GM_RankInfo();
            temp_info.m_roleName = "player" + i;
            temp_info.m_place = i;
            temp_info.m_value = i * 100;
            m_list_fight.Add(temp_info);
        }

        SelectMode(WhichMode.ModeFight);
    }

    /// <summary>
    /// Must be called before Start, because Load sends the first request with the current
    /// m_role_id, which is 0 by default.
    /// </summary>
    public void SetRoleID(int id)
    {
        m_role_id = id;
    }
    

	void Start () {
        Load();
        // The click debounce counts from this moment, so clicks within 0.4 seconds of opening are
        // rejected.
        m_start_time = Time.time;
        // When these panels start inactive, they are activated with alpha fading from 0 and their
        // anchors slide from the second vector to the first, e.g. the right anchor from (390,130)
        // to (290,130).
        PanelOutInMove("Panel First/Panel Right", "Anchor Right", new Vector3(290, 130, 0), new Vector3(390, 130, 0), true);
        PanelOutInMove("Panel Fight", "Anchor Center", Vector3.zero, new Vector3(-100, 0, 0), true);
        
	}
	
	// Update is called once per frame
	void Update () {
	
    }

    private void Load()
    {
        
        LoadUI();
        // The handler is registered only when the logic client exists. The first request is sent
        // anyway, since SendGetInfoMsg itself returns when there is no client.
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
        }
        SendGetInfoMsg(WhichMode.ModeFight);
    }

    public void GTUIImageButtonOnClick(GameObject obj)
    {
        // A click within 0.4 s of the previous one is rejected. It also restarts the timer and
        // clears m_is_animation_end.
        if (Math.Abs(Time.time - m_start_time) < 0.4f)
        {
            m_start_time = Time.time;
            Helper.Log("cannot click");
            m_is_animation_end = false;
            return;
        }
        m_start_time = Time.time;
        // Tab buttons are names of 8 characters, Button_ plus one digit; Button_2 gives index 2,
        // ModeHonor. The tab is shown at once with the current list and redrawn when the reply
        // arrives.
        if ((!m_is_animation_end) && (obj.name.Length == 8) && ((obj.name.Substring(0, 7)).CompareTo("Button_") == 0))
        {
            m_is_animation_end = true;
            int index = int.Parse(obj.name.Substring(7));
            SendGetInfoMsg((WhichMode)index);
            SelectMode((WhichMode)index);
        }
        else
        {
            switch (obj.name)
            {
                case "Button_entry_return":
                    {
                        if (!m_is_animation_end)
                        {
                            m_is_animation_end = true;
                            SendGetInfoMsg(WhichMode.ModeFight);
                        }
                    }
                    break;
                case "Button_entry_first":
                    {
                        if (!m_is_animation_end)
                        {
                            m_is_animation_end = true;
                            PanelOutIn("Panel Fight", false);
                            PanelOutIn("Panel First/Panel Center", true);
                        }
                    }
                    break;
                // Slides and fades out the first-page panels and the fight panel, fades the party
                // and background panels, then closes the window in the same call.
                case "Button_return":

                    {
                        if (!m_is_animation_end)
                        {
                            m_is_animation_end = true;
                            PanelOutInMove("Panel First/Panel TopRight", "Anchor TopRight", Vector3.zero, new Vector3(0, 100, 0), false);
                            PanelOutInMove("Panel First/Panel TopLeft", "Anchor TopLeft", new Vector3(-281, 209, 0), new Vector3(-281, 309, 0), false);
                            PanelOutInMove("Panel First/Panel Right", "Anchor Right", new Vector3(290, 130, 0), new Vector3(390, 130, 0), false);
                            PanelOutInMove("Panel First/Panel Center", "Anchor Center", Vector3.zero, new Vector3(-100, 0, 0), false);

                            PanelOutIn("Panel Party", false);
                            PanelOutInMove("Panel Fight", "Anchor Center", Vector3.zero, new Vector3(-100, 0, 0), false);
                            PanelOutIn("Panel Background", false);
                            GTWindow window = this;
                            GTWindowManager.CloseWindow(ref window);
                        }
                    }
                    break;
                default:
                    break;
            }
        }


    }

    public void GTUIImageButtonUpdate(GameObject obj)
    {
    
    }

    /// <summary>
    /// Fight, achievement and honor all show Panel Fight with rows from m_list_fight, while party
    /// shows Panel Party and builds no rows.
    /// </summary>
    private void SelectMode(WhichMode which_mode)
    {

        ChangeSprite(which_mode);
        SetRoleInfo(which_mode);
        switch (which_mode)
        {
            case WhichMode.ModeFight:
                PanelOutIn("Panel Party", false);
                PanelOutIn("Panel First/Panel Center", false);
                PanelOutIn("Panel Fight", true);
                break;
            case WhichMode.ModeAchievement:
                PanelOutIn("Panel Party", false);
                PanelOutIn("Panel Fight", true);
                PanelOutIn("Panel First/Panel Center", false);
                break;
            case WhichMode.ModeHonor:
                PanelOutIn("Panel Party", false);
                PanelOutIn("Panel Fight", true);
                PanelOutIn("Panel First/Panel Center", false);
                break;
            case WhichMode.ModeParty:
                PanelOutIn("Panel Fight", false);
                PanelOutIn("Panel First/Panel Center", false);
                PanelOutIn("Panel Party", true);
                break;
            default:
                break;
        }
    }

    private void ChangeSprite(WhichMode which_mode)
    {
        // Only indices 0 to 3 are walked. The button matching the mode gets btn_yellow for its
        // background and its three states; the others get btn_orange.
        string panel_right = "Camera/Panel First/Panel Right/Anchor Right";
        if (which_mode == WhichMode.ModeEnd)
        {
            return;
        }
        
        for (int i = 0; i < 4; i++)
        {
            string temp = panel_right + "/Button_" + i + "/Background_" + i;
            GameObject button_obj = mUI.transform.Find(temp).gameObject;
            if (button_obj == null)
            {
                continue;
            }
            UISprite button_sprite = button_obj.GetComponent<UISprite>();

            temp = panel_right + "/Button_" + i;
            GameObject temp_button_obj = mUI.transform.Find(temp).gameObject;
            if (temp_button_obj == null)
            {
                return;
            }
            GTUIImageButton temp_ui = temp_button_obj.GetComponent<GTUIImageButton>();
            if (temp_ui == null)
            {
                return;
            }
            if (button_sprite == null)
            {
                continue;
            }
            if (i == (int)which_mode)
            {
                temp_ui.normalSprite = "btn_yellow";
                temp_ui.hoverSprite = "btn_yellow";
                temp_ui.pressedSprite = "btn_yellow";

                button_sprite.spriteName = "btn_yellow";
                button_sprite.MakePixelPerfect();
            }
            else
            {
                temp_ui.normalSprite = "btn_orange";
                temp_ui.hoverSprite = "btn_orange";
                temp_ui.pressedSprite = "btn_orange";

                button_sprite.spriteName = "btn_orange";
                button_sprite.MakePixelPerfect();
            }
        }
    }

    /// <summary>
    /// A fade happens only on a state change. An active panel fading out gets a 1→0 TweenAlpha on
    /// every UIPanel beneath it. An inactive panel fading in has each such UIPanel activated with a
    /// 0→1 tween. Any other combination only clears m_is_animation_end.
    /// </summary>
    private void PanelOutIn(string panelName, bool isIn)
    {

        GameObject obj = mUI.gameObject.transform.Find("Camera/" + panelName).gameObject;
        if (obj == null)
        {
            return;
        }
        if (obj.activeSelf)
        {
            if (isIn == false)
            {
                UIPanel[] ui_list = obj.GetComponentsInChildren<UIPanel>(true);
                foreach (UIPanel temp in ui_list)
                {
                    TweenAlpha tween = temp.gameObject.GetComponent<TweenAlpha>();
                    if (tween != null)
                    {
                        // An existing tween is destroyed at once, so a single TweenAlpha drives
                        // the panel and it restarts from its from value.
                        DestroyImmediate(tween);
                    }
                    tween = temp.gameObject.AddComponent<TweenAlpha>();
                    tween.from = 1;
                    tween.to = 0;
                    tween.duration = 0.5f;
                    tween.animationCurve = mTweenCurve;
                    // On finish each panel deactivates itself and clears the flag. The fade-in
                    // branch sets no callback.
                    tween.onFinished = OnPanelOutFinished;
                    temp.alpha = tween.from;
                }
            }
            else
            {
                m_is_animation_end = false;
            }
        }
        else
        {
            if (isIn)
            {
                UIPanel[] ui_list = obj.GetComponentsInChildren<UIPanel>(true);
                foreach (UIPanel temp in ui_list)
                {
                    temp.gameObject.SetActive(true);
                    TweenAlpha tween = temp.gameObject.GetComponent<TweenAlpha>();
                    if (tween != null)
                    {
                        DestroyImmediate(tween);
                    }
                    tween = temp.gameObject.AddComponent<TweenAlpha>();
                    tween.from = 0;
                    tween.to = 1;
                    tween.duration = 0.5f;
                    tween.animationCurve = mTweenCurve;
                    temp.alpha = tween.from;
                }
            }
            else
            {
                m_is_animation_end = false;
            }
        }
    }

    /// <summary>
    /// Uses the same state rule for a position tween on the anchor obj_name. Fading out of an
    /// active panel moves start→end, and fading into an inactive panel moves end→start. The same
    /// flag then goes to PanelOutIn for the alpha fade.
    /// </summary>
    private void PanelOutInMove(string panelName, string obj_name, Vector3 start, Vector3 end, bool isIn)
    {

        GameObject panel = mUI.gameObject.transform.Find("Camera/" + panelName).gameObject;
        GameObject obj = panel.transform.Find(obj_name).gameObject;
        

        if (panel.activeSelf)
        {
            if (isIn == false)
            {
                TweenPosition tween = obj.GetComponent<TweenPosition>();
                if (tween != null)
                {
                    DestroyImmediate(tween);
                }
                tween = obj.AddComponent<TweenPosition>();
                tween.from = start;
                tween.to = end;
                tween.duration = 0.5f;
                tween.animationCurve = mTweenCurve;
                tween.transform.localPosition = tween.from;
            }
        }
        else
        {
            if (isIn)
            {
                TweenPosition tween = obj.GetComponent<TweenPosition>();
                if (tween != null)
                {
                    DestroyImmediate(tween);
                }
                tween = obj.AddComponent<TweenPosition>();
                tween.from = end;
                tween.to = start;
                tween.duration = 0.5f;
                tween.animationCurve = mTweenCurve;
                tween.transform.localPosition = tween.from;
            }
        }

        PanelOutIn(panelName, isIn);
    }

    /// <summary>
    /// Static because it only touches the static flag and the tween's object. Deactivating the
    /// panel means a later fade-in takes the inactive branch.
    /// </summary>
    private static void OnPanelOutFinished(UITweener t)
    {
        t.gameObject.SetActive(false);
        
        m_is_animation_end = false;
    }

    /// <summary>
    /// When a TweenPosition ends up on the anchor, its finish calls OnPanelRestMoveFinished to
    /// slide the anchor back in.
    /// </summary>
    private void PanelResetMove(string panelName, string obj_name, Vector3 start, Vector3 end)
    {

        PanelOutInMove(panelName, obj_name, start, end, false);
        GameObject panel = mUI.gameObject.transform.Find("Camera/" + panelName).gameObject;

        if (panel == null)
        {
            return;
        }
        GameObject temp_obj = panel.transform.Find(obj_name).gameObject;
        if (temp_obj == null)
        {
            return;
        }
        TweenPosition tween = temp_obj.GetComponent<TweenPosition>();
        if (tween == null)
        {
            return;
        }

        tween.onFinished = OnPanelRestMoveFinished;
    }

    private void OnPanelRestMoveFinished(UITweener t)
    {
        Helper.Log(t);
        TweenPosition temp = t.GetComponent<TweenPosition>();
        if (temp == null)
        {
            return;
        }
        // Rebuilds the panel path from the anchor's parent name, so only panels directly under
        // Panel First match. Passing from and to as start and end replays a start→end slide as
        // end→start.
        string panelName = "Panel First/" + t.transform.parent.name;
        PanelOutInMove(panelName, t.name, temp.from, temp.to, true);
        Helper.Log(temp.from);
        Helper.Log(temp.to);
    }

    private void LoadUI()
    {
        GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();

        imageButtonDelegate.onClick = new GTUIImageButton.Delegate.OnClick(GTUIImageButtonOnClick);
        imageButtonDelegate.update = new GTUIImageButton.Delegate.Update(GTUIImageButtonUpdate);

        mUI = this;
        mUI.SetImageButtonDelegate(imageButtonDelegate);
    }

    private void SetRoleInfo(WhichMode which_mode)
    {
        float distance = 0.1f;
        Transform temp_transform = mUI.transform.Find("Camera/Panel Fight/Anchor Center/Panel Clip/UiGrid");
        if (temp_transform == null)
        {
            return;
        }
        GameObject grid = temp_transform.gameObject;
        if (grid == null)
        {
            return;
        }


        // Walks backwards so that destroying a child does not shift indices still to visit. The
        // template named exactly Line and any child not starting with Line are kept, while clones
        // Line0, Line1, … are removed.
        for (int i = grid.transform.childCount - 1; i >= 0; i--)
        {
            Transform temp = grid.transform.GetChild(i);

            if (temp.name == "Line" || !temp.name.StartsWith("Line"))
            {
                continue;
            }

            DestroyImmediate(temp.gameObject);

           
        }

        GameObject line = grid.transform.Find("Line").gameObject;
        Vector3 scale = line.transform.localScale;
        // Each clone sits 0.1 world units below the previous one, so row 3 is 0.3 under the
        // template. It is filled only when it has exactly four UILabels: place, profession, name
        // and value.
        if (which_mode == WhichMode.ModeFight || which_mode == WhichMode.ModeAchievement || which_mode == WhichMode.ModeHonor)
        {
            for( int i = 0; m_list_fight != null && i < m_list_fight.Count; i++)
            {
                Vector3 pos = new Vector3(line.transform.position.x, line.transform.position.y - i * distance, line.transform.position.z);
                GameObject temp_obj = UnityEngine.Object.Instantiate(line) as GameObject;
                temp_obj.SetActive(true);
                temp_obj.transform.position = pos;
                temp_obj.transform.parent = grid.transform;
                temp_obj.transform.localScale = scale;
                temp_obj.name = "Line" + i;
                UILabel[] labels = temp_obj.GetComponentsInChildren<UILabel>(true);
                if (labels.Length == 4)
                {
                    labels[0].text = m_list_fight[i].m_place.ToString();
                    labels[1].text = m_list_fight[i].m_Profession.ToString();
                    labels[2].text = m_list_fight[i].m_roleName;
                    labels[3].text = m_list_fight[i].m_value.ToString();
                }
                
            }
        }

        Transform temp_temp_transform = mUI.transform.Find("Camera/Panel Fight/Anchor Center/Background/txt_descripe_1");
        if (temp_temp_transform != null)
        {
            UISprite temp_ui = temp_temp_transform.GetComponent<UISprite>();
           
            if (temp_ui != null)
            {
                if (temp_transform != null)
                {
                    // Sprites are numbered from 1, so ModeHonor (2) selects txt_descripe_3.
                    temp_ui.spriteName = "txt_descripe_" + ((int)which_mode + 1);
                }
            }
        }
    }

    private void SendGetInfoMsg(WhichMode which_mode)
    {
        // ModeEnd and above are never requested. The mode's integer is the rank type sent to the
        // server.
        if (which_mode >= WhichMode.ModeEnd)
        {
            return;
        }
        GM_RequestRank request = new GM_RequestRank();
        request.m_RoleID = m_role_id;
        request.m_RankType = (int)which_mode;
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client == null)
        {
            return;
        }
        Helper.Log(GameMessage.GM_REQUEST_RANKLIST);
        client.SendProtoBuf((int)GameMessage.GM_REQUEST_RANKLIST, request);
    }

    //------------------------------
    private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
    {
        // Unity's overloaded == reports a destroyed component as null, so a reply that arrives
        // after the window is gone is dropped.
        if(this == null){
            return;
        }
        
        Helper.Log("OnRecvMessage " + packet.command + " " + packet.Size());

        GameMessage message = (GameMessage)packet.command;

        switch (message)
        {
            case GameMessage.GM_REQUEST_RANKLIST_RETURN:
                GM_RankListReturn result = null;
                result = FTGameClient.DeserializeProtoBuf<GM_RankListReturn>(packet);
                // The reply's list replaces the current one. SelectMode redraws the tab named by
                // the reply's rank type, which may differ from the last clicked tab.
                m_list_fight = result.m_RankInfo;


                SelectMode((WhichMode)result.m_RankType);
            
                break;
            default:
                break;
        }
    }

    
}
