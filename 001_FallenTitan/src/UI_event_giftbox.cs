/*
 * Runs a gift box opening window in rounds. In each round a progress bar fills over timed steps,
 * and then a use request goes to the goods-use model. When items arrive, updategiftboxgoods plays
 * an effect, shows the items and then either starts another round or closes the window, so the box
 * opens as many times as giftboxmanager reports. Start registers this object with the model under
 * two names that match method names here, then launches the first round. OnDestroy clears the
 * manager's window reference.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;
using PBMessage;

public class UI_event_giftbox : MonoBehaviour {
	/// <summary>
	/// True while the progress loop of a round should keep running; it is cleared once the request
	/// is sent.
	/// </summary>
	private bool conect= false;
	private float opentime=0;
	private float starttime=0;
	GameObject slider;
	private GameObject m_Achor=null;
	BaseModel bagmodel;
	public GoodsInfo m_goodsinfo=new GoodsInfo();
	/// <summary>
	/// Rounds left; read from giftboxmanager in Start and lowered by one after each batch of items.
	/// </summary>
	private int m_times = 1;

	// Use this for initialization
	void Start ()   {
		GameObject extract=transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract").gameObject;
		GameObject buyword=transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract/Btn_cancel").gameObject;
		Transform tips=transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract/tips");
		Transform downtime=transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract/Progress Bar Count");
		m_Achor = transform.Find("Camera/Anchor").gameObject;
		downtime.gameObject.SetActive(false);
		tips.gameObject.SetActive(false);
		buyword.SetActive(true);
		extract.SetActive(true);
		slider = transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract/Progress Bar").gameObject;
		if(slider != null){
			slider.GetComponent<UISlider>().sliderValue = 0;
		}
		bagmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoodsUse);
		if(bagmodel != null)
		{
			bagmodel.RegisterViewObject("CloseWishGiftBoxWindow",gameObject);
			bagmodel.RegisterViewObject("updategiftboxgoods",gameObject);
		}

		m_times = giftboxmanager.GetInstance().GetGoodsUseTimes ();

		UI_tween_style.GetInstance().Dialog_TweenStyle(m_Achor);

		openextractUI ();
		StartCoroutine (ReadingSilderLine ());

	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Each step waits 0.01 seconds and adds 0.1 to starttime. With opentime 6 the bar is at 0.5
	/// after about 30 steps and full after about 60. The request is then sent once and the loop
	/// ends.
	/// </summary>
	IEnumerator ReadingSilderLine() {
		while (conect) {
			yield return new WaitForSeconds(0.01f);
			if(starttime<=opentime)
			{

				slider.GetComponent<UISlider>().sliderValue = starttime/opentime;
				starttime+=0.1f;
			}
			else
			{
				slider.GetComponent<UISlider>().sliderValue = 1;
				sendUsewishboxmsg();
				conect=false;
				
			}
		}
	}
	private void Btn_opengiftboxCancel(){
		gameObject.SetActive (false);
	} 
	
	private void Btn_opengiftboxSure()
	{
		gameObject.SetActive (false);
		slider.GetComponent<UISlider>().sliderValue = 0;
		
	}
	
	/// <summary>
	/// With m_times at 3, this runs three rounds and then closes the window. A null list leaves the
	/// window open and starts no new round.
	/// </summary>
	private IEnumerator updategiftboxgoods(List<GM_Object> infolist)
	{
		start_play_animation ();
		// Lets the effect play before the received items are shown.
		yield return new WaitForSeconds(1.5f);
		if(infolist!=null)
		{
			GoodsRecieveManager.GetManager().DialogPosition = 210f;
			GoodsRecieveManager.GetManager().OpenGoodsRecieveUI(infolist);
			m_times --;
			if(m_times >0)
			{
				openextractUI();
				StartCoroutine(ReadingSilderLine());
			}
			else
			{
				ZalveFen.GTWindowManager.closeWindow (gameObject);
			}
		}
	}
	
	private void Btn_ExitOnclicked()
	{

		StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));

		// Exit does nothing for this one type id.
		if(giftboxmanager.GetInstance().m_ObjInfo.typeid == 1308230044)
			return;
		ZalveFen.GTWindowManager.closeWindow(gameObject);
	}
	
	
	/// <summary>
	/// Sets conect and resets the timer before the coroutine starts, because ReadingSilderLine ends
	/// at once while conect is false.
	/// </summary>
	private void openextractUI()
	{
		opentime=6;
		starttime=0;
		conect=true;
		GameObject wishbox = transform.Find("Camera/Anchor/Panel wishbox").gameObject;
		GameObject extract=transform.Find("Camera/Anchor/Panel wishbox/wishgiftbox_extract").gameObject;
		wishbox.SetActive(true);
		extract.SetActive(true);

		PlayGiftboxAnimation (true);
		
	}
	
	private void sendUsewishboxmsg()
	{
		GoodsInfo info = giftboxmanager.GetInstance().m_ObjInfo;
		if(null == info)
			return;
		BaseModel model=ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoodsUse);
		if (model != null) {
			model.notifyfunction("SendGiftboxUseRequest",info);
		}

	}

	/// <summary>
	/// Stops the spin and shows a copy of the effect object under the same parent and with the same
	/// position and scale.
	/// </summary>
	private void start_play_animation(){
		PlayGiftboxAnimation (false);
		Transform effect = transform.Find ("effectCamera/effectAnchor/26_02");
		if(null != effect)
		{
			GameObject clone = Object.Instantiate (effect.gameObject) as GameObject;
			clone.transform.parent = effect.parent;
			clone.transform.localPosition = effect.localPosition;
			clone.transform.localScale = effect.localScale;
			clone.SetActive (true);
		}
	}

	void CloseWishGiftBoxWindow()
	{
		ZalveFen.GTWindowManager.closeWindow (gameObject);
	}

	/// <summary>
	/// True turns on the rotation tween and plays a sound; false turns it off and resets the icon's
	/// rotation to zero.
	/// </summary>
	private void PlayGiftboxAnimation(bool flag)
	{
		Transform icon = transform.Find ("Camera/Anchor/Panel wishbox/wishgiftbox_extract/giftboxpicture");
		if (null != icon) {
			TweenRotation tr = icon.GetComponent<TweenRotation>();
			if(null != tr)
			{
				tr.enabled = flag;
			}
			if(!flag)
			{
				icon.localEulerAngles = Vector3.zero;
			}
			else
			{
				StartCoroutine(AudioManager.singleton().playEff("uieffect/10093.mp3"));
			}
		}
	}

	/// <summary>
	/// Clears the manager's reference so that it no longer points at this destroyed window.
	/// </summary>
	void OnDestroy(){

		giftboxmanager.GetInstance ().Getwindow = null;

	}
	
}
