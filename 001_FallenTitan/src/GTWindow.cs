/*
 * Describes one UI window's stacking layer; enabling it places the window and its camera in depth
 * by layer and lets its UI cameras receive UI-layer events.
 */
using UnityEngine;
using ZalveFen;

public class GTWindow : MonoBehaviour {

	public enum WindowLayer
	{
		Base,
		Window,
		SubWindow,
		GrandsonWindow,
        Dialog,
		Info,
        Loading,
        DroppedReconnection,
	}
	
	public WindowLayer winLayer;
	public GTScene scene;
    public bool  stopBackLayerEvent=true;

	public void SetImageButtonDelegate(GTUIImageButton.Delegate del)
	{
		GTUIImageButton[] btns = gameObject.GetComponentsInChildren<GTUIImageButton>(true);
		foreach (GTUIImageButton btn in btns)
			btn.SetDelegate(del);
	}

	public void SetCameraClearFlags(CameraClearFlags flag)
	{
		Camera cam = gameObject.GetComponentInChildren<Camera>();
		cam.clearFlags = flag;
	}

	public void Enable(bool enable)
	{
		if (enable)
		{
			// Higher layers sit further along -z; Dialog (index 4) goes to z = -20.
			transform.position = (-4 * ((int) winLayer + 1)) * Vector3.forward;
		}
		else
		{
			transform.position = Vector3.zero;
		}

		Camera cam = gameObject.GetComponentInChildren<Camera>();
		if (cam == null)
			return;

		cam.enabled = enable;
		// Each layer adds 100 to the camera depth, so higher layers draw on top.
		cam.depth = GTWindowManager.UI_CAMERA_DEPTH_BASE + (int) winLayer * 100;

		RecieveEvent(enable);
	}
	public void RecieveEvent(bool recv)
    {
		UICamera[] cams = gameObject.GetComponentsInChildren<UICamera>(true);
        foreach (UICamera cam in cams)
            cam.eventReceiverMask = recv ? GTSceneManager.GetLayerMask(GTSceneManager.LAYER.UI) : 0;
    }

	public static int Comparision(GTWindow x, GTWindow y)
	{
		// Returns y minus x, so sorting puts higher layers first.
		return (int)y.winLayer - (int)x.winLayer;
	}

	virtual protected void OnDestroy()
	{
        Helper.Log("ondestroy");

        //移除所有依赖
        GTWindowManager.UnloadDependAssets(this);
    }
}
