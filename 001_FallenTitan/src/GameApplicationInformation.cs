/*
 * Supplies the game's platform layer: a MonoBehaviour singleton whose virtual methods answer
 * device, account, payment, login, recording, notification and web view requests. getInstance
 * creates a new GameObject, attaches AndroidApplication when running on Android and this base
 * class otherwise, and runs the virtual init before handing the instance out. The base
 * implementations give desktop defaults: fixed identity strings, log-only no-ops, and true from
 * payment and login calls, and a subclass such as AndroidApplication can override them. Login
 * flows reach the account screen through the Login property, which RegisterUser and
 * finshLoginWindow both use.
 */
using System;
using UnityEngine;

using FallenTitan;

using ZalveFen;

public class GameApplicationInformation : MonoBehaviour {

	/// <summary>
	/// Holds the one instance getInstance creates; Awake does not set it, so a component added any
	/// other way is not the one returned.
	/// </summary>
	static private GameApplicationInformation m_Instance = null;

	/// <summary>
	/// Written by SetScreenScale in Awake only when the screen falls outside the supported
	/// resolution range; otherwise it keeps its serialized or default value.
	/// </summary>
	public float screenScale;
	
	protected LoginInterface m_login_interface = null;

	public bool m_isCity = false;
	
	protected LoginModel m_login_model = null;

	protected SystemSet_Model m_systemSetModel = null;

	public LoginInterface Login {
		get {
			return m_login_interface;
		}
		set {
			m_login_interface = value;
		}
	}

	void Awake(){
		SetScreenScale ();
	}

	/// <summary>
	/// Escape, which Unity also reports for the Android back button, is polled each frame and
	/// passed to onCancelBtnClick, which subclasses can override.
	/// </summary>
	void Update(){
		if (Input.GetKeyUp(KeyCode.Escape)) {
			onCancelBtnClick();
		}
	}

	/// <summary>
	/// Outside the 960x640 to 1280x800 range on either axis, the width is divided by 1280 and 960
	/// and the height by 800 and 640; e.g. 1920x1080 gives 1.5 and 2 for the width and 1.35 and
	/// 1.6875 for the height.
	/// </summary>
	private void SetScreenScale(){
		Vector2 curResolution = new Vector2(Screen.width, Screen.height);
		Vector2 resolutionL = new Vector2(960, 640);
		Vector2 resolutionH = new Vector2(1280, 800);
		if( curResolution.x < resolutionL.x || curResolution.x > resolutionH.x
			|| curResolution.y < resolutionL.y || curResolution.y > resolutionH.y)
		{
			Vector2 sceneAspectRatio = new Vector2(curResolution.x / resolutionH.x, curResolution.x / resolutionL.x);
			Vector2 screenAspectRatio = new Vector2(curResolution.y / resolutionH.y, curResolution.y / resolutionL.y);
			
			// The scale is set only when width/1280 is below height/640 and height/800 is below
			// width/960. For 1920x1080 both hold and screenScale becomes max(1.5, 1.35) = 1.5,
			// while 2560x600 fails the first test and leaves it unchanged.
			if ((sceneAspectRatio.x < screenAspectRatio.y) && (screenAspectRatio.x < sceneAspectRatio.y))
			{
				screenScale = Mathf.Max(sceneAspectRatio.x, screenAspectRatio.x);
			}
		}

	}
	
	/// <summary>
	/// Creates the instance on first use; the component lives on a new GameObject, and which class
	/// is added depends on the running platform.
	/// </summary>
	static public GameApplicationInformation getInstance() {

		if (m_Instance == null) {
			GameObject messageBridgeObj = new GameObject("TpMsg");
			if (Application.platform == RuntimePlatform.Android) {//安卓
				Helper.Log("AddComponent AndroidApplication Start");
				m_Instance = messageBridgeObj.AddComponent<AndroidApplication>();
				Helper.Log("AddComponent AndroidApplication End");
			}

			// Every platform other than Android gets this base class.
			if (m_Instance == null) {
				m_Instance = messageBridgeObj.AddComponent<GameApplicationInformation>();
			}

			// A subclass whose init returns false makes this call log an error and return null.
			if(m_Instance.init() == false){
				Helper.LogError("GameApplicationInformation.getInstance error");
				return null;
			}
		}

		return m_Instance;
	}
	
	//插平台初始化
	protected virtual bool init() {
		return true;
	}

	public virtual  int GameID() {
		return 1;
	}

	public static string Version()//版本号
	{
		return "0.6.0";
	}
	
	public virtual string Channel(){
		return "win32";
	}

	public virtual string GetLoginChannel(){
		return "cyrirel3";
	}
	
	public virtual string GetAppId() {
		return "123456";
	}

	public virtual string GetAppKey() {
		return "abcdefg";
	}

	public virtual bool GetIsAppStore(){
		Helper.Log("GameApplicationInfomation GetIsAppStore");
		return false;
	}
	
	/// <summary>
	/// Only iOS and Android get their own value; Windows, macOS and any other platform all report
	/// Win32.
	/// </summary>
	static public ZalveFen.GTGamePackage.MainProgram.System getRunTimePlatform()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			return ZalveFen.GTGamePackage.MainProgram.System.IOS;
		} else if (Application.platform == RuntimePlatform.Android) {
			return ZalveFen.GTGamePackage.MainProgram.System.Android;
		} else if (Application.platform == RuntimePlatform.WindowsPlayer|| Application.platform == RuntimePlatform.WindowsEditor) {
			return ZalveFen.GTGamePackage.MainProgram.System.Win32;
		} else if (Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXEditor) {
			return ZalveFen.GTGamePackage.MainProgram.System.Win32;
		}
		return ZalveFen.GTGamePackage.MainProgram.System.Win32;
	}
	
	public virtual string getDeviceName(){
		return "PC";
	}
	
	public virtual string getNetworkType(){
		return "PCnetwork";
	}
	
	public virtual string getDeviceID(){
		return "PCID";
	}
	
	public virtual string getDeviecSystem(){
		return "window";
	}
	
	public virtual string getMAC() {
		return "PCMACAddress";
	}
	
	public virtual string getIDFA() {
		return "idfa";
	}
	
	public virtual string getTokten() {
		return "tokten";
	}

	/// <summary>
	/// The base class accepts the request without opening anything and reports success; an
	/// overriding class supplies a real payment flow.
	/// </summary>
	public virtual bool openPaymentWindow(int money, int count, string orderid) {
		Helper.Log("GameApplicationInformation openPaymentWindow");
		return true;
	}
	
	public virtual bool finshPayment(string paymentid) {
		return true;
	}
	
	public virtual void processLostOrder() {
	}
	
	public virtual void processOneTransaction(int result) {
	}
	
	/// <summary>
	/// Reads the registration account, password and activation key from the Login screen, which
	/// must be a LoginNormal, and sends them to the login model as SendAccountCreateMsg.
	/// </summary>
	public virtual void  RegisterUser( ) {
		Helper.Log("pc RegisterUser ");
		LoginNormal login_interface  =  ((LoginNormal)Login) ;
		//模拟
		if(m_login_model == null ){
			// The login model is looked up once and cached; if ModelManager has none, no request
			// is sent.
			m_login_model = ModelManager.GetModelManager().GetModelByName( Model_Type.Model_Login) as LoginModel;
		}

		if( m_login_model != null ){
			Helper.Log("SendAccountCreateMsg");
			CAccountPassword request = new CAccountPassword();
			request.m_account = login_interface.GetRegisterAccount();
			request.m_password = login_interface.GetRegisterPassword();
			request.m_active = login_interface.GetRegisterActiveKey();
			m_login_model.notifyfunction("SendAccountCreateMsg", request );
		}
	}

	public virtual bool openLoginWindow() {
		Helper.Log ("Pc OpenLoginWindow");
		// With no login interface nothing opens, but true is still returned.
		if (m_login_interface != null) {
			GTScene scene = GTSceneManager.GetManager(). GetCurrentScene();

			m_login_interface.OpenLoginWindow(scene);
		}
		return true;
	}

	public virtual bool finshLoginWindow(string user, string password, int platform) {
		Helper.Log("GameApplicationInformation finshLoginWindow");

		Helper.Log ("GameApplicationInformation PlatformLogin  account="	+ user + " platform = " + platform);
		if (m_login_interface == null) {
			Helper.Log("m_login_interface == null");
		}
		// Forwards the credentials to the login screen, then shows its start button through the
		// LoginNormal cast.
		m_login_interface.ClickLogin (user, password, platform);
		Helper.Log("GameApplicationInfomation setBtnStartVisiable true");
		LoginNormal login_interface  =  ((LoginNormal)m_login_interface) ;
		login_interface.setBtnStartVisiable(true);
		Helper.Log ("GameApplicationInfomation PlatformLogin end");
		return true;
	}

	public virtual void uploadRoleInfo( int level, int money, string roleId, string roleName, int serverId, bool iscreaterole) {
	}

	public virtual void Logout(){
		Helper.Log ("GameApplicationInformation Logout");

		// Order matters: disconnect the logic server and clear local player state before loading
		// the login scene and notifying the models, which are then cleared: the next area chosen
		// makes them again on its logic connection (LoginModel, InitModel), as switching role does.
		FTClientManager.GetManager ().Disconnect (FTClientManager.ClientId.Logic);
		ChannelManage.GetInterface ().is_loading_model = false;
		
		FTPlayerLocal.Instance ().logout ();

		// The scene load starts here as a coroutine on the FTSceneManager, so the model calls
		// below run in this same call while loading can continue over later frames.
		GTScene scene = GTSceneManager.GetManager(). GetCurrentScene();
		//这个界面，比较特殊有登录界面。
		FTSceneManager.GetManager ().StartCoroutine (GTSceneManager.GetManager().LoadAndGoSceneWithLoading(typeof(FTSceneNewLogin), scene , null));

		ModelManager.GetModelManager().OnPlayerLogout();
		ModelManager.GetModelManager().ClearModels();
	}


	public virtual void onCancelBtnClick() {
		Helper.Log("GameApplicationInformation onCancelBtnClick");
	}

	//获取粘贴板内容
	public virtual string GetClipBoardContent(){
		Helper.Log("GameApplicationInformation GetClipBoardContent");
		// The base class has no clipboard access and always returns an empty string.
		string contentStr = String.Empty;
		Helper.Log ("GetClipBoardContent = " + contentStr);
		return contentStr;
	}

	//设置全屏
	public virtual void SetFullScreen(){
		Helper.Log ("GameApplicationInformation SetFullScreen");
	}


	public virtual string getSDKCardPath(){
		Helper.Log ("GameApplicationInformation getSDKCardPath");
		return String.Empty;
	}
	/////////////////////////麦克风
	
	//开始录音
	public virtual void StartRecord(){
		Helper.Log ("GameApplicationInformation StartRecord");
		
	}
	
	//停止录音
	public virtual void StopRecord(){
		Helper.Log ("GameApplicationInformation StopRecord");
	}
	
	//播放录音
	public virtual void PlayRecord(){
		Helper.Log ("GameApplicationInformation PlayRecord");
	}

	//播放录音回调
	public virtual void PlayRecordStopCallBack(){
		Helper.Log ("GameApplicationInformation PlayRecordStop");
		// The base class records nothing, but playback-stop notices are still passed on to
		// MicroPhoneInput.
		MicroPhoneInput.getInstance().PlayRecordStopCallBack();
	}

	public virtual void ShowAd() {
		Helper.Log ("GameApplicationInfomation ShowAd");
	}

	public virtual void ShakeCallBack() {
		Helper.Log ("GameApplicationInfomation ShakeCallBack");
		// Turns a platform shake notice into an EventShake client event with no payload.
		ClientEvent.singleton().sendEvent(EventId.EventShake, null);
	}

	//本地消息推送
	public virtual void AddLocalNotification(int minutes,int hour,int day,int month,int year,string noticeStr){
		Helper.Log ("GameApplicationInformation SetLocalNotification noticeStr = " + noticeStr + " " + minutes + " " + hour + " " + day + " " + month + " " + year);
	}

	//清除消息推送
	public virtual void ClearAllNotification(){
		Helper.Log ("GameApplicationInfomation ClearAllNotification");
	}



	//加载过渡页
	public virtual void ShowWebView(string url,float x,float y,float width,float height){
		Helper.Log ("GameApplicationInformation ShowWebView");
	}
	
	//关闭过渡页
	public virtual void CloseWebview(){
		Helper.Log ("GameApplicationInformation CloseWebview");
	}
}
