/*
 * Shows up to three roles of the logged-in account, each with its own 3D model, and lets the
 * player pick, rotate, delete or enter the game with one, or open the create-role window. Start
 * builds one hidden parent object per row, starts LoadSelectUI and registers for LoginRoleModel
 * view updates. LoadSelectUI loads the backgrounds, finds the 3D view and asks the model for the
 * role list, whose arrival triggers DrawRoleList. Row objects, the shared role list in
 * LoginAccountInfo and m_all_parent are kept aligned by index, and DeleteRow shifts names and
 * entries to keep them so. Requests go to LoginRoleModel through notifyfunction, and replies
 * return through the Receive methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PBMessage;
using ZalveFen;
using FallenTitan;

public class LoginSelectRoleWindow : GTWindow
{
    /// <summary>
    /// Number of slots. It is the count of row parents made in Start, the cap checked before
    /// creating a role, and the total of role rows plus create rows in DrawRoleList.
    /// </summary>
    readonly int MaxRole = 3;

    private GTWindow mSelectUI;
    private UITexture m_3d_model_tex;
    private Crate3DTextrue m_select3D;
    private Transform m_role_list_parent;
    private LoginRoleModel m_role_model = null;
    /// <summary>
    /// Index into the role list and m_all_parent; DeleteRow resets it to 0.
    /// </summary>
    private int m_current_row = 0;//当前选中哪一行
    private bool m_is_send_login_msg = false; // 发送登录消息等待回馈
    /// <summary>
    /// One parent object per row, placed under the scene rather than under this window. Index i
    /// holds the model of role i, and only the selected one is active.
    /// </summary>
    private List<GameObject> m_all_parent = null;

	public LoginSelectRoleWindow()
	{
    }
#region 系统函数
    void Start()
    {
        SetImageButtonEvent();
        m_all_parent = new List<GameObject>();
        var scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
        for (int i = 0; i < MaxRole; i++)
        {
            var go = new GameObject("Row" + i + "_Parent");
            go.transform.parent = scene.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
            go.transform.localEulerAngles = Vector3.zero;
                go.SetActive(false);
            m_all_parent.Add(go);
        }

        // mSelectUI becomes this window. StartCoroutine runs LoadSelectUI now up to its first
        // yield; the rest, which uses m_role_model, resumes later, after Start has assigned it
        // below.
        OpenWindowSelectCallBack(this);
        m_role_list_parent = transform.Find("Camera/Panel/Anchor Left/Panel Left/LeftWindow");
        m_role_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_LoginRole) as LoginRoleModel;
        if (m_role_model != null)
        {
            m_role_model.RegisterViewObject("ReceiveDeleteRoleResoult", this.gameObject);
            m_role_model.RegisterViewObject("ReceiveRoleLoginResult", this.gameObject);
            m_role_model.RegisterViewObject("ReceiveLoginRoleList", this.gameObject);
        }

        // Stopped at the end of LoadSelectUI.
        Wait.startWait("login select new");
        Wait.m_clear_camera = true;//特殊的wait，需要where,重载摄像机
    }

    private void ReceiveLoginRoleList()
    {
        DrawRoleList();
    }

    void OnDestroy()
    {
        // The row parents live under the scene, not under this window, so they are destroyed here
        // explicitly.
        for (int i = 0; i < m_all_parent.Count; i++)
        {
            GameObject b = m_all_parent[i];
            if (b != null)
            {
                GameObject.Destroy(b);
            }
        }
        if (m_select3D != null)
        {
            m_select3D.ClearModel();
        }
        Wait.m_clear_camera = false;
    }

    /// <summary>
    /// 选中3D切换职业
    /// </summary>
    public IEnumerator ChangeMode(int which_mode, int row, GameObject parent)
    {
        var scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
        if (m_select3D == null || scene == null)
        {
            yield break;
        }
        // The equipment of the role in this row is applied before the model loads; a row with no
        // role skips this step.
        var info = GetRoleIdByRow(row);
        if (info != null)
        {
            m_select3D.SetEuipInfo(info.fashion);
        }
        // Waits until the profession model has loaded before moving it.
        yield return StartCoroutine(m_select3D.ChangeMode((Profession)which_mode));
        if (m_select3D != null && m_select3D.Player_Parent != null && parent != null)
        {
            // The model keeps the scale it had under Player_Parent after it moves under the row
            // parent.
            Vector3 local_scale = m_select3D.Player_Parent.transform.localScale;
            m_select3D.Player_Fbx.transform.parent = parent.transform;
            m_select3D.Player_Fbx.transform.localScale = local_scale;
            m_select3D.Player_Fbx.transform.localPosition = Vector3.zero;
            m_select3D.Player_Fbx.transform.localEulerAngles = Vector3.zero;

            //这行代码一定要先模型加父物体，不然会出错；
            parent.transform.localPosition = new Vector3(-1.03f, -1.36f, 0.71f);
            parent.transform.localRotation = Quaternion.Euler(new Vector3(0f, 41f, 0f));
            parent.transform.localScale = Vector3.one * 1.5f;
            NGUITools.SetLayer(parent, 10);
            Vector3 new_pos = FallenTitan.FTCharacterManager.GetManager().ComputeCharacterPosY(parent.transform.position);
            parent.transform.position = new_pos;
        }
        // When the row parent has no parent of its own, the loaded model is destroyed.
        if (m_select3D != null && m_select3D.Player_Fbx != null && parent.transform.parent == null)
        {
            GameObject.Destroy(m_select3D.Player_Fbx);
        }
    }

    /// <summary>
    /// 选中某行
    /// </summary>
    private void SelectRole(int row)
    {
        if (m_all_parent == null)
        {
            return;
        }
        for (int i = 0; i < m_all_parent.Count; i++)
        {
            GameObject b = m_all_parent[i];
            if (b != null)
            {
                // Only the chosen row's model is shown, and its rotation returns to the 41-degree
                // default set in ChangeMode, undoing earlier drags.
                b.SetActive(i == row);
                b.transform.localEulerAngles = new Vector3(0f, 41f, 0f);
            }
        }
    }

    void GTUIImageButtonOnClick(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }
        switch (obj.name)
        {
            case "Button_create":
                PlayAudio(true);
                OpenWidowByType(TypeLoginRole.LoginCreateRole);
                break;
            case "Button_delete":
                PlayAudio(true);
                SendDeleteRoleMsg();
                break;
            case "Button_enter"://登录
                PlayAudio(true);
                SendLoginMsg();
                break;
            case "Button_return":
                PlayAudio(false);
                var scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
                if (scene != null)
                {
                    ZalveFen.GTSceneManager.GetManager().LoadAndGotoScene(typeof(FallenTitan.FTSceneNewLogin), scene, null);
                }
                break;
            default:
                break;
        }
    }

    private void PlayAudio(bool isOpen)
    {
        if (isOpen)
        {
            FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        }
        else
        {
            FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        }
    }

    void OnActivate(bool is_select)
    {
        if (!is_select || UICheckbox.current == null)
        {
            return;
        }
		// The row number is read from the name of the checkbox that changed.
		m_current_row = FTFunctionClass.GetCheckBoxId(UICheckbox.current.name);
        SelectRole(m_current_row);
    }

    /// <summary>
    /// 点击创建角色按钮
    /// </summary>
    private void OnCreateRow(bool is_select)
    {
        if (is_select)
        {
            PlayAudio(true);
            OpenWidowByType(TypeLoginRole.LoginCreateRole);
        }
    }

    /// <summary>
    /// Drags forwarded from the 3D view rotate the selected role's model about the vertical axis by
    /// half a degree per pixel. For example, dragging 20 pixels to the right turns it by -10
    /// degrees.
    /// </summary>
    void OnDrag(Vector2 delta)
    {
        if (m_all_parent != null)
        {
            var go = m_all_parent[m_current_row];
            if (go != null)
            {
                float rotate = -(delta.x * 0.5f);
                go.transform.Rotate(Vector3.up, rotate);
            }
        }
    }
#endregion

    /// <summary>
    /// 删除当前所选角色
    /// </summary>
    private void SendDeleteRoleMsg()
    {
        var scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
        if (scene == null)
        {
            return;
        }
        GTWindowManager.DialogBoxConfirm(scene, Localization.Localize("role delete descripe"), GTDialog.DialogStyle.OKCancel, new GTDialog.Callback(OnClickDeleteRoleCallBack));
    }

    /// <summary>
    /// 点击删除角色弹出窗口
    /// </summary>
    private void OnClickDeleteRoleCallBack(GTDialog dialog, GTDialog.Action action)
    {
        // Only OK deletes. The role at the current row is sent to LoginRoleModel, and its row is
        // removed when the success reply arrives.
        if (action == GTDialog.Action.OK)
        {
            if (m_role_model == null)
            {
                return;
            }
            var info = GetRoleIdByRow(m_current_row);
            if (info != null)
            {
                m_role_model.notifyfunction("SendDeleteRoleMsg", info.m_Roleid);
            }
        }
    }

    /// <summary>
    /// 进入游戏按钮
    /// </summary>
    private void SendLoginMsg()
    {
        // Blocks repeat sends while a login is pending. ReceiveRoleLoginResult or the 5-second
        // WaitTimeOut clears the flag.
        if (m_is_send_login_msg)
        {
            return;
        }
        m_is_send_login_msg = true;
        if (m_role_model == null )
        {
            return;
        }

        var info = GetRoleIdByRow(m_current_row);
        if (info != null)
        {
            Wait.startWait("SendLoginMsg", Localization.Localize("connect server"), new Wait.WaitTimeOutDel(WaitTimeOut), 5f);
            m_role_model.notifyfunction("SendLoginMsg", info.m_Roleid);
        }
        else
        {
            // With no role at this row, the flag is cleared and the player is asked to pick a
            // role.
            m_is_send_login_msg = false;
            var scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
            if (scene == null)
            {
                return;
            }
            GTWindowManager.DialogBoxAutoClose(scene, Localization.Localize("role login select_role"));
        }
    }

    private void WaitTimeOut(string reason)
    {
        Wait.stopWait("SendLoginMsg");
        m_is_send_login_msg = false;
    }

    //点击事件
    private void SetImageButtonEvent()
    {
        GTUIImageButton.Delegate d = new GTUIImageButton.Delegate();
        d.onClick = GTUIImageButtonOnClick;
        SetImageButtonDelegate(d);
    }

	private void OpenWidowByType(TypeLoginRole type)
	{
        var scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
        if (scene == null)
        {
            return;
        }

		if (LoginAccountInfo.GetInstance().Role_List != null)
		{
            List<GMRoleSimpleInfEx> m_role_list = LoginAccountInfo.GetInstance().Role_List.m_RoleSimpleInf;
            // With three or more roles, creation is refused with a short message.
            if (m_role_list != null && m_role_list.Count >= MaxRole)
			{
				GTWindowManager.DialogBoxAutoClose(scene, Localization.Localize("role create 2"));
				return;
			}
		}
		// mSelectUI holds this window, so the select window closes before the create window opens.
		if (mSelectUI != null)
		{
			GTWindowManager.CloseWindow(ref mSelectUI);
		}

		GTWindowManager.OpenWindow(scene, "ui/scene_login_create_role/ui", GTWindow.WindowLayer.Window, typeof(LoginCreatetRoleWindow));
	}

	void OpenWindowSelectCallBack(GTWindow win)
	{
		mSelectUI = win;
		StartCoroutine(LoadSelectUI());
	}

	private IEnumerator LoadSelectUI()
	{
		if (mSelectUI == null)
			yield break;

		UITexture baseBg = mSelectUI.gameObject.transform.Find("Camera/Anchor Center/bg").GetComponent<UITexture>();

		GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();

		//设置黑边图片
		baseBg = mSelectUI.gameObject.transform.Find("Camera/Anchor Top/bg1").GetComponent<UITexture>();
		holder = new GTResourceManager.ObjectHolder();
		// One loaded texture serves both the top and bottom strips, each scaled to 1280 by 137.
		yield return StartCoroutine(GTResourceManager.ResourcesLoadAsync(holder, "ui/scene_login_create_role/bg/bg1.png", typeof(Texture)));
		baseBg.mainTexture = holder.obj as Texture;
		baseBg.transform.localScale = new Vector3(1280f, 137f, 1f);

		baseBg = mSelectUI.gameObject.transform.Find("Camera/Anchor Bottom/bg1").GetComponent<UITexture>();
		baseBg.mainTexture = holder.obj as Texture;
        baseBg.transform.localScale = new Vector3(1280f, 137f, 1f);
		var m_3d_model = mSelectUI.gameObject.transform.Find("Camera/Anchor Center/role_pic");
		if (m_3d_model != null)
		{
			m_3d_model_tex = m_3d_model.GetComponent<UITexture>();
            m_select3D = mSelectUI.gameObject.transform.Find("Create3DModel").GetComponent<Crate3DTextrue>();
			// NGUI forwards the 3D texture's input events to this object, which is how drags reach
			// OnDrag.
			UIForwardEvents forwardenents = m_3d_model_tex.GetComponent<UIForwardEvents>();
			forwardenents.target = this.gameObject;
		}
        Helper.SetVisible(mSelectUI.transform, "effectCamera", true);
        if (m_role_model != null)
        {
            // The reply arrives through ReceiveLoginRoleList, which draws the rows.
            m_role_model.notifyfunction("SendRoleListMsg", null);
        }

        if (m_select3D != null)
		{
            if (m_select3D.RoleCamera != null)
            {
                m_select3D.RoleCamera.enabled = false;
                m_select3D.RoleCamera.gameObject.SetActive(false);
            }

            // 设置最后登录的那个角色
            int max_row = LoginAccountInfo.GetInstance().GetLastLoginRoleInfo();
            // A negative value means there is no last-login role, and the current row stays as it
            // was.
            if (max_row >= 0)
            {
                m_current_row = max_row;
            }
		}
        Wait.stopWait("login select new");
    }

    /// <summary>
    /// 重画角色列表
    /// </summary>
    private void DrawRoleList()
    {
        if (m_role_list_parent == null)
        {
            return;
        }
        ClearRoleList();

        if (LoginAccountInfo.GetInstance().Role_List != null && LoginAccountInfo.GetInstance().Role_List.m_RoleSimpleInf != null)
        {
            // 生成角色列表
            Transform role_row_prefab = m_role_list_parent.Find("Row_"); // 角色框
            // Row_ is the template row. ClearRoleList removes only active children, so the
            // template is still found here only while it stays inactive.
            if (role_row_prefab == null) { return; }
            localItem item = null;
            int professiontype = -1;
            int row = 0;
            List<GMRoleSimpleInfEx> m_role_list = LoginAccountInfo.GetInstance().Role_List.m_RoleSimpleInf;
            foreach (GMRoleSimpleInfEx simple in m_role_list)
            {
                if (simple == null)
                {
                    continue;
                }
                // 读取职业
                string sqlStr = "select professiontype from type_profession where id = " + simple.m_Profession + ";";
                // The profession type read from the local table picks the icon sprite, named "r"
                // followed by that type.
                professiontype = FTFunctionClass.ReadLocalTable(sqlStr, ref item, "professiontype");

                GameObject new_obj = FTFunctionClass.AddObj(m_role_list_parent.gameObject, role_row_prefab.gameObject, Vector3.zero, "Row_" + row);
                UIEventListener.Get(new_obj).onClick += OnClickSelectRole;
                // 设置职业图标
                FTFunctionClass.ChangeSprite(new_obj.transform, "Sprite_", "r" + professiontype);
                // 设置角色名称和等级
                int lv = simple.m_LV == 0 ? 1 : simple.m_LV;
                FTFunctionClass.ChangeLabeText(new_obj.transform, "Label_Name", simple.m_Name + "\\nLV" + lv);
                // Role i loads into parent i, matching the index that SelectRole and OnDrag use.
                var go = m_all_parent[row];
                StartCoroutine(ChangeMode(simple.m_Profession, row, go));

                row++;
            }
            // 设置选中当前行
            Helper.SetCheckBoxState(transform, "Camera/Panel/Anchor Left/Panel Left/LeftWindow/Row_" + m_current_row.ToString(), true);
            Helper.SetVisible(transform, "Camera/enterbtn_anchor/Button_enter", true);
            
            Transform role_row_create = m_role_list_parent.Find("RowCreate_"); // 创建角色
            // The remaining slots become create rows: for example, one role gives one role row and
            // two create rows.
            for (int b = row; b < MaxRole; b++)
            {
                if (role_row_create == null) { return; }
                FTFunctionClass.AddObj(m_role_list_parent.gameObject, role_row_create.gameObject, Vector3.zero, "RowCreate_");
            }
        }
        Reposton();
    }

    void OnClickSelectRole(GameObject go)
    {
        PlayAudio(true);
    }

    /// <summary>
    /// 清空角色列表
    /// </summary>
    private void ClearRoleList()
    {
        if (m_role_list_parent == null)
        {
            return;
        }
        int childcount = m_role_list_parent.childCount;
        // Walks backwards so that destroying a child does not shift the indices still to be
        // visited. Inactive children, such as the templates, are kept.
        for (int i = childcount - 1; i >= 0; --i)
        {
            Transform child = m_role_list_parent.GetChild(i);
            if (child != null && child.gameObject.activeSelf)
            {
                GameObject.DestroyImmediate(child.gameObject);
            }
        }
    }

    /// <summary>
    /// 删除某条角色记录
    /// </summary>
    private void DeleteRow(int row)
    {
        if (m_role_list_parent == null)
        {
            return;
        }
        // Row objects are named by index. After one is removed, the later rows are renamed down so
        // that each name matches its list position.
        Transform role_row_prefab = m_role_list_parent.FindChild("Row_" + row);
        if (role_row_prefab != null)
        {
            GameObject.DestroyImmediate(role_row_prefab.gameObject);
            if (m_select3D != null)
            {
                m_select3D.ClearModel();
            }
        }
        // 补上一个创建角色框
        role_row_prefab = m_role_list_parent.FindChild("RowCreate_");
        // A create row fills the freed slot.
        if (role_row_prefab != null)
        {
            FTFunctionClass.AddObj(m_role_list_parent.gameObject, role_row_prefab.gameObject, Vector3.zero, "RowCreate_");
        }
        Reposton();
        if (LoginAccountInfo.GetInstance().Role_List == null)
        {
            return;
        }
        List<GMRoleSimpleInfEx> m_role_list = LoginAccountInfo.GetInstance().Role_List.m_RoleSimpleInf;
        if (m_role_list == null)
        {
            return;
        }
        // Renaming uses the list count from before the RemoveAt below. For example, with three
        // roles and row 1 deleted, Row_2 becomes Row_1.
        for (int i = row + 1; i < m_role_list.Count; i++)
        {
            Transform item = m_role_list_parent.FindChild("Row_" + i);
            if (item != null)
            {
                item.gameObject.name = "Row_" + (i - 1);
            }
        }
        // After a delete, the selection moves to the first row.
        Transform row_sel = m_role_list_parent.FindChild("Row_" + 0);
        if (row_sel != null)
        {
            m_current_row = 0;
            FTFunctionClass.SetCheckBoxState(row_sel, true);
        }

        // 删除父物体
        var scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
        if (scene != null)
        {
            // The row's model parent under the scene is destroyed, and later parents are renamed
            // the same way as the rows.
            role_row_prefab = scene.transform.FindChild("Row" + row.ToString() + "_Parent");
            if (role_row_prefab != null)
            {
                GameObject.Destroy(role_row_prefab.gameObject);
            }

            for (int i = row + 1; i < m_role_list.Count; i++)
            {
                var name = "Row" + i.ToString() + "_Parent";
                Transform item = scene.transform.FindChild(name);
                if (item != null)
                {
                    item.gameObject.name = "Row" + (i - 1).ToString() + "_Parent";
                }
            }
        }
        // Entries are removed last, so the loops above still saw the full count; this keeps the
        // list, m_all_parent and the row names aligned.
        if (m_role_list.Count > row)
        {
            m_role_list.RemoveAt(row);
        }
        if (m_all_parent.Count > row)
        {
            m_all_parent.RemoveAt(row);
        }
    }

    /// <summary>
    /// 根据行数得到roleid
    /// </summary>
    private GMRoleSimpleInfEx GetRoleIdByRow(int row)
    {
        // Returns the role at a list position, or null when the list is missing or the row is past
        // its end.
        if (LoginAccountInfo.GetInstance().Role_List != null && LoginAccountInfo.GetInstance().Role_List.m_RoleSimpleInf != null)
        {
            List<GMRoleSimpleInfEx> m_role_list = LoginAccountInfo.GetInstance().Role_List.m_RoleSimpleInf;
            if (m_role_list.Count > row)
            {
                return m_role_list[row];
            }
        }
        return null;
    }

    /// <summary>
    /// 通过id找到对应角色
    /// </summary>
    private int FindRoleInfoByID(int roleid)
    {
        if (LoginAccountInfo.GetInstance().Role_List == null)
        {
            return -1;
        }
        List<GMRoleSimpleInfEx> m_role_list = LoginAccountInfo.GetInstance().Role_List.m_RoleSimpleInf;
        if (m_role_list == null)
        {
            return -1;
        }
        // The index rises before the null check, so null entries still take up a position and the
        // result matches list indices. A result of -1 means not found.
        int index = -1;
        foreach (GMRoleSimpleInfEx simp in m_role_list)
        {
            index++;
            if (simp == null)
            {
                continue;
            }
            if (simp.m_Roleid == roleid)
            {
                return index;
            }
        }
        return -1;
    }

    /// <summary>
    /// 重排
    /// </summary>
    private void Reposton()
    {
        if (m_role_list_parent == null)
        {
            return;
        }
        UIGrid grid = m_role_list_parent.GetComponent<UIGrid>();
        if (grid != null)
        {
            grid.Reposition();
        }
    }

    /// <summary>
    /// 收到删除角色消息
    /// </summary>
    private void ReceiveDeleteRoleResoult(LoginDeleteRoleResult resoult)
    {
        // Result 0 means the delete succeeded: the row is removed and the role's saved bag key is
        // dropped.
        if (resoult.result == 0)
        {
            int index = FindRoleInfoByID(resoult.role_id);
            if (index >= 0)
            {
                DeleteRow(index);
                ClearBagPrefs(resoult.role_id);
            }
        }
    }

    private void ClearBagPrefs(int roleid)
    {
        string key = UI_BagFilled.key_prefix + roleid;
        if (PlayerPrefs.HasKey(key))
        {
            PlayerPrefs.DeleteKey(key);
        }
    }

    /// <summary>
    /// 收到登录返回
    /// </summary>
    private void ReceiveRoleLoginResult(int result)
    {
        // Runs for any result, ending the pending state begun in SendLoginMsg.
        m_is_send_login_msg = false;
        Wait.stopWait("SendLoginMsg");
    }
}
