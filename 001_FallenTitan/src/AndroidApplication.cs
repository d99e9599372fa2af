/*
 * Bridges the game's platform layer to the host Android activity. init looks up the current
 * activity through the UnityPlayer class, stores it in a static field and asks it to start the
 * third-party SDK. Nearly every override then forwards one Java method call on that stored object
 * and returns its string result or nothing. Login and payment are handed to the activity, and the
 * login result comes back through LoginCallback, which passes the account to finshLoginWindow and
 * the shared login interface. init must have succeeded before any other member runs, because they
 * all dereference the stored activity.
 */
using UnityEngine;
using FallenTitan;

public class AndroidApplication : GameApplicationInformation {

	/// <summary>
	/// Static, so every instance shares it. It is set only by init on Android, and all the
	/// forwarding methods below rely on it having been set.
	/// </summary>
	private static AndroidJavaObject m_AndroidUnityActivity;

    public AndroidApplication ()
    {
    }

    protected override bool init ()
    {
		// Off Android, init returns false at once and the activity is never looked up.
		if(Application.platform == RuntimePlatform.Android)
		{
            Helper.Log("Application.platform == RuntimePlatform.Android AwyInterface Init");
            Helper.Log("begin get com.unity3d.player.UnityPlayer");
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            // currentActivity is the static field the Unity Android player exposes for its host
            // activity.
            m_AndroidUnityActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (m_AndroidUnityActivity != null)
            {

                    // init's result is the Java side's own boolean from InitThirdSDK, so a false
                    // there makes init fail even though the activity was found.
                    if(m_AndroidUnityActivity.Call<bool>("InitThirdSDK")) 
					{
                    	Helper.Log("InitThirdSDK Success");
                    	return true;
					}
					else
					{
                		Helper.Log("InitThirdSDK Faild");
						return false;                   
					}
            }
            else
            {
                Helper.Log(" get com.unity3d.player.UnityPlayer error");
                return false;
            }
		}
		else
		{
			return false;
		}
    }

	public override string Channel()
	{
        // Channel and GetLoginChannel read two separate values from the activity. Only the login
        // channel is compared in openLoginWindow and passed on by LoginCallback.
        return m_AndroidUnityActivity.Call<string>("GetChannel");
	}

	public override string GetLoginChannel ()
	{
        return m_AndroidUnityActivity.Call<string>("GetLoginChannel");
	}	

	public override string GetAppId()
	{
		return m_AndroidUnityActivity.Call<string>("GetAppId");
	}

	public override string GetAppKey()
	{
		return m_AndroidUnityActivity.Call<string>("GetAppKey");
	}
	
	public override string getDeviceName()
	{
		return m_AndroidUnityActivity.Call<string>("GetDeviceName");
	}
	
	public override string getNetworkType()
	{
		return m_AndroidUnityActivity.Call<string>("getNetWorkType");
	}
	
	public override string getDeviceID()
	{
		return m_AndroidUnityActivity.Call<string>("GetDeviceID");
	}

	public override string getDeviecSystem()
	{
		return m_AndroidUnityActivity.Call<string>("getDeviecSystem");
	}

	public override string getMAC()
	{
		return m_AndroidUnityActivity.Call<string>("GetMACAddress");
	}

    public override bool openPaymentWindow(int money, int count, string orderid)
    {
		
		Helper.Log("AndroidApplication OpenPayMentWindow by money");
		string order_id = orderid;
		// Role, server and guild details are read from the local player state at call time, so
		// they belong to whichever role is current when the window opens.
		string roleid =  FTPlayerLocal.roleInfo.m_RoleID.ToString();
		string rolename = FTPlayerLocal.roleInfo.m_Name;
		int serverid = FTPlayerLocal.areaId;
		string servername = FTPlayerLocal.serverName;
		string clubName = FTPlayerLocal.Instance().gangName;
		string balance = FTPlayerLocal.roleInfo.m_money.ToString();
		Helper.Log("money=" + money + " count=" + count + " orderId" + order_id + " roleId=" + roleid + " roleName=" + rolename + " serverid=" + serverid + " serverName=" + servername);
		
		// The argument order (role id, role name, server id, server name, money, count, order id)
		// must match the Java PayInThirdSDK method. The method returns true once the call is made,
		// not when payment completes.
		m_AndroidUnityActivity.Call("PayInThirdSDK", new object[]{roleid,rolename,serverid,servername,money,count,order_id});

        return true;
    }

    /// <summary>
    /// Reports success without contacting the activity. The lost-order and transaction hooks below
    /// are likewise empty.
    /// </summary>
    public override bool finshPayment(string paymentid)
    {
        return true;
    }


    public override void processLostOrder()
    {
    }

    public override void processOneTransaction(int result)
    {
    }

    public override bool openLoginWindow()
    {
			// A login channel of "cyrirel3" keeps the game's own login screen by clearing
			// EffectFilter.IsDuoKuLogin and using the base implementation. Every other channel
			// hands login to the Java SDK, and its result later arrives through LoginCallback.
			if(m_AndroidUnityActivity.Call<string>("GetLoginChannel")=="cyrirel3")
			{
				Helper.Log("AndroidApplication openLoginWindow Cyrirel3");
				EffectFilter.IsDuoKuLogin = false;
				base.openLoginWindow();
				
				return true;
			}
			else
			{
				Helper.Log("AndroidApplication openLoginWindow");
				m_AndroidUnityActivity.Call("LoginThirdSDK");
				return true;
			}
            
    }

    /// <summary>
    /// Called with the account string after an SDK login. The login channel goes into the password
    /// argument, and the platform number is fixed at 1.
    /// </summary>
    public bool LoginCallback(string user)
    {
        Helper.Log("AndroidApplication Login CallBack 123");
        string platform = GetLoginChannel();
        
        Helper.Log("Awy UserId = " + user + " password="+ "platform=" + platform);
          finshLoginWindow(user, platform, 1);
        
        return true;
    }

    public override bool finshLoginWindow(string user, string password, int platform)
    {
        Helper.Log("AndroidApplication finshLoginWindow");
        Helper.Log("AndroidApplication PlatformLogin  account=" + user);
        // Without a registered login interface there is nowhere to deliver the account, so the
        // method returns false before touching the login UI.
        if (m_login_interface == null)
        {
            Helper.Log("m_login_interface == null");
            return false;
        }
        m_login_interface.ClickLogin(user, password, platform);
        Helper.Log("GameApplicationInfomation setBtnStartVisiable true");
        // Login is expected to be a LoginNormal here. Enabling its start button lets the player
        // continue after the account is handed to the login interface.
        LoginNormal lnor = Login as LoginNormal;
        lnor.setBtnStartVisiable(true);
        Helper.Log("GameApplicationInfomation PlatformLogin end");

     return true;
    }

    public override void uploadRoleInfo(int level, int money, string roleId, string roleName, int serverId, bool iscreaterole)
    {
        Helper.Log("GameApplicationInfomation updateRoleInfo Start");
        // The values go to the Java uploadRoleInfo method in the same order they were received,
        // including iscreaterole.
        m_AndroidUnityActivity.Call("uploadRoleInfo", level, money, roleId, roleName, serverId,iscreaterole);
        Helper.Log("GameApplicationInfomation updateRoleInfo End");
    }
    
    public override void Logout()
    {
        Helper.Log("AndroidApplication Logout");

        m_AndroidUnityActivity.Call("LogoutThirdSDK");
    }
    
    /// <summary>
    /// Reaches the base class logout directly, bypassing the Logout override above, which only asks
    /// the SDK to log out.
    /// </summary>
    public void GameLogout()
    {
        base.Logout();
    }

    public override void onCancelBtnClick()
    {
        Helper.Log("AndroidApplication onCancelBtnClick");
        m_AndroidUnityActivity.Call("onCancelBtnClick");
    }

    public override string GetClipBoardContent()
    {
        Helper.Log("AndroidApplication GetClipBoardContent");
        return m_AndroidUnityActivity.Call<string>("GetClipBoardContent");
    }

    public override void SetFullScreen()
    {
        Helper.Log("AndroidApplication SetFullScreen");
        m_AndroidUnityActivity.Call("setFullScreen");
    }

    public override string getSDKCardPath()
    {
        Helper.Log("AndroidApplication getSDKCardPath");
        return m_AndroidUnityActivity.Call<string>("getSDKCardPath");
    }

    public override void StartRecord()
    {
        Helper.Log("AndroidApplication StartRecord");
        m_AndroidUnityActivity.Call("StartRecord");
    }

    public override void StopRecord()
    {
        Helper.Log("AndroidApplication StopRecord");
        m_AndroidUnityActivity.Call("StopRecord");
    }

    public override void PlayRecord()
    {
        Helper.Log("AndroidApplication PlayRecord");
        m_AndroidUnityActivity.Call("PlayRecord");
    }

    public override void PlayRecordStopCallBack()
    {
        Helper.Log("AndroidApplication PlayRecordStop");
        // The end of playback is reported from the Java side and forwarded here to the microphone
        // input singleton.
        MicroPhoneInput.getInstance().PlayRecordStopCallBack();
    }

    public override void ShakeCallBack()
    {
        Helper.Log("AndroidApplication ShakeCallBack");
        base.ShakeCallBack();
    }

    public override void ShowWebView(string url, float x, float y, float width, float height)
    {
        Helper.Log("AndroidApplication ShowWebView");
        // The URL and rectangle are passed to the activity unchanged; nothing is checked on this
        // side.
        m_AndroidUnityActivity.Call("ShowWebView", url, x, y, width, height);
    }

    public override void CloseWebview()
    {
        Helper.Log("AndroidApplication CloseWebview");
        m_AndroidUnityActivity.Call("CloseWebview");
    }
}
