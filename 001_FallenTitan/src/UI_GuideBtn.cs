/*
 * Turns a GameObject into a guide button. Init binds an NGUI click callback chosen from a guide id
 * or an explicit guide type, and that callback opens a system window, starts path finding to an
 * NPC, or opens a dungeon window. All branches share guideId, guideType and guideLevel, which the
 * callbacks read at click time, so a later Init changes what an earlier binding does. The optional
 * handler is called with this GameObject through ExcuteDelegate when navigation goes ahead, or
 * from the window-open callback for dungeon windows. Branches that stop on a lock or a failed open
 * skip it.
 */
using System;
using UnityEngine;
public class UI_GuideBtn : MonoBehaviour
{
    private int guideId;
    private int guideType;
    private int guideLevel;
    private EventHandler handler;
    public int GuideType { get { return this.guideType; } }
    /// <summary>
    /// Decodes the id by hundreds using integer division. Ids below 200 open a system by its unlock
    /// id, 200–299 are path-finding targets, 300–9999 pick a sub-window by range, and 10000 and up
    /// are activity ids with 10000 removed. Smithy and gem ranges are rebased to 0–2 (331 becomes
    /// 1), while shop and guild ids stay raw for their own switches. Ids in 300–9999 outside the
    /// listed ranges leave onClick as it was, but guideType still becomes 6.
    /// </summary>
    public void Init(int guideId)
    {
        UIEventListener lis = UIEventListener.Get(base.gameObject);
        int rank = guideId / 100;
        if (rank < 2)
        {
            this.guideType = 2;
            lis.onClick = OpenSystem;
        }
        else if (rank == 2)
        {
            // Only 206 sets guideType to 3. Other 2xx ids leave guideType unchanged, and the elite
            // callbacks later compare it against 3.
            if (guideId == 206)
            {
                guideType = 3;
            }
            lis.onClick = ClickPathFindingView;
        }
        else if (rank < 100)
        {
            this.guideType = 6;
            if (guideId >= 300 && guideId <= 302)
            {
                guideId -= 300;
                lis.onClick = ClickSmithyView;
            }
            else if (guideId >= 310 && guideId <= 312)
            {
                lis.onClick = ClickShopView;
            }
            else if (guideId >= 320 && guideId <= 321)
            {
                lis.onClick = ClickSociatyView;
            }
            else if (guideId >= 330 && guideId <= 332)
            {
                guideId -= 330;
                lis.onClick = ClickGemView;
            }
        }
        else
        {
            guideId -= 10000;
            this.guideType = 6;
            lis.onClick = ClickActiveView;
        }
        // Stored after the branch, so the click callbacks see the rebased value.
        this.guideId = guideId;
    }
    public void Init(EventHandler handler)
    {
        this.handler = handler;
    }
    public void Init(int guideId, EventHandler handler)
    {
        Init(guideId);
        Init(handler);
    }
    public void Init(int guideId, int guideType, EventHandler handler)
    {
        // guideLevel -1 is passed when no difficulty is given, and only OpenSimpleFbCallback reads
        // it.
        Init(guideId, guideType, -1, handler);
    }
    public void Init(int guideId, int guideType, int guideLevel, EventHandler handler)
    {
        this.guideId = guideId;
        this.guideType = guideType;
        this.guideLevel = guideLevel;
        this.handler = handler;
        UIEventListener lis = UIEventListener.Get(base.gameObject);
        // Guide types outside these cases bind nothing and leave any previous onClick in place.
        switch ((GuideEnum)guideType)
        {
            case GuideEnum.findNpc:
                lis.onClick = FindNpc;
                break;
            case GuideEnum.findFb:
                lis.onClick = FindFb;
                break;
            case GuideEnum.eliteFb:
            case GuideEnum.devilFb:
                lis.onClick = FindEliteFb;
                break;
            case GuideEnum.openSystem:
                lis.onClick = OpenSystem;
                break;
            case GuideEnum.openSecondView:
                // Falls back to id decoding, which overwrites the guideId and guideType just
                // stored while keeping guideLevel and handler.
                Init(guideId);
                break;
        }
    }
    private void FindNpc(GameObject go)
    {
        // Path finding runs as a coroutine on the scene manager, with guideId as the NPC id. The
        // handler fires as soon as the coroutine has been started.
        FTSceneManager.GetManager().StartCoroutine(FallenTitan.FTPlayerLocal.Instance().FindPathNpc(this.guideId));
        ExcuteDelegate();
    }
    private void FindFb(GameObject go)
    {
        // A dungeon detail that is still locked (unlockstate 0) shows a prompt and stops. A
        // missing detail does not block opening the window.
        FBDetail detail = FBManage.getInitialize().getNowChooseFBDetail(10, 1, guideId);
        if (detail != null)
        {
            if (detail.unlockstate == 0)
            {
                PromptMessage.GetInterface().notifyOneEvent(
                    Vector3.zero, Localization.Localize("dungeon ret 5"));
                return;
            }
        }
        GTScene curentScene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
        ZalveFen.GTWindowManager.OpenWindow(curentScene, "ui/scene_chooseFB/ui", GTWindow.WindowLayer.Window, typeof(FTWindowsChooseFB),
                OpenSimpleFbCallback);
    }
    private void FindEliteFb(GameObject go)
    {
        FindEliteOrDevilFb();
    }
    private void OpenSystem(GameObject go)
    {
        SYSTEM_UNLOCK_LIST sul = (SYSTEM_UNLOCK_LIST)this.guideId;
        ClickOneView(sul);
    }
    private void ClickOneView(SYSTEM_UNLOCK_LIST unlockEnum)
    {
        UIMain uiMain = UIMain.getInstance();
        // Both checks must pass: UIMain must hold a delegate for the system, and the system must
        // be unlocked. Otherwise the click does nothing.
        if (uiMain.HasDelegate(unlockEnum) && IsUnLock(unlockEnum))
        {
            // For normal systems the handler runs before the button click is relayed. The pay
            // entry instead opens the charge view and calls the handler only if that open reports
            // success.
            if (unlockEnum != SYSTEM_UNLOCK_LIST.NPG_PAY)
            {
                ExcuteDelegate();
                uiMain.notifyButtonClick(unlockEnum);
            }
            else
            {
                ShopModle shopModle = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Shop) as ShopModle;
                if (shopModle != null)
                {
                    // Clears any registered charge callback before opening.
                    shopModle.RegistChargeCallback(null);
                    if (shopModle.OpenChargeView())
                    {
                        ExcuteDelegate();
                    }
                }
            }
        }
    }
    private void ExcuteDelegate()
    {
        if (handler != null)
        {
            handler(this.gameObject);
        }
    }
    private bool IsUnLock(SYSTEM_UNLOCK_LIST dir)
    {
        try
        {
            // Undefined enum values return false without calling the unlock check, and a logged
            // ArgumentException also yields false.
            if (Enum.IsDefined(typeof(SYSTEM_UNLOCK_LIST), dir))
            {
                return Guide_Model.SystemIsUnlock(dir, true);
            }
        }
        catch (ArgumentException ex)
        {
            Helper.LogError(ex.Message);
        }
        return false;
    }
    private void ClickSmithyView(GameObject go)
    {
        Smithy_Model sm = (Smithy_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Smithy);
        try
        {
            // guideId here is 0–2 after rebasing in Init, so 302 becomes 2. A value that is not a
            // defined SmithyType opens nothing.
            SmithyType st = (SmithyType)this.guideId;
            if (Enum.IsDefined(typeof(SmithyType), st))
            {
                if (sm.OpenSmithyWindowByType(st))
                {
                    ExcuteDelegate();
                }
            }
        }
        catch (ArgumentException ex)
        {
            Helper.LogError(ex.Message);
            // On an ArgumentException the equipUp window is tried as a fallback.
            if (sm.OpenSmithyWindowByType(SmithyType.equipUp))
            {
                ExcuteDelegate();
            }
        }
    }
    private void ClickShopView(GameObject go)
    {
        // The shop tab is passed through the static ShopModle.type, so it must be set before the
        // window opens. 310–313 pick a tab, and any other id falls back to HotShop.
        switch (this.guideId)
        {
            case 310:
                ShopModle.type = ShopType.Fashion;
                break;
            case 311:
                ShopModle.type = ShopType.Gem;
                break;
            case 312:
                ShopModle.type = ShopType.Comprehensive;
                break;
            case 313:
                ShopModle.type = ShopType.Tools;
                break;
            default:
                ShopModle.type = ShopType.HotShop;
                break;
        }
        ShopModle model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Shop) as ShopModle;
        if (model != null)
        {
            ExcuteDelegate();
            model.openShopMallWindow();
        }
    }
    private void ClickSociatyView(GameObject go)
    {
        if (!IsUnLock(SYSTEM_UNLOCK_LIST.NPG_GUILD))
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("system lock"));
            return;
        }
        UnionsModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union) as UnionsModel;
        if (model != null)
        {
            // Uses the same pattern with the static UnionsModel.openWinState: 320 gives 2, 321
            // gives 1, and anything else gives 0.
            switch (this.guideId)
            {
                case 320:
                    UnionsModel.openWinState = 2;
                    break;
                case 321:
                    UnionsModel.openWinState = 1;
                    break;
                default:
                    UnionsModel.openWinState = 0;
                    break;
            }
            ExcuteDelegate();
            model.OpenUnionWindow();
        }
    }
    private void ClickGemView(GameObject go)
    {
        if (!IsUnLock(SYSTEM_UNLOCK_LIST.NPG_GEM))
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("system lock"));
            return;
        }
        GemstoneModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Gemstone) as GemstoneModel;
        if (model != null)
        {
            try
            {
                // Rebased 0–2 ids map directly onto GemstoneUIType. On an ArgumentException it
                // logs the error and opens the GemstoneBeset view instead.
                GemstoneUIType guyt = (GemstoneUIType)this.guideId;
                if (Enum.IsDefined(typeof(GemstoneUIType), guyt))
                {
                    ExcuteDelegate();
                    model.OpenGenstoneUI(guyt);
                }
            }
            catch (ArgumentException ex)
            {
                Helper.LogError(ex.Message);
                ExcuteDelegate();
                model.OpenGenstoneUI(GemstoneUIType.GemstoneBeset);
            }
        }
    }
    private void ClickActiveView(GameObject go)
    {
        // guideId already has 10000 removed. Values below 500 pick the first-shown tab of the
        // active window, so 10012 becomes 12. From 500 up, after a lock check, the id opens a
        // limited activity window, so 10600 becomes 600.
        if (this.guideId < 500)
        {
            ActiveModel am = (ActiveModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Active);
            if (am != null)
            {
                am.welfareFirstShow = (ActivityEnum)this.guideId;
                ExcuteDelegate();
                am.OpenMoreActiveWindow();
            }
        }
        else
        {
            if (!IsUnLock(SYSTEM_UNLOCK_LIST.NPG_ACTIVITY))
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("system lock"));
                return;
            }
            ExcuteDelegate();
            LimitedActivityManager.GetManager().OpenLimitActivityWindow(this.guideId);
        }
    }
    private void ClickPathFindingView(GameObject go)
    {
        // 200–205 each pick one target, and 206 and 207 both open the elite window, told apart
        // later by guideType. Other ids do nothing.
        switch (this.guideId)
        {
            case 200:
                FindPocketNPC();
                break;
            case 201:
                FindExchangeNPC();
                break;
            case 202:
                FindGemNPC();
                break;
            case 203:
                FindVipErnie();
                break;
            case 204:
                FindDeathTower();
                break;
            case 205:
                FindSimpleFb();
                break;
            case 206:
            case 207:
                FindEliteFb();
                break;
        }
    }
    private void FindPocketNPC()
    {
        FTSceneMain curMain = FTSceneManager.GetManager().getMainScene();
        // Each NPC finder has one fixed NPC id per main scene id, 10 or 11. In any other scene
        // nothing happens and the handler is not called.
        if (curMain.id == 10)
        {
            FTSceneManager.GetManager().StartCoroutine(FallenTitan.FTPlayerLocal.Instance().FindPathNpc(1105015));
            ExcuteDelegate();
        }
        else if (curMain.id == 11)
        {
            FTSceneManager.GetManager().StartCoroutine(FallenTitan.FTPlayerLocal.Instance().FindPathNpc(1106014));
            ExcuteDelegate();
        }
    }
    private void FindExchangeNPC()
    {
        FTSceneMain curMain = FTSceneManager.GetManager().getMainScene();
        if (curMain.id == 10)
        {
            FTSceneManager.GetManager().StartCoroutine(FallenTitan.FTPlayerLocal.Instance().FindPathNpc(1105014));
            ExcuteDelegate();
        }
        else if (curMain.id == 11)
        {
            FTSceneManager.GetManager().StartCoroutine(FallenTitan.FTPlayerLocal.Instance().FindPathNpc(1106013));
            ExcuteDelegate();
        }
    }
    private void FindGemNPC()
    {
        FTSceneMain curMain = FTSceneManager.GetManager().getMainScene();
        if (curMain.id == 10)
        {
            FTSceneManager.GetManager().StartCoroutine(FallenTitan.FTPlayerLocal.Instance().FindPathNpc(1105010));
            ExcuteDelegate();
        }
        else if (curMain.id == 11)
        {
            FTSceneManager.GetManager().StartCoroutine(FallenTitan.FTPlayerLocal.Instance().FindPathNpc(1106009));
            ExcuteDelegate();
        }
    }
    private void FindVipErnie()
    {
        FTSceneMain curMain = FTSceneManager.GetManager().getMainScene();
        if (curMain.id == 10)
        {
            FTSceneManager.GetManager().StartCoroutine(FallenTitan.FTPlayerLocal.Instance().FindPathNpc(1105017));
            ExcuteDelegate();
        }
        else if (curMain.id == 11)
        {
            FTSceneManager.GetManager().StartCoroutine(FallenTitan.FTPlayerLocal.Instance().FindPathNpc(1106028));
            ExcuteDelegate();
        }
    }
    private void FindDeathTower()
    {
        // Goes through ClickOneView, so the delegate and unlock checks apply.
        ClickOneView(SYSTEM_UNLOCK_LIST.NPG_DOOMTOWER);
    }
    private void FindSimpleFb()
    {
        GTScene curentScene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
        ZalveFen.GTWindowManager.OpenWindow(curentScene, "ui/scene_chooseFB/ui", GTWindow.WindowLayer.Window, typeof(FTWindowsChooseFB),
                OpenSimpleFb2Callback);
    }
    private void FindEliteOrDevilFb()
    {
        GTScene curentScene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
        ZalveFen.GTWindowManager.OpenWindow(curentScene, "ui/scene_fb_battle/Elitefb_Ui", GTWindow.WindowLayer.SubWindow, typeof(OpenWindowForSpecial),
            OpenEliteCallback);
    }

    private void FindEliteFb()
    {
        GTScene curentScene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
        // Opens the same prefab as FindEliteOrDevilFb, but with a different window component type
        // and a callback that ignores guideId.
        ZalveFen.GTWindowManager.OpenWindow(curentScene, "ui/scene_fb_battle/Elitefb_Ui", GTWindow.WindowLayer.SubWindow, typeof(FTwindowforopen),
            OpenElite2Callback);
    }
    private void OpenSimpleFbCallback(GTWindow win)
    {
        FTWindowsChooseFB chooseWin = (FTWindowsChooseFB)win;
        chooseWin.chapterId = 1;
        // Passes the stored dungeon id and difficulty with chapter 1 and sets is_go. The handler
        // runs only after the window has opened.
        chooseWin.nowFB_Id = this.guideId;
        chooseWin.diffcultLv = this.guideLevel;
        chooseWin.is_go = true;
        ExcuteDelegate();
    }
    private void OpenSimpleFb2Callback(GTWindow win)
    {
        FTWindowsChooseFB chooseWin = (FTWindowsChooseFB)win;
        chooseWin.chapterId = 1;
        // Unlike the other dungeon path, the dungeon comes from the player's current path-finding
        // target, not from guideId.
        chooseWin.nowFB_Id = FallenTitan.FTPlayerLocal.Instance().GetFindingDungeon();
        ExcuteDelegate();
    }
    private void OpenEliteCallback(GTWindow wind)
    {
        Special_FB type = Special_FB.Elitefb;
        // Any guideType other than 3 is treated as the devil dungeon, and guideId is saved as the
        // default dungeon.
        if (this.guideType != 3)
        {
            type = Special_FB.Devil;
        }
        Ui_Event_Elitefb root = wind.GetComponent<Ui_Event_Elitefb>();
        if (root != null)
        {
            root.SaveDefaultFb(this.guideId, type);
        }
        ExcuteDelegate();
    }
    private void OpenElite2Callback(GTWindow wind)
    {
        int defaultId;
        Special_FB type;
        // Uses fixed default dungeon ids. guideType 3 (set by id 206) gives elite 1301, and
        // otherwise devil 1401 is used, so id 207 gets devil unless guideType is already 3.
        if (this.guideType != 3)
        {
            type = Special_FB.Devil;
            defaultId = 1401;
        }
        else
        {
            type = Special_FB.Elitefb;
            defaultId = 1301;
        }
        Ui_Event_Elitefb root = wind.GetComponent<Ui_Event_Elitefb>();
        if (root != null)
        {
            root.SaveDefaultFb(defaultId, type);
        }
        ExcuteDelegate();
    }
}
