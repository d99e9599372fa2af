/*
 * Static wrappers that forward calls to the host Android activity. The activity is looked up once
 * through UnityPlayer by a lazy init and kept in static fields. Only BPMiniSDKInit and
 * BPInitSinaWeibo run init, so one of them must be called first; the other wrappers use jo
 * directly. The screenshot helpers write under a fixed storage path, and GetInStance creates the
 * single component instance that can host the capture coroutine.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

using System.IO;
using System.Security.Cryptography;

public class BPMiniUnityInterface : MonoBehaviour
{
    private static AndroidJavaClass jc;
    private static AndroidJavaObject jo;

	/// <summary>
	/// Ensures the activity lookup happens at most once per process. The flag is set before the
	/// lookup, so a failed lookup is not retried.
	/// </summary>
	private static bool mIsInit = false;
	private static void init() 
	{
	 	if(!mIsInit)
	 	{
			mIsInit = true;
			jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		}
	}
    
    public static void BPMiniSDKInit(string channelId, int languageId)
    {
        init();
		Helper.Log("BPMiniSDKInit");
				// channelId and languageId are boxed into an object array in that order for the
				// Java method.
				jo.Call("BPMiniSDKInit", new object[]{channelId, languageId});
    }
    
	public static void BPMiniPostUID(string uid)
	{
		jo.Call("BPMiniPostUID", new object[]{uid});
	}  
	public static void BPMiniSetOrientation(int orientation)
	{
		jo.Call("BPMiniSetOrientation", new object[]{orientation});
	}

	public static void BPMiniPostGameRoleInfo(string roleId, string roleName, int serverId, string serverName, int roleLevel)
	{
        Helper.Log("BPMiniPostGameRoleInfo");
		jo.Call("BPMiniPostGameRoleInfo", new object[]{roleId, roleName, serverId, serverName, roleLevel});
	}

	public static void BPMiniAccessForum()
	{
		jo.Call("BPMiniAccessForum", new object[]{});
	}

	public static void BPMiniAccessStrategy()
	{
        Helper.Log("BPMiniAccessStrategy");
		jo.Call("BPMiniAccessStrategy", new object[]{});
	}

	public static void BPMiniAccessOnlineService()
	{
        Helper.Log("BPMiniAccessOnlineService");
		jo.Call("BPMiniAccessOnlineService", new object[]{});
	}



	public static void BPInitSinaWeibo(string appKey, string appSecrect, string appRedirectURI)
	{
		init();
		jo.Call("BPInitSinaWeibo", new object[]{appKey, appSecrect, appRedirectURI});
	}

	public static void BPShowSharePage(string content, string path)
	{
		jo.Call("BPShowSharePage", new object[]{content, path});
	}

	public static string BPGetDocumentPath()
	{
		// Always the same fixed directory ending in a separator, so callers append the bare file
		// name.
		string path = "/mnt/sdcard/";
		
		return path;
	}
	public static void BPAllScreenShot(string filename)
	{
		string path = BPGetDocumentPath()+filename;   
		
		Application.CaptureScreenshot(path);
	}
	public void BPRectScreenShot(string filename, int x, int y, int x_width, int y_height)
	{
	}
	/// <summary>
	/// Must run as a coroutine on a MonoBehaviour, such as the one from GetInStance. Waiting for
	/// the end of the frame means the rendered image is complete before ReadPixels copies the
	/// rectangle.
	/// </summary>
	public IEnumerator getScreenTexture(string filename, int x , int y,int x_width, int y_height)
	{
	yield return new WaitForEndOfFrame();
	// The texture matches the requested rectangle's size. Apply commits the read pixels before PNG
	// encoding.
	Texture2D t = new Texture2D(x_width, y_height, TextureFormat.RGB24, true);
	t.ReadPixels(new Rect(x , y , x_width , y_height ) , 0 , 0 , false );
    t.Apply();
    byte[] byt = t.EncodeToPNG();

	string file = BPGetDocumentPath() +  filename;
	System.IO.File.WriteAllBytes(file,byt);
	}

	private static BPMiniUnityInterface mBPMiniUnityInterface;
	
	/// <summary>
	/// Creates a GameObject carrying this component on first use and returns the same instance
	/// afterwards. Because of Unity's overloaded null check, it also recreates the object after the
	/// old one is destroyed.
	/// </summary>
	public static BPMiniUnityInterface GetInStance()
	{
		if (mBPMiniUnityInterface == null)
		{
			mBPMiniUnityInterface = new GameObject("BPMiniUnityInterface").AddComponent<BPMiniUnityInterface>();
		}
		return mBPMiniUnityInterface;
	}
}
