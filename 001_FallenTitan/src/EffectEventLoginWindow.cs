/*
 * Sets this object's viewport height to the screen height divided by the scene scale. It then
 * hooks the server panel's alpha tween so that, when the tween ends, ShowPanelServer calls
 * SetCameraDepthBigOneToUI(false) on this object's GTUIEffectCameraAdapter.
 */
using UnityEngine;

public class EffectEventLoginWindow : MonoBehaviour 
{
	
	void Start () 
	{
        UIViewport viewport = gameObject.GetComponent<UIViewport>();
        if (viewport != null)
        {
            viewport.fullSize = Screen.height / FTSceneManager.screenScale;
        }

		GameObject serverListPanel = transform.parent.Find("Camera/PanelServer").gameObject;
		TweenAlpha tweenAlpha = serverListPanel.GetComponent<TweenAlpha>();
		if(tweenAlpha != null)
		{
			tweenAlpha.eventReceiver = gameObject;
			// The tween calls the method with this name on eventReceiver, so renaming
			// ShowPanelServer silently breaks the hook.
			tweenAlpha.callWhenFinished = "ShowPanelServer";
		}
	}
	
	public void ShowPanelServer(UITweener tween)
	{
		GameObject eventObj = gameObject;
		if( eventObj == null )
		{
			return;
		}
		GTUIEffectCameraAdapter uiEffectCameraDepth = eventObj.GetComponent<GTUIEffectCameraAdapter>();
		if(uiEffectCameraDepth == null)
		{
			return;
		}
		uiEffectCameraDepth.SetCameraDepthBigOneToUI(false);
	}
}
