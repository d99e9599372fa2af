/*
 * A lazily created singleton that connects the guide model and UI scripts through public delegate
 * fields. Listeners assign or add handlers, and the notify methods call them; when a delegate is
 * unset, they do nothing or return a zero vector. It also keeps shared guide state such as the
 * current GuideType, step counters and the hall highlight count. DestoryNewGuidance drops the
 * instance, so every subscription and value is lost and the next GetInterface starts fresh.
 */
using UnityEngine;

public class NewGuidanceManage
{
    public int task_step;
    public bool is_star;
    public GuideType type;
    public bool is_open_function;
    public int open_step;
    public SYSTEM_UNLOCK_LIST unlock_type;
    public int welfare_num = 0;
    /// <summary>
    /// Number of hall buttons with an active effect, recounted by Hall_Listen on each rebuild.
    /// </summary>
    public int hall_num = 0;

    /// <summary>
    /// Multicast: Hall_Listen adds its handler, and Guide_Model and Guidance_Listen invoke it with
    /// a newly available system.
    /// </summary>
    public AddOneFunction addOne;
    public AddOneFunction removeOne;
    public DisplaySystemFunction displaySys;
    public DisplayMenuEffect displayMenu;
    public DisplayMenuEffect displayParentMenu;
    public HiddenExitButton hidden_btn;
    public HiddenExitButton hidden_guide;
    public DisplayDurability displayDur;
    public FinishNewGuide finishGuide;
    public setFunctionNumber setNum;
    public GetOneMainButton oneBtn;
    public DisplayMenuEffect btn_scale;
    public HiddenExitButton displayConsumable;

    private static NewGuidanceManage newGuide = null;
    /// <summary>
    /// Instances come only from GetInterface; each starts with type TaskNpc.
    /// </summary>
    private NewGuidanceManage() { type = GuideType.TaskNpc; }
    public static NewGuidanceManage GetInterface()
    {
        if (newGuide == null)
        {
            newGuide = new NewGuidanceManage();
        }

        return newGuide;
    }

    public void DestoryNewGuidance()
    {
        newGuide = null;
    }

    /// <summary>
    /// Returns true only when the given type is current and is_star is set.
    /// </summary>
    public bool is_RunGuide(GuideType type)
    {
        if (this.type == type && is_star)
        {
            return true;
        }
        return false;
    }

    public void runSystemFunction()
    {
        if (displaySys != null)
        {
            displaySys();
        }
    }

    public void notifyRemoveOneFunction(UnLockSystem type)
    {
        if (removeOne == null)
        {
            return;
        }
        removeOne(type);
    }

    public void notifyHiddenEffect(SYSTEM_UNLOCK_LIST type)
    {
        // The flag is cleared only when it was on and a displayMenu listener exists, so the flag
        // and the shown effect change together.
        UnLockSystem unlock = Guide_Model.m_unLock.GetNowTypeSystem((int)type);
        if (!unlock.is_showEffect || displayMenu == null)
        {
            return;
        }
        unlock.is_showEffect = false;
        displayMenu(type, false);
    }

    public void notifyDisplayEffect(SYSTEM_UNLOCK_LIST type, bool is_show)
    {
        if (!is_show)
        {
            notifyHiddenEffect(type);
            return;
        }

        // Showing is skipped when the effect is already on, so repeated notifications do not call
        // displayMenu again.
        UnLockSystem unlock = Guide_Model.m_unLock.GetNowTypeSystem((int)type);
        if (displayMenu == null ||
            unlock.is_showEffect)
        {
            return;
        }
        unlock.is_showEffect = true;
        displayMenu(type, is_show);
    }

    public void notifyDisplayParentEffect(SYSTEM_UNLOCK_LIST type, bool is_show)
    {
        if (displayParentMenu == null)
        {
            return;
        }
        displayParentMenu(type, is_show);
    }

    public void notifyHiddenExit(bool is_show)
    {
        if (hidden_btn != null)
        {
            hidden_btn(is_show);
        }
    }

    public void notifyDisplayDur(int[] nums)
    {
        if (displayDur == null)
        {
            return;
        }

        displayDur(nums);
    }

    public void nofityFinishGuide(NewGuidelines type)
    {
        if (finishGuide == null)
        {
            return;
        }
        finishGuide(type);
    }

    public void nofityHiddenGuide(bool is_show)
    {
        if (hidden_guide != null)
        {
            hidden_guide(is_show);
        }
    }

    public void nofitySetFunctionNumber(SYSTEM_UNLOCK_LIST type, int num)
    {
        if (setNum == null)
        {
            return;
        }
        setNum(type, num);
    }

    public Vector3 nofityGetMainButton(SYSTEM_UNLOCK_LIST type)
    {
        if (oneBtn == null)
        {
            return new Vector3(0f, 0f, 0f);
        }
        return oneBtn(type);
    }

    public void nofityStarMenuScale(SYSTEM_UNLOCK_LIST type)
    {
        if (btn_scale == null)
        {
            return;
        }
        // Passes false as the second argument on every call.
        btn_scale(type, false);
    }

    public void nofityDisplayConsumable(bool is_show)
    {
        if (displayConsumable == null)
        {
            return;
        }
        displayConsumable(is_show);
    }
}
