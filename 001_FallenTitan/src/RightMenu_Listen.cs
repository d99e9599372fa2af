/*
 * Builds and maintains a row of right-side menu buttons and a fixed set of four left-side buttons
 * from Guide_Model.m_unLock entries, and fades a pull-down hall panel in and out. Start collects
 * the left buttons and applies their open and effect flags. DisplayRightMenu then sorts the unlock
 * entries by m_position, and ClonButton instantiates one button per entry from a hidden template.
 * Start also hands methods of this component to NewGuidanceManage as callbacks and registers two
 * ClientEvent handlers, so outside code drives badge counts, aperture effects and hall guide
 * markers. HiddenDisplay runs the alpha fades, and its finish callbacks switch the hall object on
 * or off and refresh the hall aperture from the shared hall_num counter.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using ZalveFen;

/** 右侧菜单列表 */
public class RightMenu_Listen : MonoBehaviour
{
    /// <summary>
    /// Cloned right-menu buttons in sorted slot order; rebuilt by DisplayRightMenu and searched by
    /// button type in most lookups below.
    /// </summary>
    List<GTUIImageButton> btn_list;
    /// <summary>
    /// Unlock entries for the right menu, sorted into descending m_position before ClonButton reads
    /// them by index.
    /// </summary>
    List<UnLockSystem> type_list;
    /// <summary>
    /// Parent transform under which the cloned right-menu buttons are placed.
    /// </summary>
    GameObject m_parent_obj;
    /// <summary>
    /// Inactive template copied once per right-menu entry; its local position anchors the first
    /// slot and its scale is copied to every clone.
    /// </summary>
    GTUIImageButton m_template_btn;
    //大厅父物体
    GameObject hall_obj;
    /// <summary>
    /// Child view of the hall panel, faded alongside it without finish callbacks and scrolled by
    /// SpringPanel to bring a guided button into view.
    /// </summary>
    GameObject hallView_obj;
    //世界父物体
    Hall_Listen hall_listen;
    /// <summary>
    /// Copied under a hall button as a child named guide_obj when a hall guide is shown.
    /// </summary>
    GameObject guide_template;

    /// <summary>
    /// Assigned from outside this class; Start expects active_btn, welfare_btn, yuebao_btn and
    /// zfirst_charge_btn children under it and a UIGrid on it.
    /// </summary>
    public GameObject left_table_obj;
    /// <summary>
    /// The four left buttons, in the fixed order Start adds them.
    /// </summary>
    List<GameObject> left_btn_list;
    /// <summary>
    /// Told to reposition after any left button is shown or hidden, so the visible ones are laid
    /// out again.
    /// </summary>
    UIGrid left_grid;

    /// <summary>
    /// Used only by FinishGuide to send the finish request.
    /// </summary>
    BaseModel guide_model;

    //是否在显示引导期间，显示引导时 不要隐藏父物体
    bool is_showGuide;

    /// <summary>
    /// Horizontal spacing between right-menu slots: slot i sits i * 85 units left of the template,
    /// so the third entry (i = 2) is 170 units left.
    /// </summary>
    int space = 85;

    void Start()
    {
        type_list = new List<UnLockSystem>();
        btn_list = new List<GTUIImageButton>();
        left_btn_list = new List<GameObject>();

        //大厅
        hall_obj = transform.Find("offset/pullDownMenu (hall)").gameObject;
        // Forced active at start; from then on its visibility is governed by the alpha fades and
        // the finish callbacks that deactivate it.
        hall_obj.SetActive(true);
        hallView_obj = hall_obj.transform.Find("hall_view").gameObject;
        hall_listen = hall_obj.GetComponent<Hall_Listen>();
        guide_template = hall_obj.transform.Find("TaskGuide").gameObject;
        //左侧的物体
        GameObject btn_active = left_table_obj.transform.Find("active_btn").gameObject;
        left_btn_list.Add(btn_active);
        GameObject btn_welfare = left_table_obj.transform.Find("welfare_btn").gameObject;
        left_btn_list.Add(btn_welfare);
        GameObject btn_yuebao = left_table_obj.transform.Find("yuebao_btn").gameObject;
        left_btn_list.Add(btn_yuebao);
        GameObject btn_charge = left_table_obj.transform.Find("zfirst_charge_btn").gameObject;
        left_btn_list.Add(btn_charge);
        // Each left button is activated, given its aperture effect if is_showEffect, then set to
        // is_open. Buttons without UIMainButtonClick are left as they are, and nothing changes at
        // all when Guide_Model.m_unLock is null.
        for (int i = 0; i < left_btn_list.Count; ++i)
        {
            GameObject temp_obj = left_btn_list[i];
            UIMainButtonClick temp_btn_click = temp_obj.GetComponent<UIMainButtonClick>();
            if (temp_btn_click == null)
            {
                continue;
            }
            if (Guide_Model.m_unLock != null)
            {
                temp_obj.SetActive(true); 
                // The lookup is keyed by the button's m_ButtonType as an int.
                UnLockSystem temp_unlock =Guide_Model.m_unLock.GetNowTypeSystem((int)temp_btn_click.m_ButtonType);
                if (temp_unlock.is_showEffect)
                {
                    GameObject obj = temp_btn_click.transform.Find("aperture").gameObject;
                    obj.SetActive(true);
                }
                temp_obj.SetActive(temp_unlock.is_open);
            }
        }
        left_grid = left_table_obj.GetComponent<UIGrid>();
        // Asks the grid to lay out its children again, since some may now be hidden.
        left_grid.repositionNow = true;

        //右侧的物体
        m_parent_obj = transform.Find("offset/table").gameObject;
        // Returning here leaves the right menu empty, and the guidance callbacks and event
        // handlers below are never installed.
        if (m_parent_obj == null)
        {
            return;
        } 
        m_template_btn = transform.Find("offset/table/template_button").GetComponent<GTUIImageButton>();
        if (m_template_btn == null)
        {
            return;
        } 
        // The template is hidden so that only its clones show.
        m_template_btn.gameObject.SetActive(false);

        //显示右侧菜单按钮
        DisplayRightMenu();

        //引导添加的
        guide_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Guide);
        // Without the guide model none of the callbacks or event handlers below are installed.
        if (guide_model == null)
        {
            Helper.LogError("RightMenu_Listen.cs guide_model is null....");
            return;
        }
        // These hand this component's methods to NewGuidanceManage, which then uses them for
        // apertures, finish requests, counts, button screen positions and left-button visibility.
        NewGuidanceManage.GetInterface().displayMenu = DisplayEffect;
        NewGuidanceManage.GetInterface().displayParentMenu = DispalyParentEffect;
        NewGuidanceManage.GetInterface().finishGuide = FinishGuide;
        NewGuidanceManage.GetInterface().setNum = setFunctionNumber;

        NewGuidanceManage.GetInterface().oneBtn = GetButtonPosition;
        

        // Of these callbacks, only addOne and removeOne are detached in OnDestroy.
        NewGuidanceManage.GetInterface().addOne = AddLeftOneFunction;
        NewGuidanceManage.GetInterface().removeOne = DeleteWelfareIcon;

        // Both handlers are unregistered again in OnDestroy.
        ClientEvent.singleton().registerEvent(EventId.DisplayHallGuide, DisplayHallGuide);
        ClientEvent.singleton().registerEvent(EventId.HiddenHalleGuide, HiddenHallGuide);
    }

    void OnDestroy()
    {
        NewGuidanceManage.GetInterface().addOne -= AddLeftOneFunction;
        NewGuidanceManage.GetInterface().removeOne -= DeleteWelfareIcon;
        ClientEvent.singleton().unregisterEvent(EventId.DisplayHallGuide, DisplayHallGuide);
        ClientEvent.singleton().unregisterEvent(EventId.HiddenHalleGuide, HiddenHallGuide);
    }

    /// <summary>
    /// Shows the left button whose type equals unlock.m_Id and lights its aperture when
    /// is_showEffect is set. A closed entry is ignored, and the grid is repositioned even when no
    /// button matches.
    /// </summary>
    void AddLeftOneFunction(UnLockSystem unlock)
    {
        if (!unlock.is_open)
        {
            return;
        }
        for (int i = 0; i < left_btn_list.Count; ++i)
        {
            GameObject temp_obj = left_btn_list[i];
            UIMainButtonClick temp_btn_click = temp_obj.GetComponent<UIMainButtonClick>();
            if (temp_btn_click == null)
            {
                continue;
            }
            if (temp_btn_click.m_ButtonType == (SYSTEM_UNLOCK_LIST)unlock.m_Id)
            {
                temp_obj.gameObject.SetActive(true);
                if (unlock.is_showEffect)
                {
                    GameObject obj = temp_btn_click.transform.Find("aperture").gameObject;
                    obj.SetActive(true);
                }
            }
        }
        left_grid.repositionNow = true;
    }

    /// <summary>
    /// Hides every left button whose type matches sys.m_Id, of any type and not only the welfare
    /// one, then repositions the grid.
    /// </summary>
    public void DeleteWelfareIcon(UnLockSystem sys)
    {
        for(int i=0;i<left_btn_list.Count;++i)
        {
            GameObject temp_obj = left_btn_list[i];
            UIMainButtonClick temp_btn_click = temp_obj.GetComponent<UIMainButtonClick>();
            if (temp_btn_click == null)
            {
                continue;
            }
            if (temp_btn_click.m_ButtonType==(SYSTEM_UNLOCK_LIST)sys.m_Id)
            {
                temp_obj.SetActive(false);
            }
        }
        left_grid.repositionNow = true;
    }

    void FinishGuide(NewGuidelines type)
    {
        int id=(int)type;
        // guide_num works as a per-guide pending flag: the request is sent once, then the flag is
        // cleared so repeat calls for the same id do nothing.
        if (!Guide_Model.guide_num[id])
        {
            return;
        }
        Guide_Model.guide_num[id] = false;
        //发送数据库
        guide_model.notifyfunction("requestFinishGuide", id);
    }

 

    void PlayAudio(bool isOpen)
    {
        if (isOpen)
        {
            // The coroutine is started on the FTSceneManager instance, not on this component, so
            // disabling this object does not stop it.
            FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        }
        else
        {
            FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        }
    }

    //隐藏大厅 
    void Update()
    {
        // Closes the hall on a left click outside it, but only while the hall is active, no guide
        // is being shown and it is fully faded in. Clicks on the hall's own right-menu button
        // return early and are left to OnClick_Hall, so the two do not both toggle it.
        if (hall_obj.activeSelf && Input.GetMouseButtonDown(0) && !is_showGuide)
        {
            //鼠标点击其他地方 需要将大厅隐藏掉
            UIPanel pa = hall_obj.GetComponent<UIPanel>();
            // Alpha below 1 means a fade is still running; ignoring the click then keeps the tween
            // from being restarted.
            if (pa.alpha < 1)
            {
                return;
            }
            Vector2 pos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            // This is the button's target object, whose localScale is used as its pixel size by
            // GetRectCenter.
            GameObject hallButton = getRightMenuButton(SYSTEM_UNLOCK_LIST.NPG_HALL);
            if (hallButton == null)
            {
                return;
            }
            Rect hallButtonRect = GetRectCenter(hallButton);
            if (hallButtonRect.Contains(pos))
            {
                //点在按钮上
                return;
            }
            GameObject frameBrack = hall_obj.transform.Find("frame/brack").gameObject;
            if (frameBrack == null)
            {
                return;
            }

            // The frame/brack child's rect bounds the area that counts as inside the hall.
            Rect frameRect = GetRect(frameBrack);
            if (!frameRect.Contains(pos))
            {
                // Only the hall_obj fade gets a finish callback, and HiddenFinished then
                // deactivates the hall.
                HiddenDisplay(1, 0, hall_obj, true);
                HiddenDisplay(1, 0, hallView_obj, false);
                //声音
                PlayAudio(false);
            }

            
        }
    }

    //显示大厅指引
    public void DisplayHallGuide(EventId id, EventBase eve)
    {
        //判断游戏此时是不是在大厅中
        if (BattleBase.singleton() != null)
        {
            return;
        }
        if (id == EventId.DisplayHallGuide)
        {
            // The event object is cast through object to UnlockSystemType. The handler does
            // nothing during battle, for other event ids, or for entries without is_guide.
            UnlockSystemType unlock_type = (UnlockSystemType)(object)eve;
            SYSTEM_UNLOCK_LIST type = (SYSTEM_UNLOCK_LIST)unlock_type.m_typeId;
            UnLockSystem unlock = Guide_Model.m_unLock.GetNowTypeSystem((int)type);
            if (unlock == null || !unlock.is_guide)
            {
                return;
            }
            // Keeps Update from closing the hall while this method opens it.
            is_showGuide = true;
            //显示大厅
            if (!hall_obj.activeSelf)
            {
                HiddenDisplay(0, 1, hall_obj, true);
                HiddenDisplay(0, 1, hallView_obj, false);
            }
            //显示大厅动画
            string page = string.Empty;
            // Finds the hall button of this type, records the name of its grandparent as the page,
            // and adds one guide_obj marker unless it already has one. If a marker already exists
            // the loop continues, but page has already been set.
            for (int i = 0; i < hall_listen.button_list.Count; ++i)
            {
                GTUIImageButton btn = hall_listen.button_list[i];
                if (btn == null)
                {
                    continue;
                }
                UIMainButtonClick btn_click = btn.GetComponent<UIMainButtonClick>();
                if (btn_click.m_ButtonType == (SYSTEM_UNLOCK_LIST)unlock.m_Id)
                {
                    //找到按钮
                    page = btn.transform.parent.parent.name;
                    
                    Transform obj = btn.transform.Find("guide_obj");
                    if (obj != null)
                    {
                        continue;
                    }
                    //创建物体
                    GameObject temp_guide_obj = Instantiate(guide_template) as GameObject;
                    // The marker is parented to the button, scale is reset to one, and it is
                    // placed 15 units up and 10 toward the camera in local space.
                    temp_guide_obj.transform.parent = btn.transform;
                    temp_guide_obj.name = "guide_obj";
                    temp_guide_obj.transform.localScale = Vector3.one;
                    temp_guide_obj.transform.position = Vector3.zero;
                    temp_guide_obj.transform.localPosition = new Vector3(0, 15, -10);
                    temp_guide_obj.SetActive(true);
                    break;
                }
            }
            //找到引导的对应位置
            if (page.Equals("page_1"))
            {
                // page_1 scrolls the view to x = 50 and page_2 to x = -380; any other page leaves
                // the view where it is. 16 is the spring strength.
                SpringPanel.Begin(hallView_obj, new Vector3(50, 0, 0), 16f);
            }
            else if (page.Equals("page_2"))
            {
                SpringPanel.Begin(hallView_obj, new Vector3(-380, 0, 0), 16f);
            }
            // Cleared as soon as the fade has started, so Update can close the hall again once it
            // is fully shown.
            is_showGuide = false;
        }
    }

    //隐藏大厅指引
    public void HiddenHallGuide(EventId id, EventBase eve)
    {
        //判断游戏此时是不是在大厅中
        if (BattleBase.singleton() != null)
        {
            return;
        }
        if (id == EventId.HiddenHalleGuide)
        {
            // Removes the guide_obj marker from the matching hall button and clears is_guide, so
            // DisplayHallGuide ignores this entry afterwards.
            UnlockSystemType unlock_type = (UnlockSystemType)(object)eve;
            SYSTEM_UNLOCK_LIST type = (SYSTEM_UNLOCK_LIST)unlock_type.m_typeId;
            UnLockSystem unlock = Guide_Model.m_unLock.GetNowTypeSystem((int)type);
            if (unlock == null || !unlock.is_guide)
            {
                return;
            }
            for (int i = 0; i < hall_listen.button_list.Count; ++i)
            {
                GTUIImageButton btn = hall_listen.button_list[i];
                if (btn == null)
                {
                    continue;
                }
                UIMainButtonClick btn_click = btn.GetComponent<UIMainButtonClick>();
                if (btn_click.m_ButtonType == (SYSTEM_UNLOCK_LIST)unlock.m_Id)
                {
                    //找到按钮
                    Transform obj = btn.transform.Find("guide_obj");
                    if (obj != null)
                    {
                        GameObject.Destroy(obj.gameObject);
                    }
                    unlock.is_guide = false;
                    break;
                }
            }
            
        }
    }


    //获取没有经过自身缩放的矩形区域
    Rect GetRect(GameObject obj)
    {
        // Builds a screen rect whose left edge is the object's screen x and whose top is its
        // screen y, extending down by the height; the size is localScale times
        // FTSceneManager.screenScale. For example, point (400, 300), scale (200, 100) and
        // screenScale 1 give x 400..600 and y 200..300.
        Vector3 pos = UICamera.currentCamera.WorldToScreenPoint(obj.transform.position);
        Vector3 scale = obj.transform.localScale;

        float wd = pos.x;
        float wd_f = scale.x * FTSceneManager.screenScale;
        float wd_h = scale.y * FTSceneManager.screenScale;
        float wd_y = pos.y - wd_h;
        //计算矩形的真实坐标
        Rect rect = new Rect(wd, wd_y, wd_f, wd_h);
        return rect;
    }

    //获取中心点矩形
    Rect GetRectCenter(GameObject obj)
    {
        // Centres a rect of localScale pixels on the object's screen point, without screenScale.
        // For example, point (800, 500) and scale (60, 40) give x 770..830 and y 480..520.
        Vector3 pos = UICamera.currentCamera.WorldToScreenPoint(obj.transform.position);

        Vector3 scale= obj.transform.localScale;

        float wd = scale.x;
        float hd = scale.y;
        float x = pos.x-wd/2;
        float y = pos.y -hd/2;
        Rect wh = new Rect(x, y, wd, hd);
        return wh;
    }

    

    //获取右侧菜单按钮
    GameObject getRightMenuButton(SYSTEM_UNLOCK_LIST type)
    {
        // Unlike getOneButton, this returns the button's target object; it returns null when no
        // clone has this type.
        foreach (GTUIImageButton i in btn_list)
        {
            if (i == null)
            {
                continue;
            }
            UIMainButtonClick click = i.GetComponent<UIMainButtonClick>();
            if (click.m_ButtonType==type)
            {
                return i.target.gameObject;
            }
        }
        return null;
    }

    void ClonButton()
    {
        // Each entry's clone is named from m_position + 1, placed i * space left of the template,
        // given the sprite "the_" plus m_Id for all three states, and given its button type. For
        // example, the entry at index 1 with m_position 3 becomes right_menu_4, 85 units left of
        // the template.
        int len = type_list.Count;
        for (int i = 0; i < len; ++i)
        {
            GTUIImageButton create_btn = Instantiate(m_template_btn) as GTUIImageButton;
            create_btn.gameObject.SetActive(true);
            UnLockSystem lock_type = type_list[i];
            string name = "right_menu_" + (lock_type.m_position + 1);
            create_btn.name = name;
            create_btn.transform.parent = m_parent_obj.transform;
            Vector3 pos = m_template_btn.transform.localPosition;
            pos += Vector3.left * (i * space);
            create_btn.transform.localPosition = pos;
            create_btn.transform.localScale = m_template_btn.transform.localScale;
            UISprite sprite = create_btn.GetComponentInChildren<UISprite>();
            string spriteName = "the_" + lock_type.m_Id;
            sprite.spriteName = spriteName;
            create_btn.normalSprite = spriteName;
            create_btn.hoverSprite = spriteName;
            create_btn.pressedSprite = spriteName;
            //注册消息
            UIMainButtonClick button_click = create_btn.GetComponent<UIMainButtonClick>();
            button_click.m_ButtonType = (SYSTEM_UNLOCK_LIST)lock_type.m_Id;
            // Only NPG_HALL gets a click handler registered here.
            if (button_click.m_ButtonType == SYSTEM_UNLOCK_LIST.NPG_HALL)
            {
                UIMain.getInstance().registerButtonClick(button_click.m_ButtonType, OnClick_Hall);
            }

            // NPG_HALL and NPG_WELFAREACTIVITY show a plain new marker when m_num is above zero.
            // Other types show m_num in the number badge, which is emptied and hidden at zero or
            // below.
            if (button_click.m_ButtonType == SYSTEM_UNLOCK_LIST.NPG_HALL || button_click.m_ButtonType == SYSTEM_UNLOCK_LIST.NPG_WELFAREACTIVITY)
            {
                GameObject new_obj = create_btn.transform.Find("new").gameObject;
                new_obj.SetActive(true);
                if (lock_type.m_num <= 0)
                {
                    new_obj.SetActive(false);
                }
                
            }
            else
            {
                GameObject num_obj = create_btn.transform.Find("number").gameObject;
                num_obj.SetActive(true);
                UILabel num_txt = create_btn.transform.Find("number/num").GetComponent<UILabel>();
                num_txt.text = lock_type.m_num.ToString();
                if (lock_type.m_num <= 0)
                {
                    num_txt.text = string.Empty;
                    num_obj.SetActive(false);
                }
            }
            // Every clone gets an FTUIButtonSound added.
            FTUIButtonSound btn_sound = create_btn.gameObject.AddComponent<FTUIButtonSound>();
            if (btn_sound == null)
            {
                Helper.LogError("btn_sound is null...");
            }
            btn_list.Add(create_btn);
        }
        //删除按钮上的面板
        DeletePanel();
    }

    /// <summary>
    /// Removes any UIPanel copied from the template onto the clones.
    /// </summary>
    void DeletePanel()
    {
        foreach (GTUIImageButton i in btn_list)
        {
            UIPanel pa = i.GetComponent<UIPanel>();
            if (pa != null)
            {
                GameObject.Destroy(pa);
            }
        }
    }

    void OnClick_Hall()
    {
        // Toggles by alpha: a fully opaque hall fades out, and anything less fades in, so a click
        // during a fade-out turns it back toward showing.
        UIPanel pa = hall_obj.GetComponent<UIPanel>();
        float a = pa.alpha;
        if (a >= 1)
        {
            //隐藏
            HiddenDisplay(1, 0, hall_obj, true);
            HiddenDisplay(1, 0, hallView_obj, false);
        }
        else
        {
            //显示
            HiddenDisplay(0, 1, hall_obj, true);
            HiddenDisplay(0, 1, hallView_obj, false);
        }
    }

    void OnClick_Welfare()
    {
    }

    // 表格动画曲线
    static readonly AnimationCurve mTweenCurve = new AnimationCurve(
		new Keyframe(0f, 0f, 0f, 3f),
		new Keyframe(1f, 1f, 0f, 0f)
	);

    //隐藏物体 和显示物体
    //is_function 是否触发隐藏或者显示完成后的操作方法
    public void HiddenDisplay(float from_y, float to_y, GameObject obj, bool is_function)
    {
        // Activates obj first so a hidden panel can fade in, and requires a UIPanel on it. Any
        // existing TweenAlpha is destroyed and a new 0.2 s one is added. When is_function is set,
        // DisplayFinished is chosen for a target of 1 or more and HiddenFinished otherwise.
        obj.SetActive(true);
        UIPanel pa = obj.GetComponent<UIPanel>();
        TweenAlpha oldTween = pa.gameObject.GetComponent<TweenAlpha>();
        if (oldTween != null)
        {
            GameObject.Destroy(oldTween);
        }
        TweenAlpha pa_tween = pa.gameObject.AddComponent<TweenAlpha>();
        pa_tween.method = UITweener.Method.EaseIn;
        pa_tween.style = UITweener.Style.Once;
        pa_tween.from = from_y;
        pa_tween.to = to_y;
        pa_tween.duration = 0.2f;
        pa_tween.eventReceiver = obj;
        // The curve's keyframes start with slope 3 and end flat.
        pa_tween.animationCurve = mTweenCurve;
        //是否需要有回调方法
        if (!is_function)
        {
            return;
        }
        if (to_y >= 1)
        {
            pa_tween.onFinished = DisplayFinished;
        }
        else
        {
            pa_tween.onFinished = HiddenFinished;
        }
    }

    //显示成功后方法
    void DisplayFinished(UITweener tweener)
    {
        // Matches on the tweened object's name, so only the hall panel triggers this. It clears
        // the aperture on the right-menu hall button.
        if (tweener.name.Equals("pullDownMenu (hall)"))
        {
            DispalyParentEffect(SYSTEM_UNLOCK_LIST.NPG_HALL,false);
            hall_obj.SetActive(true);
        }
    }

    //隐藏成功后方法
    void HiddenFinished(UITweener tweener)
    {
        bool is_show=false;
        if (tweener.name.Equals("pullDownMenu (hall)"))
        {
            // hall_num counts hall buttons whose aperture is on. When it is above zero, the
            // right-menu hall button shows its aperture once the hall closes. Clearing
            // is_showGuide here also ends any guide pause.
            is_show = NewGuidanceManage.GetInterface().hall_num > 0 ? true : false;
            DispalyParentEffect(SYSTEM_UNLOCK_LIST.NPG_HALL,is_show);
            hall_obj.SetActive(false);
            is_showGuide = false;
        }
    }

    void DisplayRightMenu()
    {
        // Destroys the previous clones and rebuilds type_list from five fixed unlock types. With
        // m_unLock null the list stays empty and no buttons are made.
        foreach (GTUIImageButton btn in btn_list)
        {
            GameObject.Destroy(btn.gameObject);
        }
        btn_list.Clear();
        type_list.Clear();
        if (Guide_Model.m_unLock != null)
        {
            UnLockSystem backpackUnlock = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_BACKPACK);
            type_list.Add(backpackUnlock);
            UnLockSystem marketUnlock = null;

            marketUnlock=Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_MARKET);
            type_list.Add(marketUnlock);
          
            UnLockSystem systemUnlock = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_SYSTEM);
            type_list.Add(systemUnlock);
            UnLockSystem welfareUnlock = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_WELFAREACTIVITY);
            type_list.Add(welfareUnlock);
            UnLockSystem hallUnlock = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_HALL);
            type_list.Add(hallUnlock);
        }
       

        //排序
        int indexMin = 0;
        // Cocktail shaker sort into descending m_position. The forward pass moves the smallest
        // value to indexMax, and the backward pass moves the largest to indexMin. The loop ends
        // after a round with no swap. For example, [1, 3, 2] becomes [3, 2, 1], so slot 0 nearest
        // the template holds the highest position.
        int indexMax = type_list.Count - 1;
        bool isSwap = true;   //是否交换
        int i = 0;
        while (isSwap)
        {
            isSwap = false;
            for (i = indexMin; i < indexMax; ++i)
            {
                if (type_list[i].m_position < type_list[i + 1].m_position)
                {
                    swap(i, i + 1);
                    isSwap = true;
                }
            }
            --indexMax;

            for (i = indexMax; i > indexMin; --i)
            {
                if (type_list[i].m_position > type_list[i - 1].m_position)
                {
                    swap(i, i - 1);
                    isSwap = true;
                }
            }
            ++indexMin;
        }

        ClonButton();
    }

    /// <summary>
    /// Returns the clone's own GameObject for this type, or null.
    /// </summary>
    public GameObject getOneButton(SYSTEM_UNLOCK_LIST type)
    {
        foreach (GTUIImageButton i in btn_list)
        {
            if (i == null)
            {
                continue;
            }
            UIMainButtonClick button_click = i.GetComponent<UIMainButtonClick>();
            if (button_click.m_ButtonType == type)
            {
                return i.gameObject;
            }
        }
        return null;
    }


    /// <summary>
    /// Returns the button's screen point. A zero vector is returned both for a missing button and
    /// when there is no current UI camera.
    /// </summary>
    Vector3 GetButtonPosition(SYSTEM_UNLOCK_LIST type)
    {
        GameObject btnobj = getOneButton(type);
        if (btnobj == null)
        {
            return new Vector3(0, 0, 0);
        }
        //将物体的中心点转化为屏幕的位置坐标
        if (UICamera.currentCamera == null)
        {
            return new Vector3(0, 0, 0);
        }
        Vector3 Main_Pos = UICamera.currentCamera.WorldToScreenPoint(btnobj.transform.position);
        return Main_Pos;
    }

    //交换数据
    void swap(int index1, int index2)
    {
        UnLockSystem temp = type_list[index1];
        type_list[index1] = type_list[index2];
        type_list[index2] = temp;
    }

    /// <summary>
    /// Routes by the entry's m_parentId. Children of NPG_HALL toggle their hall-button aperture and
    /// store is_showEffect, then set the right-menu hall aperture according to whether hall_num is
    /// above zero. Any other entry toggles the matching left button's aperture, stores
    /// is_showEffect and returns.
    /// </summary>
    void DisplayEffect(SYSTEM_UNLOCK_LIST type, bool is_show)
    {
        //需要找到她的父角id
        UnLockSystem temp = Guide_Model.m_unLock.GetNowTypeSystem((int)type);
        SYSTEM_UNLOCK_LIST p_type = (SYSTEM_UNLOCK_LIST)temp.m_parentId;
        int hallNum = 0;
        if (p_type == SYSTEM_UNLOCK_LIST.NPG_HALL)
        {
            DisplayHallEffect(type, is_show);
            hallNum = NewGuidanceManage.GetInterface().hall_num;
            temp.is_showEffect = is_show;
            is_show = hall_obj.activeSelf ? false : true;
            is_show = (hallNum>0)?true:false;
        }
        else
        {
            foreach (GameObject i in left_btn_list)
            {
                UIMainButtonClick temp_click = i.GetComponent<UIMainButtonClick>();
                if (temp_click == null)
                {
                    continue;
                }
                if (temp_click.m_ButtonType == type)
                {
                    GameObject temp_btn_obj = i.transform.Find("aperture").gameObject;
                    temp_btn_obj.SetActive(is_show);
                    break;
                }
            }
            temp.is_showEffect = is_show;
            return;
        }
        DispalyParentEffect(p_type, is_show);
    }

    void DisplayWelfareEffect(SYSTEM_UNLOCK_LIST type, bool is_show)
    {

    }

    //显示大厅特效
    void DisplayHallEffect(SYSTEM_UNLOCK_LIST type, bool is_show)
    {
        foreach (GTUIImageButton btn in hall_listen.button_list)
        {
            UIMainButtonClick temp_click = btn.gameObject.GetComponent<UIMainButtonClick>();
            if (temp_click == null)
            {
                continue;
            }
            if (temp_click.m_ButtonType == type)
            {
                GameObject btn_obj = btn.transform.Find("aperture").gameObject;
                // Returns without touching hall_num when the aperture already has the requested
                // state, so repeated calls do not double-count. Otherwise it adds 1 for show or
                // subtracts 1 for hide, floored at zero; for example, hall_num 2 and a hide gives
                // 1.
                if (btn_obj.activeSelf == is_show)
                {
                    return;
                }
                int temp = is_show ? 1 : -1;
                NewGuidanceManage.GetInterface().hall_num += temp;
                if (NewGuidanceManage.GetInterface().hall_num < 0)
                {
                    NewGuidanceManage.GetInterface().hall_num = 0;
                }
                btn_obj.SetActive(is_show);
                break;
            }
        }
    }

    /// <summary>
    /// Acts only on the NPG_HALL right-menu button, forcing its aperture off while hall_num is zero
    /// or less. For other types the button is found but nothing changes.
    /// </summary>
    void DispalyParentEffect(SYSTEM_UNLOCK_LIST type, bool is_show)
    {
        foreach (GTUIImageButton btn in btn_list)
        {
            UIMainButtonClick temp_click = btn.gameObject.GetComponent<UIMainButtonClick>();
            if (temp_click == null)
            {
                continue;
            }
            if (temp_click.m_ButtonType == type)
            {
                if (type == SYSTEM_UNLOCK_LIST.NPG_HALL)
                {
                    if (NewGuidanceManage.GetInterface().hall_num <= 0)
                    {
                        is_show = false;
                    }
                    GameObject btn_obj = btn.transform.Find("aperture").gameObject;
                    btn_obj.SetActive(is_show);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Negative counts are ignored, and counts over 99 are capped before being stored in m_num; for
    /// example, 150 is stored as 99. For a child of NPG_HALL or NPG_WELFAREACTIVITY, the parent's
    /// right-menu button is then given the parent's GetParentTypeNum, also capped at 99.
    /// </summary>
    void setFunctionNumber(SYSTEM_UNLOCK_LIST type, int num)
    {
        if (num < 0)
        {
            return;
        }
        UnLockSystem lck = Guide_Model.m_unLock.GetNowTypeSystem((int)type);
        if (lck == null)
        {
            Helper.LogError("RightMenu_Listen.cs m_lock is null ....");
            return;
        }
        if (num > 99)
        {
            num = 99;
        }
        lck.m_num = num;
        if (lck.m_parentId == (int)SYSTEM_UNLOCK_LIST.NPG_HALL)
        {
            setHallNumber(type, num);
            UnLockSystem hall_lock = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_HALL);
            num = hall_lock.GetParentTypeNum(hall_lock.m_Id);
            if (num > 99)
            {
                num = 99;
            }
            setParentNumber(SYSTEM_UNLOCK_LIST.NPG_HALL, num);
        }
        else if (lck.m_parentId == (int)SYSTEM_UNLOCK_LIST.NPG_WELFAREACTIVITY)
        {
            setWelfareNumber(type, num);
            UnLockSystem welfare_lock = Guide_Model.m_unLock.GetNowTypeSystem((int)SYSTEM_UNLOCK_LIST.NPG_WELFAREACTIVITY);
            num = welfare_lock.GetParentTypeNum(welfare_lock.m_Id);
            if (num > 99)
            {
                num = 99;
            }
            setParentNumber(SYSTEM_UNLOCK_LIST.NPG_WELFAREACTIVITY, num);
        }
        else
        {
            setParentNumber((SYSTEM_UNLOCK_LIST)lck.m_Id, num);
        }
    }

    /// <summary>
    /// Hall buttons never show a number: the number badge is hidden, and the new marker shows only
    /// when num is above zero.
    /// </summary>
    void setHallNumber(SYSTEM_UNLOCK_LIST type, int num)
    {
        foreach (GTUIImageButton btn in hall_listen.button_list)
        {
            UIMainButtonClick temp_click = btn.gameObject.GetComponent<UIMainButtonClick>();
            if (temp_click == null)
            {
                continue;
            }
            if (temp_click.m_ButtonType == type)
            {
                GameObject btn_obj = btn.transform.Find("number").gameObject;
                GameObject new_obj = btn.transform.Find("new").gameObject;
                new_obj.SetActive(true);
                if (num <= 0)
                {
                    new_obj.SetActive(false);
                }
                btn_obj.SetActive(false);
                break;
            }
        }
    }

    void setWelfareNumber(SYSTEM_UNLOCK_LIST type, int num)
    {

    }

    /// <summary>
    /// Updates badges on both the right-menu clones and the left buttons of this type. Right-menu
    /// NPG_HALL and NPG_WELFAREACTIVITY buttons get only the new marker and skip the number badge
    /// through continue. All others show num as text, emptied and hidden at zero or below.
    /// </summary>
    void setParentNumber(SYSTEM_UNLOCK_LIST type, int num)
    {
        foreach (GTUIImageButton btn in btn_list)
        {
            UIMainButtonClick temp_click = btn.gameObject.GetComponent<UIMainButtonClick>();
            if (temp_click == null)
            {
                continue;
            }
            if (temp_click.m_ButtonType == type)
            {
                if (type == SYSTEM_UNLOCK_LIST.NPG_HALL || type == SYSTEM_UNLOCK_LIST.NPG_WELFAREACTIVITY)
                {
                    GameObject new_obj = btn.transform.Find("new").gameObject;
                    new_obj.SetActive(true);
                    if (num <= 0)
                    {
                        new_obj.SetActive(false);
                    }
                    continue;
                }
            }
            if (temp_click.m_ButtonType == type)
            {
                GameObject btn_obj = btn.transform.Find("number").gameObject;
                btn_obj.SetActive(true);
                UILabel txt = btn.transform.Find("number/num").GetComponent<UILabel>();
                txt.text = num.ToString();
                if (num <= 0)
                {
                    txt.text = string.Empty;
                    btn_obj.SetActive(false);
                }
            }
        }

        // Left buttons of this type always get the number badge, whatever the type.
        foreach (GameObject btn in left_btn_list)
        {
            UIMainButtonClick temp_click = btn.GetComponent<UIMainButtonClick>();
            if (temp_click == null)
            {
                continue;
            }
            if (temp_click.m_ButtonType == type)
            {
                GameObject btn_obj = btn.transform.Find("number").gameObject;
                btn_obj.SetActive(true);
                UILabel txt = btn.transform.Find("number/num").GetComponent<UILabel>();
                txt.text = num.ToString();
                if (num <= 0)
                {
                    txt.text = string.Empty;
                    btn_obj.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Loads audio/uieffect/ plus audioPath plus .wav through GTResourceManager on the
    /// FTSceneManager instance. It logs and stops when nothing is loaded, and otherwise assigns the
    /// loaded object to btn_sound.audioClip.
    /// </summary>
    IEnumerator loadAudio(string audioPath, FTUIButtonSound btn_sound)
    {
        string filaPath = "audio/" + "uieffect/" + audioPath + ".wav";
        GTResourceManager.ObjectHolder audioClipHolder = new GTResourceManager.ObjectHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.ResourcesLoadAsync(audioClipHolder,
		    filaPath,
		    typeof(TextAsset)));
        if (audioClipHolder.obj == null)
        {
            Helper.LogError("loadAudio error!load audio file failed,audioPath=" + filaPath);
            yield break;
        }
        btn_sound.audioClip = audioClipHolder.obj as AudioClip;
        yield return 0;
    }

}
