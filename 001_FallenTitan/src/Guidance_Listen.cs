/*
 * Shows a popup announcing a newly unlocked system, then flies its icon to a main-menu button.
 * Start registers this object with the guide model under two view names and installs
 * DisplaySystemFunction as the manager's displaySys callback. openOneFuntion stores the system and
 * shows the popup unless a trigger that is not over is pending. DisplaySystemFunction fills in the
 * icon and label and stamps star_time. Update closes the popup on a key press or after three
 * seconds and starts a position tween. When the tween ends, MoveingEnd resets the icon and
 * getMainRightMenu passes the system to the manager's addOne listeners.
 */
using UnityEngine;
using FallenTitan;
using PBMessage;

public class Guidance_Listen :MonoBehaviour {

    private Main_Listen main_listen;
    private GameObject assembly_obj;
    private GameObject icon_obj;
    private GameObject scene;
    /// <summary>
    /// Resting local position of the icon: each tween starts here, and MoveingEnd puts the icon
    /// back here.
    /// </summary>
    Vector3 icon_pos = new Vector3(-10f, 47f, -25f);
    /// <summary>
    /// Curve rising from 0 to 1 over the tween; the out-tangent of 3 at the first key makes the
    /// motion start steeply.
    /// </summary>
    private static readonly AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 3f), new Keyframe(1f, 1f, 0f, 0f));

    private NewGuidanceManage guidance;
    private BaseModel guideModel;
    private GameObject target_obj;

    /// <summary>
    /// Id of the system last shown, held from DisplaySystemFunction until MoveingEnd hands it on.
    /// </summary>
    private SYSTEM_UNLOCK_LIST now_state;
    /// <summary>
    /// System waiting to be shown: set by openOneFuntion and cleared by every DisplaySystemFunction
    /// call, so each stored system is displayed at most once.
    /// </summary>
    private UnLockSystem m_unlock;

    /// <summary>
    /// Time.time when the popup opened; Update measures the three-second timeout from it.
    /// </summary>
    private float star_time;
    private bool end_time;

    /// <summary>
    /// Start this instance.
    /// </summary>
    void Start()
    {
        guidance = NewGuidanceManage.GetInterface();

        FTSceneMain main = NGUITools.FindInParents<FTSceneMain>(gameObject);
        scene = main.gameObject;
        if (scene == null)
        {
            Helper.LogError("Guidance_Listen is error");
        }

        assembly_obj = transform.Find("newFunction/assembly").gameObject;
        icon_obj = transform.Find("newFunction/icon").gameObject;
        main_listen = scene.GetComponentInChildren<Main_Listen>();
        if (main_listen == null)
        {
            Helper.LogError("Guidance_Listen is error");
        }

        guideModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Guide);
        if(guideModel == null){
            Helper.LogError("Guidance_Listen is error");
            return;
        }
        // These names match the ones Guide_Model passes to updateView, which route unlock and lock
        // messages to the two methods below.
        guideModel.RegisterViewObject("openOneFuntion", this.gameObject);
        guideModel.RegisterViewObject("removeOneFunction", this.gameObject);

        // Lets NewGuidanceManage.runSystemFunction show a popup that openOneFuntion held back
        // because a trigger was still running. It is not installed if the guide model lookup above
        // failed.
        NewGuidanceManage.GetInterface().displaySys = new DisplaySystemFunction(DisplaySystemFunction);
    }

    /// <summary>
    /// Update this instance.
    /// </summary>
    void Update()
    {
        if (assembly_obj.activeSelf)
        {
            // Seconds the popup has been up; for example, opened at 10.0 and now 13.2 gives 3.2,
            // which sets end_time.
            float time = Time.time - star_time;
            if (time >= 3f)
            {
                end_time = true;
            }
        }
        if ((Input.anyKeyDown && assembly_obj.activeSelf) || end_time)
        {
            star_time = 0f;
            end_time = false;
            assembly_obj.SetActive(false);

            string tag_path = "Camera/Panel/majorCity/top/offset/table/right_menu_1";
            target_obj = main_listen.transform.Find(tag_path).gameObject;
            // The icon is moved onto the menu button so that its local position can be read back
            // as the tween's end point; z is forced to -25 to match icon_pos.
            icon_obj.transform.position = target_obj.transform.position;
            Vector3 vec = icon_obj.transform.localPosition;
            vec.z = -25f;

            // Any earlier tween is destroyed and a new one is added, so each popup gets its own
            // start, end and onFinished callback.
            TweenPosition tp = icon_obj.GetComponent<TweenPosition>();
            if (tp != null)
            {
                Destroy(tp);
            }
            tp = icon_obj.AddComponent<TweenPosition>();
            tp.animationCurve = mTweenCurve;
            tp.duration = 2f;
            tp.from = icon_pos;
            tp.to = vec;
            tp.method = UITweener.Method.EaseIn;
            tp.style = UITweener.Style.Once;
            tp.onFinished = MoveingEnd;
        }
    }

    /// <summary>
    /// Runs when the tween finishes. It returns the icon to icon_pos and hides it for the next
    /// popup, then announces the system recorded in now_state.
    /// </summary>
    void MoveingEnd(UITweener tween)
    {
        icon_obj.transform.localPosition = icon_pos;
        icon_obj.SetActive(false);
        getMainRightMenu(now_state);
    }

    /// <summary>
    /// The system is stored before the trigger check, so if an active trigger is not over, it waits
    /// in m_unlock until displaySys is invoked.
    /// </summary>
    void openOneFuntion(GM_UnlockSystem unlockSys)
    {
        UnLockSystem sys = Guide_Model.m_unLock.GetNowTypeSystem((int)unlockSys.enumID);
        m_unlock = sys;
        FTTRigger rigger = FTTRiggerGroup.GetInstance().GetMeetConditionTrigger();
        if(rigger != null && !rigger.Is_over){
            return;
        }
        DisplaySystemFunction();
    }

    /// <summary>
    /// Marks the system closed with no effect, then forwards it to the manager's removeOne
    /// listeners, which rebuild the hall without it.
    /// </summary>
    void removeOneFunction(GM_SyetemState state)
    {
        UnLockSystem unlock = Guide_Model.m_unLock.GetNowTypeSystem(state.systemid);
        unlock.is_open = false;
        unlock.is_showEffect = false;
        NewGuidanceManage.GetInterface().notifyRemoveOneFunction(unlock);
    }

    void DisplaySystemFunction()
    {
        if (m_unlock != null)
        {
            assembly_obj.SetActive(true);
            icon_obj.SetActive(true);
            UISprite icon_sprite = icon_obj.GetComponent<UISprite>();
            // Sprite name comes from the id; for example, id 21 gives the_21.
            icon_sprite.spriteName = "the_" + m_unlock.m_Id.ToString();
            icon_sprite.MakePixelPerfect();
            UILabel mail_label = assembly_obj.transform.Find("name").GetComponent<UILabel>();
            string text = Localization.Localize("guideFunc 0");
            // The system name is inserted at character index 7 of the localized text.
            mail_label.text = text.Insert(7, m_unlock.m_name);
            now_state = (SYSTEM_UNLOCK_LIST)m_unlock.m_Id;

            star_time = Time.time;
        }
        // Cleared whether or not anything was shown, so a repeat call without a new openOneFuntion
        // does nothing.
        m_unlock = null;
    }

    /// <summary>
    /// Looks the system up again by id and stops if the tree no longer holds it. Otherwise it
    /// records the type as the manager's unlock_type and calls addOne, which Hall_Listen subscribes
    /// to.
    /// </summary>
    void getMainRightMenu(SYSTEM_UNLOCK_LIST btn_type)
    {
        int id = (int)btn_type;
        UnLockSystem sys = Guide_Model.m_unLock.GetNowTypeSystem(id);
        if (sys == null)
        {
            return;
        }
        guidance.unlock_type = (SYSTEM_UNLOCK_LIST)sys.m_Id;
        if (NewGuidanceManage.GetInterface().addOne != null)
        {
            NewGuidanceManage.GetInterface().addOne(sys);
        }
    }
}
