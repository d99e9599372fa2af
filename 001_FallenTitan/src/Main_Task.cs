/*
 * Drives one entry in a task list: it holds a GMTask, writes its state icon, title and a
 * width-limited description into named child widgets, and reacts to presses and clicks. A click
 * either sends the player along a path toward the task or opens the task window and selects this
 * task there, chosen by the findPath flag. For accepted tasks, HandHasAcceptTask may act on the
 * task's guide type instead (a system-unlock hint, a PVE battle request or a sub-view) and then
 * suppress pathfinding. The widget lookups depend on children named "Sprite", "name", "detail" and
 * "Sprite (effect)".
 */
using UnityEngine;
using System.Collections.Generic;
using ZalveFen;
using PBMessage;
using FallenTitan;
using System;

public class Main_Task : MonoBehaviour
{

    /// <summary>
    /// Task shown by this entry; while it is null a click only plays the sound, and OpenDetailTask
    /// reads its m_GMID.
    /// </summary>
    public GMTask task;
    /// <summary>
    /// Only used while new-player guidance is running; if it is null at that point the click
    /// returns before any pathfinding.
    /// </summary>
    public Main_Listen main_listen;
    private UISprite effectSprite;
    /// <summary>
    /// Looked up on the first enterFbScene guide and reused for later battle requests.
    /// </summary>
    private BaseModel fb_model;

	/// <summary>
	/// True sends a click into pathfinding; false makes the click open the task window instead.
	/// </summary>
	private bool findPath = true;
	public bool FindPath
	{
		get { return findPath; }
		set { findPath = value; }
	}

    /// <summary>
    /// 获取当前任务信息
    /// </summary>
    public GMTask GetGMTask()
    {
        return task;
    }

    /// <summary>
    /// 修改任务信息
    /// </summary>
    public void SetGMTask ( GMTask task )
    {
        this.task = task;
    }
    
    /// <summary>
    /// Nothing happens if the "Sprite" child or its UISprite is missing; resizing to native size
    /// and enabling it lets a hidden icon appear.
    /// </summary>
    public void SetTaskState ( string spriteName )
    {
        Transform child = transform.Find ( "Sprite" );
        if ( child != null )
        {
            UISprite sprite = child.GetComponent< UISprite >();
            if ( sprite != null )
            {
                sprite.spriteName = spriteName;
                sprite.MakePixelPerfect ();
                sprite.enabled = true;
            }
        }
    }

    public void SetTaskTitle ( string title )
    {
        Transform child = transform.Find ( "name" );
        if ( child != null )
        {
            UILabel label = child.GetComponent< UILabel >();
            if ( label != null )
            {
                label.text = title;                
            }
        }
    }

    /// <summary>
    /// Text whose byte length reaches 30 is cut to about its last 24 width units with "..." in
    /// front; shorter text is shown unchanged. The length test runs before color tags are stripped.
    /// </summary>
    public void SetTaskTarget(string detailContent)
    {
        if (MathOperation.GetStrBtyeLength (detailContent) >= 30)
        {
            List<string> colorList = new List<string> ();
            // Every "[" is assumed to start a color tag running to the next "]"; these are stripped so they
            // neither count toward the width nor get cut in half.
            int startIndex = detailContent.IndexOf ("[");
            while (startIndex >= 0)
            {
                int tagEnd = detailContent.IndexOf ("]", startIndex);
                int tagLength = tagEnd >= 0 ? tagEnd - startIndex + 1 : detailContent.Length - startIndex;
                colorList.Add (detailContent.Substring(startIndex, tagLength));
                detailContent = string.Join(string.Empty,new string[]{detailContent.Substring(0, startIndex), detailContent.Substring(startIndex + tagLength)});
                startIndex = detailContent.IndexOf ("[");
            }

            // Walks backward from the end, counting 2 units per non-ASCII character and 1 per
            // ASCII one. Example: 15 CJK characters reach exactly 24 at the 12th from the end, so
            // the last 12 are kept; if a 2-unit character would make 25, tempIndex++ drops it.
            int count = 0;
            int tempIndex = detailContent.Length - 1;
            for (; tempIndex >= 0; tempIndex--)
            {
                string temp = detailContent.Substring (tempIndex, 1);
                int asillInt = Convert.ToChar (temp);
                if (asillInt < 0 || asillInt > 127)
                {
                    count += 2;
                }
                else
                {
                    count++;
                }

                if (count == 24)
                {
                    break;
                }
                
                if (count > 24)
                {
                    tempIndex++;
                    break;
                }
            }

            // The loop leaves tempIndex at -1 when the whole text fits in 24 units, so it is
            // clamped to keep everything.
            if (tempIndex < 0)
            {
                tempIndex = 0;
            }

            detailContent = detailContent.Substring (tempIndex).Insert(0, "...");
            // If the trimmed text has a comma, the stripped tags are reinserted right after the
            // last comma; popping from the end and inserting each at the same spot keeps them in
            // their original order.
            startIndex = detailContent.LastIndexOf (",");
            int index;
            while (startIndex >= 0)
            {
                index = colorList.Count - 1;
                if (index < 0)
                {
                    break;
                }
                
                string str = colorList [index];
                if (string.IsNullOrEmpty (str))
                {
                    break;
                }

                detailContent = detailContent.Insert (startIndex + 1, str);
                colorList.RemoveAt (index);
            }

            // With no comma the loop above is skipped, and only the last stripped tag is put back,
            // at the very start.
            index = colorList.Count - 1;
            if (index >= 0)
            {
                string str = colorList [index];
                if (!string.IsNullOrEmpty (str))
                {
                    detailContent = detailContent.Insert (0, str);
                }
            }
        }
        
        Transform child = transform.Find ( "detail" );
        if ( child != null )
        {
            UILabel label = child.GetComponent< UILabel >();
            if ( label != null )
            {
                label.text = detailContent;
            }
        }
    }

    /// <summary>
    /// Press callback: swaps the highlight sprite on press and back on release; the effect child is
    /// looked up once and cached.
    /// </summary>
    void OnPress ( bool pressed )
    {
        if( effectSprite == null )
        {
            effectSprite = transform.Find( "Sprite (effect)" ).GetComponent<UISprite>();
        }
        
        if ( pressed )
        {
            effectSprite.spriteName = "task_title_bk";
        }
        else
        {
            effectSprite.spriteName = "1_0024_-----240-----";
        }
    }
    
    void PlayAudio(bool isOpen)
    {
        if(isOpen){
            StartCoroutine(AudioManager.singleton ().playEff ("uieffect/OpenWindow.mp3"));
        }else{
            StartCoroutine(AudioManager.singleton ().playEff ("uieffect/CloseWindow.mp3"));
        }
    }
    
    void OnClick ()
    {
        PlayAudio (true);
        if ( task == null )
        {
            return;
        }
        if ( findPath )
        {
            // During guidance, marks the task step and hides the guide; above level 10 the extra
            // guide effect in the main city panel is hidden too, and that path is assumed to
            // exist.
            if ( NewGuidanceManage.GetInterface().is_star )
            {
                NewGuidanceManage.GetInterface().task_step = 1;

                if ( main_listen == null )
                {
                    return ;
                }

                main_listen.DisplayGuide ( false );

                if ( FTPlayerLocal.roleInfo.m_Level > 10 )
                {
                    GameObject guide = main_listen.transform.Find ( "Camera/Panel/majorCity/left/area/effect_texture" ).gameObject;
                    guide.SetActive ( false );
                }
            }
            
            // Unaccepted tasks only show a level warning; accepted tasks reach pathfinding only
            // when HandHasAcceptTask returns true; other states go straight to pathfinding.
            switch( (Task_State)task.m_State )
            {
            case Task_State.No_Accept:
                string levelLimit = Localization.Localize("level not enough 1");
                PromptMessage.GetInterface().notifyOneEvent (UnityEngine.Vector3.zero, levelLimit);
                return;
            case Task_State.Has_Accepted:
                if (!HandHasAcceptTask()) {
                    return;
                }
                break;
            }

            FTPlayerLocal.Instance().FindPathQuest(task);
        }
        else
        {
            GTScene gtScene = GTSceneManager.GetManager().GetCurrentScene();
            // OpenDetailTask runs once the window is open and selects this task in it.
            GTWindowManager.OpenWindow ( gtScene , "ui/scene_task/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowTask) , this.OpenDetailTask );
        }
    }

    /// <summary>
    /// Returns true when the caller should pathfind: for findNpc, dungeon guide types and unlisted
    /// types. openSystem, enterFbScene and openSecondView act on m_guideid themselves and return
    /// false.
    /// </summary>
    private bool HandHasAcceptTask()
    {
        GuideEnum gType = (GuideEnum)task.m_guidetype;
        if (gType == GuideEnum.findNpc || Utility.IsFbByGuide(gType))
        {
            return true;
        }

        int id = task.m_guideid;
        switch (gType)
        {
        case GuideEnum.openSystem:
            if (id <= 0)
            {
                break;
            }

            if (id == 7)
            {
                UIMain.getInstance ().notifyButtonClick ((SYSTEM_UNLOCK_LIST)id);
                return false;
            }

            // Flags the unlock entry as guided and raises the hall-guide event for it; with no
            // entry nothing is shown.
            UnLockSystem spot = Guide_Model.m_unLock.GetNowTypeSystem (id);
            if (spot != null) {
                spot.is_guide = true;
                ClientEvent.singleton ().sendEvent (EventId.DisplayHallGuide, new UnlockSystemType (id));
            }

            break;

        case GuideEnum.enterFbScene:
            // Builds a PVE request for scene id with fixed chapter and difficulty, sent only if
            // the dungeon model exists.
            GM_BattlePVE_Request tempInfo = new GM_BattlePVE_Request ();
            tempInfo.chapterid = 7;
            tempInfo.hardlevel = 0;
            tempInfo.PVESceneID = id;
            tempInfo.roleid = (uint)FTPlayerLocal.roleInfo.m_RoleID;
            
            if (fb_model == null)
            {
                fb_model = ModelManager.GetModelManager ().GetModelByName (Model_Type.Model_ChooseFB);
            }
            
            if (fb_model != null) {
                fb_model.notifyfunction ("RequestBattlePVE", tempInfo);
            }

            break;

        // The id range picks the view: below 304 opens the smithy with id - 300 (302 gives 2),
        // above 10000 a limited activity with id - 10000 (10005 gives 5); ids 304 to 10000 open
        // nothing.
        case GuideEnum.openSecondView:
            //打开具体的界面
            if (id < 304)
            {
                OpenSmithyView(id - 300);
            }
            else if (id > 10000)
            {
                OpenActiveView(id - 10000);
            }
            
            break;
        default:
            return true;
        }

        return false;
    }

    /// <summary>
    /// Raises the hall guide for a fixed system id, then selects the smithy tab; an
    /// ArgumentException from that assignment is logged and the open type reset.
    /// </summary>
    private void OpenSmithyView(int guideId)
    {
        int systemId = 27;
        UnLockSystem spot = Guide_Model.m_unLock.GetNowTypeSystem (systemId);
        if (spot != null) {
            spot.is_guide = true;
            ClientEvent.singleton ().sendEvent (EventId.DisplayHallGuide, new UnlockSystemType (systemId));
        }

        Smithy_Model m = (Smithy_Model)ModelManager.GetModelManager ().GetModelByName (Model_Type.Model_Smithy);
        try
        {
            m.CurSmithyType = (SmithyType)guideId;
        }
        catch (ArgumentException ae)
        {
            Helper.LogError(ae.Message);
            m.ResetOpenType();
        }
    }

    private void OpenActiveView(int guideId)
    {
        if (!IsUnLock(SYSTEM_UNLOCK_LIST.NPG_ACTIVITY)) {
            PromptMessage.GetInterface().notifyOneEvent (Vector3.zero, Localization.Localize ("system lock"));
            return;
        }
        
        LimitedActivityManager.GetManager().OpenLimitActivityWindow(guideId);
    }
    
    /// <summary>
    /// Queries unlock state only for defined enum values; undefined values and an ArgumentException
    /// both give false.
    /// </summary>
    private bool IsUnLock(SYSTEM_UNLOCK_LIST dir)
    {
        try
        {
            if (Enum.IsDefined(typeof(SYSTEM_UNLOCK_LIST), dir) ) 
            {
                return Guide_Model.SystemIsUnlock(dir, true);
            }
        }
        catch (ArgumentException ae)
        {
            Helper.LogError(ae.Message);
        }
        
        return false;
    }

    /// <summary>
    /// 弹出任务描述界面之后回调
    /// </summary>
    void OpenDetailTask ( GTWindow ui )
    {
        // Assumes the opened window contains a TaskManageEnvent.
        TaskManageEnvent bu = ui.transform.GetComponentInChildren<TaskManageEnvent>();
        bu.SelectTaskByGMID ( task.m_GMID );
    }
    
    /// <summary>
    /// 销毁当前任务信息
    /// </summary>
    void DestroyTask ()
    {
        GameObject.Destroy ( gameObject );
    }
    

}
