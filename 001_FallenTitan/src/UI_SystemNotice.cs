/*
 * Shows the notice window: the text downloaded by SystemSet_Model goes into a label, and a web
 * view is laid over the webView area. Closing the window removes the web view and notifies
 * ActiveModel.
 */
using System;
using UnityEngine;
using FallenTitan;

public class UI_SystemNotice : MonoBehaviour {
	/// <summary>
	/// Selects between tweening the panel in and showing it at full alpha.
	/// </summary>
	public static bool isFadeIn;
	Transform noticeContent;
	String URL;
	Vector3 leftTop;
	
	// Use this for initialization
	void Start () {
		Transform center = transform.Find("Camera/Panel");
		noticeContent = center.Find("center/noticeContent");
		FTFunctionClass.ChangeLabeText(center, "center/noticeContent", ((SystemSet_Model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_SystemSet)).noticeContent);
		Transform webView = center.Find("center/webView");
		Camera cam = transform.Find("Camera").GetComponent<Camera>();
		// Screen position of the web view area; ClickNotice flips its y because Unity screen
		// points start at the bottom left.
		leftTop = cam.WorldToScreenPoint(webView.position);
		SystemSetting.GetInstance().OpenNoticeNum = 1;
		ClickNotice();
		
		if (isFadeIn) {
			TweenAlpha tween = center.GetComponent<TweenAlpha>();
			tween.enabled = true;
		} else {
			center.GetComponent<UIPanel>().alpha = 1;
		}
	}
	
	void OnDestroy() {
		Wait.stopWait("send");
		GameApplicationInformation.getInstance().CloseWebview();
		ActiveModel model = (ActiveModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Active);
		if (model != null) {
			model.OpenSignSurpriseBNeed();
		}
	}
	
	void CloseWindow(GameObject go) {
		GTWindow win = NGUITools.FindInParents<GTWindow>(gameObject);
		if (win != null) { ZalveFen.GTWindowManager.CloseWindow(ref win); }
	}
	
	void ClickNotice() {
		// The web view is 780 by 388, scaled by screenScale.
		GameApplicationInformation.getInstance().ShowWebView(GetNoticeUrl(), leftTop.x, Screen.height - (int)leftTop.y, 780 * FTSceneManager.screenScale, 388 * FTSceneManager.screenScale);
	}
	
	/// <summary>
	/// Built once and then cached; the current screen width and height are part of the query.
	/// </summary>
	String GetNoticeUrl() {
		if (string.IsNullOrEmpty(URL)) {
			string platform = GameApplicationInformation.getRunTimePlatform().ToString();
			string channel = GameApplicationInformation.getInstance().Channel();
			
			URL = FTClientManager.NoticeServerUrl + "/ttnoticebeat2/noticeapi.php?appid={0}&platform={1}&channel={2}&language={3}&type={4}&servernum={5}&width={6}&height={7}";
			URL = string.Format(URL, 5, platform, channel, 1, 1, 0, Screen.width, Screen.height);
		}
		return URL;
	}
}
