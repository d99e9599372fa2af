/*
 * Runs a seven-day reward screen. Start adapts the 3D camera, registers this object with the
 * active model under DrawDayReturn and DrawSuccessReturn, and asks the logic server for the
 * seven-day info. DrawDayReturn then fills the SPList_1 to SPList_7 cards, the progress bar and
 * the claim button. Touch release goes through TouchEnd, which picks one card, and ShowByDay
 * rotates and reorders the cards around it. PressDraw sends a claim and DrawSuccessReturn marks
 * the day. Cards and icons are found by name, with the suffix after the underscore read as the
 * day. If no info arrives within ten seconds, LoadIsFinish closes the window.
 */
using System;
using UnityEngine;
using FallenTitan;
using PBMessage;
using System.Collections.Generic;
using ZalveFen;

public class Active_Surprise : MonoBehaviour
{
    private const int RequestSevenDaysMsgId = (int)GameMessage.GM_SEVEN_SURPRISE_REQUEST;
    private const int GetSevenDayRewardMsgId = (int)GameMessage.GM_SEVEN_SURPRISE_REWARD_REQUEST;

    /// <summary>
    /// Z offsets for cards pushed behind the front card, chosen by card day and side in
    /// ChangeChildDepth. The six entries serve days 2 to 7 on the right of the pressed card and
    /// days 6 to 1 on its left.
    /// </summary>
    private int[] ZPos = { 32, 53, 70, 71, 65, 44 };

    private Camera myCamera;

    /// <summary>
    /// Day of the card last chosen, parsed from its name; -1 until the first selection.
    /// </summary>
    private int PressDay;

    /// <summary>
    /// Day of the card currently in front; ShowByDay rotates from it toward PressDay and then
    /// updates it.
    /// </summary>
    private int CurrentDay;
    //当前领到第几天的奖励
    private int GetAwardDay;
    //当前领到第几天时显示相应的充值天数 
    private int CurrentGetFinishDay;
    
    /// <summary>
    /// Raw claimed-day count parsed from the reply's userData, incremented on each successful claim
    /// and shown in DrawDayLabel.
    /// </summary>
    private int gettedRewardRealy;
	
    private GameObject DrawButton;

    private GameObject ShowNumBG;

    private ActiveModel localmoder;

    /// <summary>
    /// Blocks repeat claim requests until a failed reply clears it.
    /// </summary>
    private bool IsPressGet;

    /// <summary>
    /// Set by DrawDayReturn; gates touch handling and stops LoadIsFinish from closing the window.
    /// </summary>
    private bool IsLoadFinish;

    private Dictionary<FunctionButton, EventHandler> matDialogBtnDic;

    private Transform guideUI;
    private UILabel LabelGuide;
    /// <summary>
    /// Guide flag read from Guide_Model at start; decides whether the TaskGuide hint is ever shown.
    /// </summary>
    private bool bShowGuide;

    /// <summary>
    /// Seven reward entries for the current week, copied from the reply; LoadGoodsIcon and
    /// ChangeDialogShowKind index it by day minus one.
    /// </summary>
    private List< PBMessage.GM_SevenObject > SaveInfo;

	void Start () 
    {
        bShowGuide = Guide_Model.guide_num[45];
        StartCoroutine( AudioManager.singleton().playEff( "uieffect/OpenWindow.mp3" ) );
        PressDay = -1;
        CurrentDay = 1;
        GetAwardDay = 2;
        IsPressGet = false;
        IsLoadFinish = false;
        // Timeout: if DrawDayReturn has not run within ten seconds, LoadIsFinish closes the
        // window.
        this.Invoke( "LoadIsFinish", 10.0f );

        myCamera = PublicFunc.FindParentChildByName(this.gameObject, "3DCamera" ).GetComponent<Camera>();

        GameObject go = PublicFunc.FindParentChildByName( this.gameObject, "Camera" );
        if( go )
        {
            guideUI = go.transform.Find( "AllChild/TaskGuide" );
            if( null != guideUI )
            {
                LabelGuide = guideUI.Find( "Label" ).GetComponent<UILabel>();
            }
        }

        //适配
        if (myCamera !=null  && Screen.width != 960 && Screen.width != 1136)
        {
            // Reached only for widths other than 960 and 1136, which keep the camera's field of
            // view; width 2048 gets a fixed 75.
            if (Screen.width == 2048)
            {
                myCamera.fieldOfView = 75.0f;
            }
            else
            {
                float _fov = 60;
                Vector2 screenSize = new Vector2((float)Screen.width, (float)Screen.height);

                // Field of view grows with aspect ratio as 60 * (aspect * 0.1) + 60; for example,
                // 1920x1080 gives aspect 1.778 and about 70.7.
                float aspect = screenSize.x / screenSize.y;

                aspect *= 0.1f;

                _fov = 60 * aspect + 60;
                Mathf.Clamp(_fov, 60, 80);

                myCamera.fieldOfView = _fov;
            }
        }

        DrawButton = PublicFunc.FindParentChildByName(this.gameObject, "DrawButton");
        if( DrawButton != null )
        {
            // The claim button stays hidden until DrawDayReturn places it under a claimable day.
            DrawButton.SetActive(false);
        }

        ShowNumBG = PublicFunc.FindParentChildByName(this.gameObject, "ShowNumBG");

        localmoder = (ActiveModel)ModelManager.GetModelManager().GetModelByName( Model_Type.Model_Active );
        if( localmoder != null )
        {
            // Registered under names matching DrawDayReturn and DrawSuccessReturn, the methods
            // that take the info reply and the claim reply.
            localmoder.RegisterViewObject( "DrawDayReturn", this.gameObject );
            localmoder.RegisterViewObject( "DrawSuccessReturn", this.gameObject );
        }

        if( myCamera != null )
        {
            // Depth 400 makes this camera render after any camera of lower depth.
            myCamera.depth = 400.0f;
        }

        FTGameClient client = FTClientManager.GetManager().GetClient( FTClientManager.ClientId.Logic );
        PBMessage.GM_RoleIdRequest roleId = new PBMessage.GM_RoleIdRequest();
        roleId.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        if( null != client )
        {
            // When the logic client is missing, no request goes out and the ten-second timeout
            // closes the window.
            client.SendProtoBuf( RequestSevenDaysMsgId, roleId );
        }
	}
	
	// Update is called once per frame
	void Update () 
    {
        // Holding the button calls the empty TouchBeginning; the release frame reaches TouchEnd.
        // Both are ignored until the info has loaded.
        if ( Input.GetMouseButton(0) && IsLoadFinish )
        {
            TouchBeginning( Input.mousePosition );
        }
        else if ( Input.GetMouseButtonUp(0) && IsLoadFinish )
        {
            TouchEnd( Input.mousePosition );
        }
	}

    private void DrawDayReturn(PBMessage.GM_SevenInfo result)
    {
        Wait.stopWait( "send" );
        IsLoadFinish = true;
        // userData is parsed as the number of days already claimed; it drives the week choice
        // below and the DrawDayLabel text.
        gettedRewardRealy = System.Convert.ToInt16( result.userData );

        // Results above 7 are reduced by 7, so m_Result 9 gives GetAwardDay 2; in that case
        // CurrentGetFinishDay is also gettedRewardRealy minus 7.
        GetAwardDay = result.m_Result > 7 ? result.m_Result - 7 : result.m_Result;
        CurrentGetFinishDay = result.m_Result > 7 ? gettedRewardRealy - 7 : gettedRewardRealy;

        // For 7 or more claimed days, reply objects 7 to 13 are copied; otherwise objects 0 to 6.
        int gettedIndex = gettedRewardRealy >= 7 ? 7 : 0;
        int gettedIndex2 = gettedRewardRealy >= 7 ? 14 : 7;
        SaveInfo = new List<PBMessage.GM_SevenObject>();
        for (int i = gettedIndex; i < gettedIndex2; i++)
        {
            SaveInfo.Add(result.objects[i]);
        }

        //可领取进度
        UISprite ForegroundSprite = PublicFunc.FindParentChildByName(this.gameObject, "Foreground").GetComponent<UISprite>();
        if (ForegroundSprite != null)
        {
            // Scales the bar's current width by claimed days out of seven: width 140 with 3 days
            // becomes 60. A zero result is replaced by 0.1.
            float sprite_x = ForegroundSprite.transform.localScale.x/7*CurrentGetFinishDay;
            if (sprite_x == 0)
            {
                sprite_x = 0.1f;
            }
            ForegroundSprite.transform.localScale = new Vector3(sprite_x, ForegroundSprite.transform.localScale.y, ForegroundSprite.transform.localScale.z);
        }

        //循环遍历每一天的状态
        for (int i = 0; i < 7; i++)
        {
            GameObject gameobjectList = PublicFunc.FindParentChildByName(this.gameObject, "SPList_" + (i + 1));

            //配置可点击领取按钮
            if (GetAwardDay > CurrentGetFinishDay && (i + 1) == GetAwardDay)
            {
                // The button moves under the GetAwardDay card only when that day is beyond the
                // last claimed day.
                DrawButton.transform.localPosition = new Vector3(gameobjectList.transform.localPosition.x, DrawButton.transform.localPosition.y,0);
                DrawButton.SetActive(true);

                if (null != guideUI && bShowGuide)
                {
                    if (null != LabelGuide)
                    {
                        LabelGuide.text = Localization.Localize("Guide Tip Click GetReward");
                    }
                    // The guide hint sits 304 units to the left of the button at a fixed y and z.
                    guideUI.localPosition = new Vector3(DrawButton.transform.localPosition.x - 304, -139, -15);
                    guideUI.gameObject.SetActive(true);
                }
                
                ChangeColor(gameobjectList, 1);

            }

            //显示已领取图标
            if (gameobjectList != null)
            {
                GameObject gameobjectGetOk = PublicFunc.FindParentChildByName(gameobjectList, "GetOk");
                if (gameobjectGetOk != null)
                {
                    // Days up to CurrentGetFinishDay show the GetOk mark; later days hide it.
                    if (i + 1 <= CurrentGetFinishDay)
                    {
                        gameobjectGetOk.GetComponent<UISprite>().enabled = true;
                    }
                    else
                    {
                        gameobjectGetOk.GetComponent<UISprite>().enabled = false;
                    }
                }
            }

            LoadGoodsIcon(gameobjectList, (i + 1));
        }

        GameObject tempGameobjectList = PublicFunc.FindParentChildByName(this.gameObject, "SPList_" + (GetAwardDay));
        // Brings the claimable day's card to the front through the same path a tap uses.
        PressList( tempGameobjectList );

        if (ShowNumBG != null)
        {
            int width = CurrentGetFinishDay;
            // The count marker moves 76 units per claimed day from x -190, so 3 days puts it at
            // 38.
            TweenPosition.Begin(ShowNumBG, 0.1f, new Vector3(-190 + (width == 0 ? 0 : width) * 76, ShowNumBG.transform.localPosition.y, ShowNumBG.transform.localPosition.z));
        }

        GameObject DrawDayLabel = PublicFunc.FindParentChildByName(this.gameObject, "DrawDayLabel");
        if (DrawDayLabel != null)
        {

            string DrawDayTip = Localization.Localize("SevenSuperise Tip Getted Reward Day");

            DrawDayTip = string.Format( DrawDayTip, gettedRewardRealy );

            DrawDayLabel.GetComponent<UILabel>().text = DrawDayTip;
        }
    }

    private void DrawSuccessReturn(PBMessage.GM_Result result)
    {
        StartCoroutine( AudioManager.singleton().playEff( "uieffect/10011.mp3" ) );
        // Results 0 and 3 both count as success. Result 3 shows the GetSurprise_ToEmail prompt
        // instead of moving the day's icon to the bag.
        if (result.m_Result == 0 || result.m_Result == 3)
        {
            GameObject gameobjectList = PublicFunc.FindParentChildByName(this.gameObject, "SPList_" + GetAwardDay);
            if( gameobjectList == null )
            {
                // A missing card or GetOk child returns before the progress, the count and the
                // guide are updated.
                return;
            }

            GameObject gameobjectGetOk = PublicFunc.FindParentChildByName(gameobjectList, "GetOk");
            if( gameobjectGetOk == null )
            {
                return;
            }

            gameobjectGetOk.GetComponent<UISprite>().enabled = true;

            if( result.m_Result == 3 )
            {
                PromptMessage.GetInterface().notifyOneEvent( Vector3.zero, Localization.Localize("GetSurprise_ToEmail") );
            }
            else
            {
                GameObject gameObjectIcon = PublicFunc.FindParentChildByName( gameobjectList, "ico_" + GetAwardDay );
                if( null != gameObjectIcon )
                {
                    UI_Active.MoveToBag( gameObjectIcon.transform );
                }
            }

            // The claimed day becomes the progress mark, and the raw count shown in the label
            // rises by one.
            CurrentGetFinishDay = GetAwardDay;
            gettedRewardRealy++;

            //可领取进度
            UISprite ForegroundSprite = PublicFunc.FindParentChildByName(this.gameObject, "Foreground").GetComponent<UISprite>();
            if (ForegroundSprite != null)
            {
                // Here the bar width is set to 76 per day instead of scaling the current width:
                // day 3 gives 228.
                float foreground = 76.0f*GetAwardDay;
                if (foreground == 0)
                {
                    foreground = 0.1f;
                }
                ForegroundSprite.transform.localScale = new Vector3( foreground, ForegroundSprite.transform.localScale.y, ForegroundSprite.transform.localScale.z);
            }
            
            GameObject DrawDayLabel = PublicFunc.FindParentChildByName(this.gameObject, "DrawDayLabel");
            if (DrawDayLabel != null)
            {

                string DrawDayTip = Localization.Localize("SevenSuperise Tip Getted Reward Day");

                DrawDayTip = string.Format(DrawDayTip, gettedRewardRealy);

                DrawDayLabel.GetComponent<UILabel>().text = DrawDayTip;
            }
        }
        else
        {
            // Any other result restores the button and clears IsPressGet so the player can try
            // again.
            DrawButton.SetActive(true);
            IsPressGet = false;
            PromptMessage.GetInterface().notifyOneEvent( Vector3.zero,  Localization.Localize( "GetSurprise_Fail" ));
        }

        // Runs after both success and failure. When the guide is active, it switches to the
        // close-button tip at a fixed spot and reports the seven-surprise guide as finished.
        if (null != guideUI && bShowGuide)
        {
            if (null != LabelGuide)
            {
                LabelGuide.text = Localization.Localize("Guide Tip ClickBtnClose");
            }
            NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_SevenSurprise);
            guideUI.localPosition = new Vector3( 46, 235, -15 );
            guideUI.gameObject.SetActive(true);
        }
    }

    private void PressDraw(GameObject go)
    {
        // IsPressGet stops double requests. The request carries GetAwardDay in userId, and the
        // button hides until a reply arrives.
        if (IsPressGet == false)
        {
            StartCoroutine( AudioManager.singleton().playEff( "uieffect/OpenWindow.mp3" ) );
            IsPressGet = true;
            FTGameClient client = FTClientManager.GetManager().GetClient( FTClientManager.ClientId.Logic );
            PBMessage.GM_RoleIdRequest roleId = new PBMessage.GM_RoleIdRequest();
            roleId.roleId = FTPlayerLocal.roleInfo.m_RoleID;
            roleId.userId = GetAwardDay;
            if (null != client)
            {
                client.SendProtoBuf( GetSevenDayRewardMsgId, roleId );
            }

            DrawButton.SetActive(false);
        }
    }

    private void PressIconList( GameObject go )
    {
        // The day comes from the part after the first underscore in names such as ico_3.
        int index = 0;
        string[] dataList = go.transform.name.Split('_');
        if (dataList.Length > 1)
        {
            index = System.Convert.ToInt16(dataList[1]);
        }

        ChangeDialogShowKind(index); 
    }

    private void PressList(GameObject go)
    {
        // Plays the select sound and hands the card to ShowByDay; DrawDayReturn also calls this to
        // bring the claimable day forward.
        StartCoroutine( AudioManager.singleton().playEff( "uieffect/10012.mp3" ) );
        ShowByDay(go);
    }

    private void CloseWindow( GameObject go )
    {
        StartCoroutine( AudioManager.singleton().playEff( "uieffect/CloseWindow.mp3" ) );
        // Closing clears the waiting indicator and closes the three property dialogs before
        // closing the enclosing GTWindow.
        Wait.stopWait( "send" );

        ShowProperyDialog showProperty = ShowProperyDialog.getInstance();
        ShowMaterialProperyDialog showMatProperty = ShowMaterialProperyDialog.getInstance();
        ShowClothPropertyDialog showClothProperty = ShowClothPropertyDialog.getInstance();

        showProperty.close();
        showMatProperty.close();
        showClothProperty.close();


        GTWindow gtWindow = NGUITools.FindInParents<GTWindow>(this.gameObject);
        if ( gtWindow != null )
        {
            GTWindowManager.CloseWindow(ref gtWindow);
        }
    }

    public void TouchBeginning( Vector3 pos )
    {
	}

    public void TouchMove( Vector3 pos )
    {
    }

    public void TouchEnd( Vector3 pos )
    {
        if ( ( null == myCamera ) )
        {
            return;
        }

        Ray curRay = myCamera.ScreenPointToRay( pos );
        //获取此射线碰撞到的场景内的所有对象
        RaycastHit[] hits = Physics.RaycastAll( curRay, 100.0f );
        if ( hits.Length <= 0 )
        {
            return;
        }

        //获取离相机最近的按钮
        //用此方式做多层避免穿透
        int curIndex = 0;
        // The smallest and largest SPList day among the hits are tracked, since overlapping cards
        // can be hit together.
        int curMinPressindex = 9999;
        int curMaxPressindex = -9999;
        while ( curIndex < hits.Length )
        {
            RaycastHit hit = hits[curIndex];
            string[] data = hit.transform.name.Split( '_' );
            // Names without an underscore are skipped. Each ico_ hit opens its dialog at once,
            // while SPList_ hits only update the smallest and largest day.
            if ( data.Length <= 1 )
            {
                ++curIndex;
                continue;
            }

            if ( data[0].Equals( "ico" ) )
            {
                PressIconList( hit.transform.gameObject );
            }

            if ( data[0].Equals( "SPList" ) )
            {
                int j = System.Convert.ToInt16( data[1] );
                if ( j < curMinPressindex )
                {
                    curMinPressindex = j;
                }

                if ( j> curMaxPressindex )
                {
                    curMaxPressindex = j;
                }
            }

            ++curIndex;
        }

        GameObject gameobjectList = null;
        // One hit card gives equal bounds. With several, the largest is taken if the smallest lies
        // before CurrentDay, else the smallest. Example: front day 4 with hits on 3 and 4 picks 4,
        // and hits on 4 and 5 also pick 4.
        if ( curMinPressindex == curMaxPressindex )
        {
            gameobjectList = PublicFunc.FindParentChildByName( this.gameObject, "SPList_" + curMinPressindex );
            PressList( gameobjectList );
        }
        else
        {
            if ( curMinPressindex < CurrentDay )
            {
                gameobjectList = PublicFunc.FindParentChildByName( this.gameObject, "SPList_" +curMaxPressindex );
                PressList( gameobjectList );
            }
            else
            {
                gameobjectList = PublicFunc.FindParentChildByName( this.gameObject, "SPList_" +curMinPressindex );
                PressList( gameobjectList );
            }
        }
    }

    private void LoadIsFinish()
    {
        // Does nothing once DrawDayReturn has set IsLoadFinish.
        if( false == IsLoadFinish )
        {
            Wait.stopWait( "send" );
            CloseWindow( this.gameObject );
        }
    }

    private void ShowByDay( GameObject go )
    {
        if( null == go )
        {
            return;
        }

        string[] temp = go.name.Split( '_' );
        if( temp.Length < 2 )
        {
            return;
        }

        PressDay = System.Convert.ToInt16( temp[1] );
        // Selecting the card already in front does nothing.
        if( PressDay == CurrentDay )
        {
            return;
        }
		
        // Steps over each card between the front card and the pressed one. Example: CurrentDay 2
        // and PressDay 5 pass -20 to ChangeRotation for cards 4, 3 and 2, with last arguments 0.3,
        // 0.4 and 0.5, and push them back. On the first step card 5 gets 0 and comes forward.
        int index = Mathf.Abs(CurrentDay - PressDay);
	
	
        int j = 1;
        while( index > 0 )
        {
            GameObject list = null;
            if( PressDay > CurrentDay )
            {
                //display tween
                list = PublicFunc.FindParentChildByName(this.gameObject, "SPList_" + (PressDay - j));
                if (list == null)
                {
                    // A missing card stops the loop partway and leaves CurrentDay unchanged.
                    return;
                }
                PublicFunc.ChangeRotation(list, 0, 1, 0, -20, true, 0.2f + j*0.1f);
                ChangeChildDepth(list, PressDay - j, false);
                if( 1 == j )
                {
                    PublicFunc.ChangeRotation(go, 0, 1, 0, 0, true, 0.2f);
                    ChangeChildDepth(go, PressDay, true);
                }
            }
            else
            {
                //display tween
                list = PublicFunc.FindParentChildByName(this.gameObject, "SPList_" + (PressDay + j));
                if (list == null)
                {
                    return;
                }
                PublicFunc.ChangeRotation(list, 0, 1, 0, +20, true, 0.2f + j*0.1f);
                ChangeChildDepth(list, PressDay + j, false);
                if( 1 == j )
                {
                    PublicFunc.ChangeRotation(go, 0, 1, 0, 0, true, 0.2f);
                    ChangeChildDepth( go, PressDay, true );
                }
            }

            ++j;
            --index;
        }


        CurrentDay = PressDay;
    }

    private void ChangeChildDepth(GameObject go, int day, bool UpOrDown)
    {

        // UpOrDown true brings the card forward at z 0; false pushes it back using ZPos. A card
        // missing Background, Icon1 or Icon2 is left untouched.
        GameObject BackgroundGo = PublicFunc.FindParentChildByName(go, "Background");
        GameObject Icon1Go = PublicFunc.FindParentChildByName(go, "Icon1");
        GameObject Icon2Go = PublicFunc.FindParentChildByName(go, "Icon2");
        Transform hadGetTransform = go.transform.Find("Panel2/lab_" + day);
        Transform getOkTransform = go.transform.Find("Pane3/GetOk");
        if (BackgroundGo == null || Icon1Go == null || Icon2Go == null)
        {
            return;
        }

        if (UpOrDown == true)
        {
            // The button and guide show when the front card is the claimable day and that day is
            // not yet claimed. Any other front day hides them, and an already claimed claimable
            // day leaves them as they are.
            if (day == GetAwardDay)
            {
                if (GetAwardDay > CurrentGetFinishDay)
                {
                    DrawButton.SetActive(true);
                    if( null != guideUI && bShowGuide )
                    {
                        guideUI.gameObject.SetActive( true );
                    }
                }
            }
            else
            {
                DrawButton.SetActive(false);
                
                if (null != guideUI && bShowGuide)
                {
                    guideUI.gameObject.SetActive(false);
                }
            }

            go.transform.localPosition = new Vector3(go.transform.localPosition.x, go.transform.localPosition.y, 0);

            if (ShowNumBG != null)
            {
                // Marker x is -190 + (day - 1) * 76, so day 1 is -190 and day 4 is 38.
                TweenPosition.Begin(ShowNumBG, 0.2f, new Vector3(-190 + (day - 1) * 76, ShowNumBG.transform.localPosition.y, ShowNumBG.transform.localPosition.z));
            }

            ChangeColor(go, 1);
        }
        else
        {
            // Example: with PressDay 2, card 5 uses ZPos[3]; with PressDay 6, card 2 uses ZPos[4].
            int zPos = 0;
            if (PressDay < day)
            {
                zPos = ZPos[day - 1 - 1];
            }
            else
            {
                zPos = ZPos[7 - day - 1];
            }

            go.transform.localPosition = new Vector3(go.transform.localPosition.x, go.transform.localPosition.y, zPos);

            ChangeColor(go, -1);
        }

        if( null != hadGetTransform && null != getOkTransform )
        {
            // The count label shows on the front card and on back cards from GetAwardDay onward.
            // GetOk moves to z -5 in front and to -1.6 behind.
            bool shouldActive = UpOrDown || day >= GetAwardDay;
            hadGetTransform.gameObject.SetActive( shouldActive );

            if( UpOrDown )
            {
                getOkTransform.localPosition = new Vector3( getOkTransform.localPosition.x, getOkTransform.localPosition.y, -5 );
            }
            else
            {
                getOkTransform.localPosition = new Vector3( getOkTransform.localPosition.x, getOkTransform.localPosition.y, -1.6f );
            }
        }
    }

    private void ChangeColor(GameObject go, int kind)
    {
        GameObject BackgroundGo = PublicFunc.FindParentChildByName(go, "Background");
        GameObject Icon1Go = PublicFunc.FindParentChildByName(go, "Icon1");
        GameObject Icon2Go = PublicFunc.FindParentChildByName(go, "Icon2");

        GameObject GetOkGo = PublicFunc.FindParentChildByName(go, "GetOk");
        GameObject IconBGGo = PublicFunc.FindParentChildByName(go, "IconBG");

        Color color = Color.white;
        // kind 1 restores white; any other kind applies one fixed tint below white to the five
        // named widgets.
        if (kind != 1)
        {
            color = new Color(158.0f / 255.0f, 125.0f / 255.0f, 125.0f / 255.0f);
        }

        if (BackgroundGo != null)
        {
            BackgroundGo.GetComponent<UIWidget>().color = color;
        }

        if (Icon1Go != null)
        {
            Icon1Go.GetComponent<UIWidget>().color = color;
        }

        if (Icon2Go != null)
        {
            Icon2Go.GetComponent<UIWidget>().color = color;
        }

        if (GetOkGo != null)
        {
            GetOkGo.GetComponent<UIWidget>().color = color;
        }

        if (IconBGGo != null)
        {
            IconBGGo.GetComponent<UIWidget>().color = color;
        }
    }

    private void LoadGoodsIcon(GameObject go, int index)
    {
        GameObject goodsIcon = PublicFunc.FindParentChildByName(go, "ico_" + index);
        GameObject goodsLabel = PublicFunc.FindParentChildByName( go, "lab_" + index );

        if( goodsIcon == null )
        {
            return;
        }

        uint goodsId = 0;
        int goodsCount = 0;
        // Day n reads SaveInfo[n-1]; a day past the list or with object id 0 gets no icon or text.
        if( index - 1 < SaveInfo.Count )
        {
            goodsId = (uint)SaveInfo[index - 1].objectId;
            goodsCount = SaveInfo[index - 1].objectNum;
        }

        if( goodsId <= 0 )
        {
            return;
        }

        Local_Type_Object GoodsDB = Local_Type_Object.getInstance();
        Type_Object GoodsInfo = GoodsDB.GetObj(goodsId);
        if(GoodsInfo == null)
        {
            // An unknown id is only logged. The texture call still runs with a null type, and the
            // Label is then cleared.
            Helper.Log("your id can't find.check if the gamedb has changed");
        }

        UITexture iconTexture = goodsIcon.GetComponentInChildren<UITexture>();
        UI_Smithy_Common.SetTexture(GoodsInfo, iconTexture);


        GameObject Label = PublicFunc.FindParentChildByName(go, "Label");
        if (Label == null)
        {
            return;
        }
        if (GoodsInfo == null)
        {
            Label.GetComponent<UILabel>().text = string.Empty;
            return;
        }
        // The name is prefixed with the NGUI colour tag [EEBB55].
        Label.GetComponent<UILabel>().text = "[EEBB55]" + GoodsInfo.m_name;

        //数字
        if( null != goodsLabel )
        {
            goodsLabel.GetComponent<UILabel>().text = "X"+goodsCount;
            goodsLabel.SetActive( true );
        }

        // Kinds 10 and 12 also get their frame sprite enabled and coloured.
        if (GoodsInfo.m_kind == 10 || GoodsInfo.m_kind == 12)
        {
            GameObject Sprite_color = PublicFunc.FindParentChildByName(go, "Sprite color");
            if (null == Sprite_color)
            {
                return;
            }

            Sprite_color.GetComponent<UISprite>().enabled = true;
            AddColor(Sprite_color.transform, GoodsInfo.m_color);
        }

    }

    private void AddColor(Transform find_color, int color)
    {
        UISprite colorSprite = find_color.gameObject.GetComponent<UISprite>();
        find_color.transform.localScale = new Vector3(65, 65, 1);
        // Colours 1 to 5 select sprites kuang-1 to kuang-5; other values keep the current sprite
        // but are still rescaled to 65.
        if (color > 0 && color < 6)
        {
            colorSprite.spriteName = "kuang-" + color;
        }
    }

    private void ChangeDialogShowKind(int index)
    {
        if( index < 0 || index - 1 >= SaveInfo.Count )
        {
            return;
        }

        uint goodsId = (uint)SaveInfo[index - 1].objectId;
        int goodsCount = SaveInfo[index - 1].objectNum;

        Type_Object clickObj = Local_Type_Object.getInstance().GetObj( goodsId );
        if( clickObj == null )
        {
            return;
        }

        // The dialog position depends on the kind: 10 uses (0, 0), 12 uses (-240, 79) and any
        // other kind uses (-250, 0).
        if ( clickObj.m_kind == 10 )
        {
            UtilityDialogFactory.pos = Vector3.zero;
        }
        else if (clickObj.m_kind == 12)
        {
            UtilityDialogFactory.pos = -240.0f * Vector3.right + 79.0f * Vector3.up;
        }
        else
        {
            UtilityDialogFactory.pos = -250.0f * Vector3.right;
        }

        UtilityDialogFactory.ShowGoodsDialog( clickObj, goodsCount );
    }
}
