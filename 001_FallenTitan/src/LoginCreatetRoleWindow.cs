/*
 * Drives the role-creation screen. Start builds four hidden holder objects under the current
 * scene, one per profession index 0–3, then loads the UI textures and starts one coroutine per
 * profession that builds a model and places it under that profession's holder. Choosing a
 * profession shows only its holder, and dragging the big model texture rotates it. The window
 * registers with the login role model so it can receive a random name and the create result. It
 * asks for a name at start and on the name button, and it sends a create request only after
 * checking the typed name. A flag blocks repeat create requests until the result arrives, and the
 * return button opens the role-selection window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PBMessage;
using ZalveFen;
using FallenTitan;

public class LoginCreatetRoleWindow : GTWindow
{
    /// <summary>
    /// Set to this window in Start through OpenWindowCreateCallBack; LoadCreateUI stops at once
    /// while it is null.
    /// </summary>
    private GTWindow mCreateUI = null;

    private UITexture m_3d_model_tex = null;
    private Crate3DTextrue m_create3D = null;
    private PROFESSION m_current_profession;
    private LoginRoleModel m_role_model = null;
    /// <summary>
    /// True from the start of the dice animation until ReceiveRoleName finishes it; while set,
    /// name-button clicks send no new request.
    /// </summary>
    private bool mIsTouziRun = false;
    /// <summary>
    /// Set only when a create message is actually passed to the model; only
    /// ReceiveCreateRoleResoult clears it, whatever result it gets.
    /// </summary>
    private bool m_send_create_role = false;//是否已经点击了创建

    /// <summary>
    /// Indexed by profession number; ChangeMode parents each model here, SelectRole shows one,
    /// OnDrag rotates the current one, OnDestroy removes all.
    /// </summary>
    private GameObject[] m_all_parent = null;

    static Dictionary<string, int> tw = null;

    // Use this for initialization
    void Start()
    {
        SetImageButtonEvent();
        m_all_parent = new GameObject[4];
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        for (int i = 0; i < 4; ++i)
        {
            // Each holder is named from the enum value plus "Parent" and starts inactive, so no
            // model shows until SelectRole runs.
            GameObject profession = new GameObject(((PROFESSION)i).ToString() + "Parent");
            profession.transform.parent = scene.transform;
            profession.transform.localPosition = Vector3.zero;
            profession.transform.localScale = Vector3.one;
            profession.transform.localEulerAngles = Vector3.zero;
            profession.SetActive(false);
            m_all_parent[i] = profession;
        }

        // Passes this window itself, so mCreateUI refers to this window and the asset-loading
        // coroutine starts now.
        OpenWindowCreateCallBack(this);

        m_role_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_LoginRole) as LoginRoleModel;
        if (m_role_model != null)
        {
            // The registered names match the callback methods ReceiveRoleName and
            // ReceiveCreateRoleResoult on this object.
            m_role_model.RegisterViewObject("ReceiveRoleName", gameObject);
            m_role_model.RegisterViewObject("ReceiveCreateRoleResoult", gameObject);
            // m_current_profession still holds its default value here, so the first random name is
            // requested for profession 0.
            m_role_model.notifyfunction("SendRoleNameMsg", (int)m_current_profession);
        }

        // LoadCreateUI stops this wait with the same key string, so the two keys must stay equal.
        Wait.startWait("login create new");
        Wait.m_clear_camera = true;
    }

    private void OnDestroy()
    {
        if (m_create3D != null)
        {
            // Releases the models built by ChangeMode before the holders that contain them are
            // destroyed below.
            m_create3D.ClearModel();
        }

        Wait.m_clear_camera = false;

        for(int i = 0; i < 4; ++i)
        {
            GameObject macth = m_all_parent[i];
            if (macth != null)
            {
                Destroy(macth);
            }
        }
    }

    private void GTUIImageButtonOnClick(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }

        // The switch uses the clicked object's name, so renaming these buttons in the UI prefab
        // silently disables them.
        switch (obj.name)
        {
            case "Button_Create_return":
                PlayAudio(false);
                OpenWidowByType();
                break;
            case "Button_create":
                PlayAudio(false);
                SendCreateRole();
                break;
            case "Button_name":
                PlayAudio(true);
                if (!mIsTouziRun)
                {
                    SeneRequestRoleName(m_current_profession);
                }
                break;
        }
    }

    void PlayAudio(bool isOpen)
    {
        if(isOpen)
        FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        else
        FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
    }

    /// <summary>
    /// Cycles sprites randomBtn_1 to randomBtn_4 twice at 0.1 s each, about 0.8 s in all; for
    /// example i = 5 gives index 2. The busy flag it sets is cleared by ReceiveRoleName after this
    /// finishes.
    /// </summary>
    IEnumerator RandNameButton(GameObject obj)
    {
        if (obj == null)
        {
            yield break;
        }

        mIsTouziRun = true;
        // The as cast gives null when the component is not a GTUIImageButton, which ends the
        // animation early.
        var ImgBtn = obj.gameObject.GetComponent<UIImageButton>() as GTUIImageButton;
        if (ImgBtn == null)
        {
            Helper.LogError("get imgbtn component failed");
            yield break;
        }

        ImgBtn.EnableAnim(false);

        for (int i = 0; i < 8; ++i)
        {
            int index = i % 4 + 1;

            ImgBtn.target.spriteName = "randomBtn_" + index.ToString();

            yield return new WaitForSeconds(0.1f);
        }

        yield return null;
    }
    private void SetImageButtonEvent()
    {
        GTUIImageButton.Delegate ImgBtn = new GTUIImageButton.Delegate();
        // Routes every image-button click of this window to GTUIImageButtonOnClick.
        ImgBtn.onClick += GTUIImageButtonOnClick;
        SetImageButtonDelegate(ImgBtn);
    }
    //跳转到选择角色界面
    void OpenWidowByType()
    {
        // Closes this window, because mCreateUI is this window, and removes the current model's
        // holder before opening the selection window.
        if (mCreateUI != null)
        {
            GTWindowManager.CloseWindow(ref mCreateUI);

            if(m_create3D != null && m_create3D.Player_Parent != null)
            {
                Destroy(m_create3D.Player_Parent.gameObject);
            }
        }

        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        if (scene != null)
        {
            GTWindowManager.OpenWindow(scene, "ui/scene_login_select_role/ui", GTWindow.WindowLayer.Window, typeof(LoginSelectRoleWindow));
        }
    }



    void OpenWindowCreateCallBack(GTWindow win)
    {
        mCreateUI = win;

        if (win != null)
        {
            StartCoroutine(LoadCreateUI());
        }
    }

    // 加载资源
    public IEnumerator LoadCreateUI()
    {
        if (mCreateUI == null)
        {
            yield break;
        }

        //start 点击特效
        var find_select_role = mCreateUI.transform.Find("Camera/select_role");

        if (find_select_role != null)
        {
            var all_select = find_select_role.GetComponentsInChildren<GTUIImageButton>();
            foreach (var imagebutton in all_select)
            {
                imagebutton.EnableAnim(false);
            }
        }
        //end

        UITexture baseBg = mCreateUI.gameObject.transform.Find("Camera/modelPanel/bg0").GetComponent<UITexture>();
        GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();

        baseBg = mCreateUI.gameObject.transform.Find("Camera/Anchor-Top/Panel/bg1").GetComponent<UITexture>();
        holder = new GTResourceManager.ObjectHolder();
        yield return StartCoroutine(GTResourceManager.ResourcesLoadAsync(holder, "ui/scene_login_create_role/bg/bg1.png", typeof(Texture)));
        baseBg.mainTexture = holder.obj as Texture;
        baseBg.transform.localScale = new Vector3(1280, 90, 1);

        baseBg = mCreateUI.gameObject.transform.Find("Camera/Anchor-Bottom/Panel/bg1").GetComponent<UITexture>();
        baseBg.mainTexture = holder.obj as Texture;
        baseBg.transform.localScale = new Vector3(1280, 90, 1);

        var find = mCreateUI.gameObject.transform.Find("Camera/modelPanel/Big_Role");
        if(find != null)
        {
            m_3d_model_tex = find.GetComponent<UITexture>();
            UIForwardEvents forwardenents = m_3d_model_tex.GetComponent<UIForwardEvents>();
            forwardenents.target = gameObject;

            m_create3D = mCreateUI.gameObject.transform.Find("CreateModel").GetComponent<Crate3DTextrue>();
        }

        Helper.SetVisible(mCreateUI.transform, "effectCamera", true);

        if(m_create3D != null && m_create3D.RoleCamera != null)
        {
            m_create3D.RoleCamera.enabled = false;
            m_create3D.RoleCamera.gameObject.SetActive(false);
        }

        // Ends the wait started in Start, once the textures and model helper are ready.
        Wait.stopWait("login create new");

        for (int i = 0; i < 4; ++i)
        {
            // The four coroutines run side by side, and each waits on its own model build.
            StartCoroutine(ChangeMode(i));
        }

        // Shows profession 0 first, which matches the default m_current_profession.
        SelectRole(0);
    }

    public void ClickBoxClick(PROFESSION which_mode)
    {
        PlayAudio(true);
        // Profession chosen here is the one OnDrag rotates, the name button requests for and
        // SendCreateRole sends.
        m_current_profession = which_mode;

        SelectRole((int)(m_current_profession));
    }

    void SelectRole(int which_mode)
    {
        if (m_all_parent == null)
        {
            return;
        }

        for (int i = 0; i < 4; ++i)
        {
            GameObject tmp = m_all_parent[i];
            if (tmp != null)
            {
                tmp.SetActive(i == which_mode);
                // Resets the yaw to 41 degrees, the angle ChangeMode gives, which undoes any drag
                // rotation; an index outside 0–3 hides every holder.
                tmp.transform.localEulerAngles = new Vector3(0, 41, 0);
            }
        }
    }

    public IEnumerator ChangeMode(int which_mode)
    {
        GTScene gtscene = GTSceneManager.GetManager().GetCurrentScene();
        if (m_create3D == null || gtscene == null)
        {
            yield break;
        }

        // Waits for the helper to build this profession's model before reading Player_Fbx.
        yield return StartCoroutine(m_create3D.ChangeMiddleMode((Profession)which_mode));

        GameObject parent = m_all_parent[which_mode];

        if (m_create3D != null && parent != null && m_create3D.Player_Fbx != null)
        {
            Vector3 local_scale = parent.transform.localScale;
            // The model keeps the holder's scale and sits at zero local offset, so the holder's
            // transform alone places it.
            m_create3D.Player_Fbx.transform.parent = parent.transform;
            m_create3D.Player_Fbx.transform.localScale = local_scale;
            m_create3D.Player_Fbx.transform.localPosition = Vector3.zero;
            m_create3D.Player_Fbx.transform.localEulerAngles = Vector3.zero;

            parent.transform.localPosition = new Vector3(-1.03f, -1.36f, 0.71f);
            parent.transform.localRotation = Quaternion.Euler(new Vector3(0, 41, 0));
            // Holder is placed, turned 41 degrees, scaled 1.5 and set to layer 10, then its height
            // is adjusted by ComputeCharacterPosY.
            parent.transform.localScale = Vector3.one * 1.5f;

            NGUITools.SetLayer(parent, 10);

            Vector3 new_pos = FallenTitan.FTCharacterManager.GetManager().ComputeCharacterPosY(parent.transform.position);
            parent.transform.position = new_pos;

            FTSceneLoginRole login_scene = scene as FTSceneLoginRole;

            if (login_scene != null)
            {
                Helper.Log("scene camera" + (parent.transform.localPosition - login_scene.SceneCamera.transform.localPosition));
            }
        }

        // A model that was never put under a holder is destroyed rather than left in the scene.
        if(m_create3D != null && m_create3D.Player_Fbx != null && m_create3D.Player_Fbx.transform.parent == null)
        {
            Destroy(m_create3D.Player_Fbx);
        } 
    }

    private void OnDrag(Vector2 delta)
    {
        if (m_all_parent != null)
        {
            GameObject tmp = m_all_parent[(int)m_current_profession];

            if (tmp != null)
            {
                // Half a degree per pixel in the opposite direction; a delta.x of 10 turns the
                // model by -5 degrees about the up axis.
                float angle = -(delta.x * 0.5f);
                tmp.transform.Rotate(Vector3.up, angle);
            }
        }
    }

    //创建角色
    void SendCreateRole()
    {
        if (m_send_create_role)
        {
            return;
        }

        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        if (scene == null)
        {
            return;
        }

        if (m_role_model != null)
        {
            GMRoleCreate mGMRoleCreate = new GMRoleCreate();
            mGMRoleCreate.m_AccountID = FTPlayerLocal.accountId;
            string inputName = GetInputTxt("Camera/Role/PanelName/name/Input");
            // Checks run in order: an empty name gives "role create 6", a space or square bracket
            // gives "role create 5", and too many bytes gives "role create 7".
            if (inputName == string.Empty)
            {
                GTWindowManager.DialogBoxAutoClose(scene, Localization.Localize("role create 6"));
                return;
            }
            if (inputName.Contains(" ") || inputName.Contains("[") || inputName.Contains("]"))
            {
                GTWindowManager.DialogBoxAutoClose(scene, Localization.Localize("role create 5"));
                return;
            }
            UILabel varProccsedName = transform.Find("Camera/Role/PanelName/name/Input/Label_Input").GetComponent<UILabel>();
            // Length is measured on the input's display label with FTFunctionClass.GetStringLength
            // and compared against the input's maxBytes.
            int length = FTFunctionClass.GetStringLength(varProccsedName.text);
            UIInput varnameinput = transform.Find("Camera/Role/PanelName/name/Input").GetComponent<UIInput>();
            if (length > varnameinput.maxBytes)
            {
                GTWindowManager.DialogBoxAutoClose(scene, Localization.Localize("role create 7"));
                return;
            }
            mGMRoleCreate.m_RoleName = inputName;
            mGMRoleCreate.m_RoleProfession = (int)m_current_profession;

            if (m_role_model != null)
            {
                // Flag is set just before sending, so a second click before the result arrives
                // returns at the first check.
                m_send_create_role = true;
                m_role_model.notifyfunction("SendCreateRole", mGMRoleCreate);
            }
        }
    }
    void SeneRequestRoleName(PROFESSION profession)
    {
        if (m_role_model != null)
        {
            // Requests a random name for the current profession; the reply comes back through
            // ReceiveRoleName.
            m_role_model.notifyfunction("SendRoleNameMsg", (int)m_current_profession); ;
        }
    }

    string GetInputTxt(string name)
    {
        var find = transform.Find(name);
        // A missing path or missing UIInput gives an empty string, which SendCreateRole reports as
        // an empty name.
        if (name == null)
            return string.Empty;
        if (find == null)
            return string.Empty;
        UIInput var = find.GetComponent<UIInput>();
        if (var != null)
        {
            return var.text;
        }
        return string.Empty;
    }
    void SetInputTxt(string path,string name)
    {
        // Does nothing when the path or UIInput is absent.
        var find = transform.Find(path);
        if (find == null)
            return;
        UIInput var = find.GetComponent<UIInput>();
        if (var != null)
        {
            var.text = name;
        }
    }

    IEnumerator ReceiveRoleName(string role_name)
    {
        GameObject button = gameObject.transform.Find("Camera/Role/PanelName/name/Button_name").gameObject;

        // The dice animation plays to its end before the received name is shown.
        yield return StartCoroutine(RandNameButton(button));

        mIsTouziRun = false;

        var ImgBtn = button.gameObject.GetComponent<UIImageButton>() as GTUIImageButton;
        if (ImgBtn == null)
        {
            Helper.LogError("get imgbtn component failed");
            yield break;
        }

        // Restores the button animation that RandNameButton turned off.
        ImgBtn.EnableAnim(true);

        SetInputTxt("Camera/Role/PanelName/name/Input", role_name);
        
        yield return null;
    }

    void ReceiveCreateRoleResoult(int resoult)
    {
        // Any result value, success or failure, lets the player send a create request again.
        m_send_create_role = false;
    }
}
