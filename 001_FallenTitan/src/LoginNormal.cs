/*
 * Drives the login UI: it loads the start window and the login/register window, sends every button
 * press through OnButtonClick by GameObject name, checks account and password input, and passes
 * work either to the LoginModel as named notifyfunction messages or to GameApplicationInformation.
 * OpenWindowCallBack must run first, because ChangeWindowByType and the input getters all work
 * through m_win. Several methods fetch the LoginModel again from ModelManager instead of relying
 * on the cached field. Its m_is_verify_version flag, which ClickLogin sets, decides whether the
 * start button moves on to area choice or opens the login window again.
 */
using System;
using System.Collections;
using UnityEngine;
using ZalveFen;

public class LoginNormal : LoginInterface{


	#region property

	/// <summary>
	/// The login/register window, set only by OpenWindowCallBack; the input getters dereference it
	/// without a null check.
	/// </summary>
	private GTWindow m_win = null;

	private GTWindow m_start_win = null;

	private LoginModel m_login_model = null;

	/// <summary>
	/// Time of the last accepted or rejected start click, used by CliskStart to ignore clicks less
	/// than one second apart; the constructor seeds it, so a click within a second of construction
	/// is ignored too.
	/// </summary>
	private float m_click_time = 0;

	/// <summary>
	/// Account length must fall in 4..14 inclusive and password length in 6..16, as checked in
	/// VerifyAccountpasswd.
	/// </summary>
	public static readonly int ACCOUNT_LENGTH_MIN = 4;

	private static readonly int ACCOUNT_LENGTH_MAX = 14;

	public static readonly int PASSWORD_LENGTH_MIN = 6;

	private static readonly int PASSWORD_LENGTH_MAX = 16;

	private readonly string m_remember_path = "Camera/PanelLogin/AnchorCenter/Background/Checkbox/Login Remember";

	public static readonly string m_input_account_path = "Camera/PanelLogin/AnchorCenter/Background/Input/Input (Account)";

	public static readonly string m_input_password_path = "Camera/PanelLogin/AnchorCenter/Background/Input/Input (PasswordFirst)";

	private readonly string m_register_account_path = "Camera/PanelRegister/AnchorCenter/Background/Input/Input (Account)";

	private readonly string m_register_password_confirm_path = "Camera/PanelRegister/AnchorCenter/Background/Input/Input (PasswordConfirm)";

	private readonly string m_register_password_path = "Camera/PanelRegister/AnchorCenter/Background/Input/Input (PasswordFirst)";

	private readonly string m_register_activekey_path = "Camera/PanelRegister/AnchorCenter/Background/Input/Input (Active)";

	private readonly string m_login_path = "Camera/PanelLogin/AnchorCenter/Background/Btn/Button (Login)/Sprite (login_txt_4)";

	private readonly string m_register_path = "Camera/PanelLogin/AnchorCenter/Background/Btn/Button (Register)/Sprite (login_txt_5)";

	/// <summary>
	/// PlayerPrefs key names are public static so other classes read and write the same stored
	/// values.
	/// </summary>
	public static readonly string m_login_account_key = "Login Account";

	public static readonly string m_login_password_key = "Login Password";

	public static readonly string m_login_role_id = "Login Role ID";

	public static readonly string m_login_account_id="LoginAccountID";

	public static readonly string m_login_area_id = "LoginAreaID";

	#endregion

	public LoginNormal()
	{
		m_click_time = Time.time;
	}

	/// <summary>
	/// Coroutine that loads the start window into the holder, then wires its start button and
	/// server-select sprite; it stops at once if either argument is null.
	/// </summary>
	public IEnumerator OpenStartWindow(GTWindowManager.WindowHolder win, GTScene scene)
	{
		if (win == null||scene==null)
		{
			yield break;
		}
		// Runs on the FTSceneManager coroutine host and waits until the load finishes, so win.win
		// is filled (or still null) when execution resumes.
		yield return FTSceneManager.GetManager().StartCoroutine(ZalveFen.GTWindowManager.LoadWindowAsync(win, scene, "ui/scene_login/ui_start", GTWindow.WindowLayer.Base));
		if (win!=null&&win.win!=null)
		{
			win.win.name = "ui/scene_login/ui_start";
			Transform trans = win.win.transform.Find("Camera/PanelStart/AnchorBottomRight/Background/Btn_Start");
			if (trans!=null)
			{
				UIEventListener.Get(trans.gameObject).onClick += this.OnButtonClick;
			}
			trans = win.win.transform.FindChild("Camera");
			if (trans!=null)
			{
				// The window's own camera is enabled here so the start UI renders.
				trans.camera.enabled = true;	
			}
			trans = win.win.transform.Find("Camera/PanelStart/AnchorBottomRight/Background/Select_Server/Sprite");
			if (trans!=null)
			{
				// The server-select sprite gets two handlers: OnButtonClick (its GameObject name
				// "Sprite" sends the area info request) and, when the current scene is an
				// FTSceneNewLogin, that scene's own click handler.
				UIEventListener.Get(trans.gameObject).onClick += OnButtonClick;
				if (GTSceneManager.GetManager().GetCurrentScene() != null)
				{
					FTSceneNewLogin login_scene = GTSceneManager.GetManager().GetCurrentScene() as FTSceneNewLogin;
					if (login_scene != null)
					{
						UIEventListener.Get(trans.gameObject).onClick += login_scene.GTUIImageButtonOnClick;
					}
				}
			}
            Helper.SetVisible(win.win.transform, "Camera/PanelStart/AnchorBottomLeft/examine", EffectFilter.IsDefanse);
		}
		
	}

	public void OpenLoginWindow(GTScene scene)
	{
		if (scene == null)
		{
			Helper.LogError("open login window failed  scene==null");
			return;
		}
		// Opens asynchronously; setup continues in OpenWindowCallBack once the window exists.
		GTWindowManager.OpenWindow(scene, "ui/scene_login/ui_login", GTWindow.WindowLayer.Window, typeof(LoginWindow), this.OpenWindowCallBack, true, true);
	}

	private void OpenWindowCallBack(GTWindow win)
	{
		Helper.Log("open login window finsh");
		this.m_win = win;
		if (this.m_win == null)
		{
			Helper.Log("open login window m_win==null");
			return;
		}
		this.m_login_model = (ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Login) as LoginModel);
		LoginWindow login_window = this.m_win as LoginWindow;
		if (login_window != null)
		{
			// Same effect as +=: the window's click event now also reaches OnButtonClick(string).
			login_window.m_click_event = (LoginWindow.ButtonClickEvent)Delegate.Combine(login_window.m_click_event, new LoginWindow.ButtonClickEvent(this.OnButtonClick));
		}
		// First run defaults "remember" to on; because the key is always present after this, the
		// -1 default below is never returned, and any nonzero value counts as remembered.
		if (!PlayerPrefs.HasKey("login remember"))
		{
			PlayerPrefs.SetInt("login remember", 1);
		}
		int rememberSetting = PlayerPrefs.GetInt("login remember", -1);
		bool remember_state = rememberSetting != 0;
		Helper.SetCheckBoxState(this.m_win.transform, this.m_remember_path, remember_state);
		if (remember_state)
		{
			Helper.ChangeInputText(this.m_win.transform, LoginNormal.m_input_account_path, PlayerPrefs.GetString(LoginNormal.m_login_account_key, string.Empty));
			UIInput in_pass = Helper.ChangeInputText(this.m_win.transform, LoginNormal.m_input_password_path, PlayerPrefs.GetString(LoginNormal.m_login_password_key, string.Empty));
			if (in_pass != null)
			{
				in_pass.label.password = true;
			}
		}
		else
		{
			// When remembering is off, the stored credentials are deleted and the fields cleared,
			// so the check below always finds no account and shows the register panel.
			PlayerPrefs.DeleteKey(LoginNormal.m_login_account_key);
			PlayerPrefs.DeleteKey(LoginNormal.m_login_password_key);
			Helper.ChangeInputText(this.m_win.transform, LoginNormal.m_input_account_path, string.Empty);
			Helper.ChangeInputText(this.m_win.transform, LoginNormal.m_input_password_path, string.Empty);
		}
		// The flag selects which sprite names label the login and register buttons.
		string sprite_name = EffectFilter.IsDuoKuLogin ? "012" : "login_txt_4";
		Helper.ChangeSprite(this.m_win.transform, this.m_login_path, sprite_name);
		sprite_name = (EffectFilter.IsDuoKuLogin ? "013" : "login_txt_5");
		Helper.ChangeSprite(this.m_win.transform, this.m_register_path, sprite_name);
		LoginWindowType type = LoginWindowType.NoneType;
		// A non-empty stored account shows the login panel; otherwise the register panel is shown.
		if (PlayerPrefs.HasKey(LoginNormal.m_login_account_key) && !string.IsNullOrEmpty(PlayerPrefs.GetString(LoginNormal.m_login_account_key)))
		{
			type = LoginWindowType.LoginType;
		}
		else
		{
			type = LoginWindowType.RegisterType;
		}
		this.ChangeWindowByType(type);
		// Only the register panel's inputs get onSelect handlers; ClickInput acts when the account
		// field loses focus.
		Transform reg_input_account = win.transform.Find(this.m_register_account_path);
		if (reg_input_account!=null)
		{
			UIEventListener.Get(reg_input_account.gameObject).onSelect += this.ClickInput;
		}
		Transform reg_input_password = win.transform.Find(this.m_register_password_path);
		if (reg_input_password!=null)
		{
			UIEventListener.Get(reg_input_password.gameObject).onSelect += this.ClickInput;
		}
		Transform reg_input_password_conf = win.transform.Find(this.m_register_password_confirm_path);
		if (reg_input_password_conf!=null)
		{
			UIEventListener.Get(reg_input_password_conf.gameObject).onSelect += this.ClickInput;
		}
		Transform reg_reg_btn = win.transform.Find("Camera/PanelRegister/AnchorCenter/Background/Btn/Button (Register)");
		if (reg_reg_btn!=null)
		{
			UIEventListener.Get(reg_reg_btn.gameObject).onClick += this.OnButtonClick;
		}
	}

	/// <summary>
	/// Switches between the two panels by hiding one and showing the other; other enum values leave
	/// both panels as they are, and nothing happens before the window exists.
	/// </summary>
	public void ChangeWindowByType(LoginWindowType type)
	{
		Helper.Log("change window by type:" + type.ToString());
		if (this.m_win == null)
		{
			return;
		}
		switch (type)
		{
		case LoginWindowType.LoginType:
			Helper.Log("set panel login");
			Helper.SetVisible(this.m_win.transform, "Camera/PanelLogin", true);
			Helper.SetVisible(this.m_win.transform, "Camera/PanelRegister", false);
			break;
		case LoginWindowType.RegisterType:
			Helper.SetVisible(this.m_win.transform, "Camera/PanelLogin", false);
			Helper.SetVisible(this.m_win.transform, "Camera/PanelRegister", true);
			break;
		}
	}

	public void CloseLoginWindow()
	{
		if (this.m_win != null)
		{
			GTWindowManager.CloseWindow(ref this.m_win);
			// When a start window is held, its start button's collider is switched back on so it
			// takes clicks again.
			if (m_start_win != null)
			{
				Transform trans = m_start_win.transform.Find("Camera/PanelStart/AnchorBottomRight/Background/Btn_Start");
				if (trans != null && trans.collider != null)
					trans.collider.enabled = true;
			}

		}
	}

	/// <summary>
	/// Dispatch key is the clicked GameObject's name, so renaming a prefab object silently
	/// disconnects its action.
	/// </summary>
	public void OnButtonClick(string btn_name)
	{
		switch (btn_name)
		{
		case "Button (Login)":
			this.SaveAccount();
			break;
		case "Btn_Start":
			// Start plays the close sound and runs CliskStart; the server sprite below plays the
			// open sound only after sending its message.
			PlayAudio(false);
			CliskStart();
			break;
		case "Button (Register)":
			this.SendCreateCountMsg();
			break;
		case "Sprite":
			if (this.m_login_model != null)
			{
				this.m_login_model.notifyfunction("SendAreaAccountInfoMsg", null);
				PlayAudio(true);
			}
			break;
		case "LabelActive":
			Application.OpenURL("http://203.0.113.10/loginkey/getkey.php");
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

	public void OnButtonClick(GameObject obj)
	{
		if (obj != null)
		{
			this.OnButtonClick(obj.name);
		}
	}

	/// <summary>
	/// The typed account and password are written to PlayerPrefs before validation, so even
	/// rejected input is stored. The password is passed as its own confirmation, so the match check
	/// in VerifyAccountpasswd always passes on this path.
	/// </summary>
	private void SaveAccount()
	{
		if (this.m_win != null)
		{
			PlayerPrefs.SetString(LoginNormal.m_login_account_key, this.GetLoginAccount());
			PlayerPrefs.SetString(LoginNormal.m_login_password_key, this.GetLoginPassword());
			if (!this.VerifyAccountpasswd(this.GetLoginAccount(), this.GetLoginPassword(), this.GetLoginPassword()))
			{
				return;
			}
			GameApplicationInformation.getInstance().finshLoginWindow(this.GetLoginAccount(), this.GetLoginPassword(), 0);
		}
	}

	/// <summary>
	/// These getters read the current text of fixed input paths and need m_win to be open.
	/// </summary>
	public string GetLoginAccount()
	{
		return Helper.GetInputTxt(this.m_win.transform, LoginNormal.m_input_account_path);
	}

	public string GetLoginPassword()
	{
		return Helper.GetInputTxt(this.m_win.transform, LoginNormal.m_input_password_path);
	}

	public string GetRegisterAccount()
	{
		return Helper.GetInputTxt(this.m_win.transform, this.m_register_account_path);
	}

	public string GetRegisterPassword()
	{
		return Helper.GetInputTxt(this.m_win.transform, this.m_register_password_path);
	}

	public string GetRegisterPasswordConfirm()
	{
		return Helper.GetInputTxt(this.m_win.transform, this.m_register_password_confirm_path);
	}

	public string GetRegisterActiveKey()
	{
		return Helper.GetInputTxt(this.m_win.transform, this.m_register_activekey_path);
	}

	/// <summary>
	/// Coroutine that builds the login background scene under parent. The scene base for "ZCCJ"
	/// becomes the prefab's one dependency when found; otherwise no dependency array is passed.
	/// </summary>
	public IEnumerator OpenScene(GTResourceManager.GameObjectHolder obj_holder, Transform parent)
	{
		if (obj_holder == null || parent == null)
		{
			yield break;
		}
		string[] sceneDepend = null;
		StringHolder strHolder = new StringHolder();
		yield return FTSceneManager.GetManager().StartCoroutine(FallenTitan.FTSceneBuild.getInstance().GetSceneBase("ZCCJ",strHolder));
        string sceneBase = strHolder.str;
		if (sceneBase != null)
		{
			sceneDepend = new string[]
			{
				sceneBase
			};
			Helper.Log("get scene depend path :" + sceneBase);
		}
		GTResourceManager.GameObjectHolder objHolder = obj_holder;
		// Waits for the prefab; if creation fails, objHolder.obj is null and the coroutine ends
		// without changing the scene.
		yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsync(objHolder, "model/scene/ZCCJ/ZCCJ.prefab", false, sceneDepend));
		GameObject obj = objHolder.obj;
		if (obj == null)
		{
			yield break;
		}
		obj.transform.localPosition = new Vector3(100f, 100f, 100f);
		Transform trans = obj.transform.Find("bg1/Camera");
		// The camera depths put the Login_Bg camera (20) after the bg0 camera (10) in render
		// order. Orthographic size scales inversely with screenScale: a screenScale of 2 gives
		// 0.5.
		trans = obj.transform.Find("Login_Bg/ZCCJ-2/Camera");
		if (trans!=null)
		{
            Camera cam = trans.GetComponent<Camera>();
            if (cam != null)
            {
            	cam.depth = 20f;
            	cam.orthographicSize = 1f / FTSceneManager.screenScale;
            }
		}
		trans = obj.transform.Find("bg0/Camera");
		if (trans!=null)
		{
			Camera cam = trans.GetComponent<Camera>();
			if (cam!=null)
			{
                cam.depth = 10f;
                cam.orthographicSize = 1f / FTSceneManager.screenScale;
			}
		}
		obj.transform.parent = parent;
		// Scale is set to one after reparenting, because assigning Transform.parent keeps the
		// world transform and would otherwise rescale the object.
		obj.transform.localScale = Vector3.one;
		obj.GetComponentInChildren<SkinnedMeshRenderer>().material.shader = Shader.Find("Mobile/Bumped Specular texture");
	}

	public void SendAccoountExitMsg(string account)
	{
		if (this.m_login_model != null)
		{
			this.m_login_model.notifyfunction("SendAccoountExitMsg", account);
		}
	}

	/// <summary>
	/// Sends the credentials and platform to the model for verification and marks the model as
	/// verified, which makes later start clicks request area choice.
	/// </summary>
	public void ClickLogin(string account, string password, int platform)
	{
		this.m_login_model = (ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Login) as LoginModel);
        if (m_login_model != null)
		{
            CAccountPassword pass = new CAccountPassword();
            pass.m_account = account;
            pass.m_password = password;
			pass.m_platform = platform;
			this.m_login_model.notifyfunction("SendAccountVerifyMsg", pass);
			this.m_login_model.m_is_verify_version = true;
		}
	}

    /// <summary>
    /// A model m_state of 2 shows a dialog and returns before the debounce, so those clicks do not
    /// update m_click_time.
    /// </summary>
    public void CliskStart()
	{
		this.m_login_model = (ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Login) as LoginModel);
		if (this.m_login_model != null && this.m_login_model.m_account_return.m_state == 2)
		{
			GTWindowManager.DialogBox(GTSceneManager.GetManager().GetCurrentScene(),Localization.Localize("login chooseAear"),GTDialog.DialogStyle.OK,null);
			return;
		}
		// Every rejected click also moves the timestamp forward. Clicks at 5.0, 5.6 and 6.3 s are
		// 0.6 and 0.7 s apart, so the later two are both ignored, and a steady stream of quick
		// clicks never gets through.
		if (Time.time - this.m_click_time < 1f)
		{
			this.m_click_time = Time.time;
			return;
		}
		this.m_click_time = Time.time;
		this.m_login_model = (ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Login) as LoginModel);
		if (this.m_login_model != null)
		{
			// With verification done, start requests area choice; without it, the login window
			// opens again.
			if (this.m_login_model.m_is_verify_version)
			{
				if (this.m_login_model != null)
				{
					this.m_login_model.notifyfunction("SendChooseAreaMsg", null);
				}
			}
			else
			{
				GameApplicationInformation.getInstance().openLoginWindow();
		    }
		}
	}

	/// <summary>
	/// state is false when the field is deselected, so the register account is sent for the exit
	/// check when the user leaves that field.
	/// </summary>
	private void ClickInput(GameObject obj, bool state)
	{
		if (obj.name == "Input (Account)" && !state)
		{
			this.SendAccoountExitMsg(this.GetRegisterAccount());
		}
	}

	/// <summary>
	/// Register inputs are checked with the real confirmation field; RegisterUser is called only if
	/// every rule passes.
	/// </summary>
	private void SendCreateCountMsg()
	{
		if (!this.VerifyAccountpasswd(this.GetRegisterAccount(), this.GetRegisterPassword(), this.GetRegisterPasswordConfirm()))
		{
			return;
		}
		GameApplicationInformation.getInstance().RegisterUser();
	}

    /// <summary>
    /// Toggles only the start button's collider, so the button stays visible but stops or resumes
    /// taking clicks.
    /// </summary>
    public void setBtnStartVisiable(bool visiable)
    {
        if (m_start_win != null)
        {
            Transform trans = m_start_win.transform.Find("Camera/PanelStart/AnchorBottomRight/Background/Btn_Start");
            if (trans != null && trans.collider != null)
                trans.collider.enabled = visiable;
        }
    }

	/// <summary>
	/// Checks run in order, and the first failure shows its localized dialog and returns false.
	/// </summary>
	public bool VerifyAccountpasswd(string account, string passwd, string passwdverify)
	{
		Helper.Log("account = " + account);
		if (!Helper.isIntergerOrLetter(account))
		{
			GTWindowManager.DialogBox(GTSceneManager.GetManager().GetCurrentScene(),Localization.Localize("account create error 15"),GTDialog.DialogStyle.OK,null);
			return false;
		}
		if (account.Length < ACCOUNT_LENGTH_MIN || account.Length > ACCOUNT_LENGTH_MAX)
		{
			GTWindowManager.DialogBox(GTSceneManager.GetManager().GetCurrentScene(),Localization.Localize("account create error 5"),GTDialog.DialogStyle.OK,null);
			return false;
		}
		// An all-digit account may not start with '0', and may not be 11 digits starting with '1'.
		// For example, "0123" and "12345678901" are rejected, while "12345" passes.
		if (Helper.isInterger(account))
		{
			if (account[0] == '0')
			{
				GTWindowManager.DialogBox(GTSceneManager.GetManager().GetCurrentScene(),Localization.Localize("account create error 6"),GTDialog.DialogStyle.OK,null);

				return false;
			}
			if (account[0] == '1' && account.Length == 11)
			{
				GTWindowManager.DialogBox(GTSceneManager.GetManager().GetCurrentScene(),Localization.Localize("account create error 7"),GTDialog.DialogStyle.OK,null);

				return false;
			}
		}
		if (!Helper.isIntergerOrLetter(passwd) || !Helper.isIntergerOrLetter(passwdverify))
		{
			GTWindowManager.DialogBox(GTSceneManager.GetManager().GetCurrentScene(),Localization.Localize("account create error 16"),GTDialog.DialogStyle.OK,null);
			return false;
		}
		// Only passwd is length-checked; passwdverify must then match it exactly in both
		// comparison and length.
		if (passwd.Length < LoginNormal.PASSWORD_LENGTH_MIN || passwd.Length > LoginNormal.PASSWORD_LENGTH_MAX)
		{
			GTWindowManager.DialogBox(GTSceneManager.GetManager().GetCurrentScene(),Localization.Localize("account create error 3"),GTDialog.DialogStyle.OK,null);
			return false;
		}
		if (passwd.CompareTo(passwdverify) != 0 || passwd.Length!=passwdverify.Length)
		{
			GTWindowManager.DialogBox(GTSceneManager.GetManager().GetCurrentScene(),Localization.Localize("password inconsistent"),GTDialog.DialogStyle.OK,null);
			return false;
		}
		return true;
	}
}
