/*
 * Shows the player's buffs as icon buttons in a table and opens a detail popup for the clicked
 * one. Start hides the template, registers this object with the buff model under four notification
 * names and then requests the buff list. Each buff from PlayerBuffManage that has an icon gets a
 * cloned button named buff_N, and that name is stored on the buff in btn_name so later updates and
 * removals can find the button under Table. Every frame Update counts down each buff's
 * m_existTime, refreshes the popup's time text, and closes the popup when a mouse press lands
 * outside its background.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Buffs_Listen:MonoBehaviour
{
	private BaseModel buffModel;
	private GameObject m_parent_obj;
	private GTUIImageButton m_template_obj;
	
	/// <summary>
	/// Count of buttons ever created. It only grows, so button names stay unique after removals.
	/// </summary>
	private int now_buffNum = 0;
	private Vector3 size_;
	/// <summary>
	/// Buff shown in the detail popup, or null while the popup is closed.
	/// </summary>
	private PlayerBuff nowBuff = null;
	private UIEvent evn;

	public int padding_x = 0;
	public GameObject prompt_obj;
	public Camera m_camera;
	
	// Use this for initialization
	void Start ()
	{
		m_parent_obj = transform.Find ("Table").gameObject;
		if(m_parent_obj == null || prompt_obj == null) {
			Helper.LogError("find clone object fail");
		}
		m_template_obj = transform.Find ("Table/template_buff").GetComponent<GTUIImageButton>();
		m_template_obj.gameObject.SetActive (false);
		
		PlayerBuffManage.GetInterface ();
		
		buffModel = ModelManager.GetModelManager ().GetModelByName (Model_Type.Model_PlayerBuff);
		
		// Without the buff model, no notifications are registered and no buff list is requested.
		if (buffModel == null) {
			return;
		}
		buffModel.RegisterViewObject ("returnPlayerBuffs", this.gameObject);
		buffModel.RegisterViewObject ("notifyAddBuff", this.gameObject);
		buffModel.RegisterViewObject ("notifyRemoveBuff", this.gameObject);
		buffModel.RegisterViewObject ("notifyUpdateBuff", this.gameObject);
		
		buffModel.notifyfunction ("requestPlayerBuff", null);
	}
	
	// Update is called once per frame
	void Update ()
	{
		List<PlayerBuff> list = PlayerBuffManage.GetInterface ().GetPlayerAllBuff ();
		for (int i = 0; i < list.Count; i++) {
			// Example: the buff's time is 10.0 and now is 11.2, so interSecond is 1, time becomes
			// 11.2 and m_existTime drops by one; the extra 0.2 s is not carried forward.
			float cishu = Time.time  - list [i].time;
			float realsecond = cishu;
			int interSecond = (int)realsecond;
			if (interSecond >= 1) {
				list [i].time = Time.time;
				list [i].m_existTime = list [i].m_existTime - 1;
			}
		}
		if (nowBuff != null)
			updateTimeLable (nowBuff);
		
		// The hit rect treats brack's world position as its top-left corner in screen space, with
		// its localScale times screenScale as the size in pixels.
		if (Input.GetMouseButtonDown(0)) {
			if (prompt_obj.activeSelf) {
				Transform brack = prompt_obj.transform.Find ("brack");
				if(brack == null) return;
				Vector3 post = m_camera.WorldToScreenPoint(brack.position);
				float width = (brack.localScale.x)*FTSceneManager.screenScale;
				float height = (brack.localScale.y)*FTSceneManager.screenScale;
				float x = post.x;
				float y = post.y - height;
				Rect rect = new Rect( x,y, width, height);
				Vector2 mousePost = new Vector2(Input.mousePosition.x,Input.mousePosition.y);
				if(!rect.Contains(mousePost)){
					PlayAudio (false);
					prompt_obj.SetActive(false);
					nowBuff = null;
				}
			}
		}

	}
	
	/// <summary>
	/// Adds a button for every buff that has an icon; buffs without an icon get no button.
	/// </summary>
	private void returnPlayerBuffs ()
	{
		List<PlayerBuff> list = PlayerBuffManage.GetInterface ().GetPlayerAllBuff ();
		if (list.Count == 0) {
			Helper.Log (" there is no buff");
			return;
		}
		for (int i = 0; i < list.Count; i++) {
			if(list[i].icon.Equals(String.Empty)) continue;
			AddBuff (i, list [i]);
		}
	}
	
	/// <summary>
	/// Takes the last entry in the manager's list as the newly added buff.
	/// </summary>
	private void notifyAddBuff ()
	{
		List<PlayerBuff> list = PlayerBuffManage.GetInterface ().GetPlayerAllBuff ();
		if (list == null || list.Count <= 0)
			return;
		int index = list.Count - 1;
		if (list[index] == null) {
			return;
		}
		if(list[index].icon.Equals(String.Empty)){
			return;
		}
		AddBuff (index, list [index]);
	}
	
	/// <summary>
	/// A buff without an icon has no button, so it is only removed from the manager. Otherwise the
	/// popup is closed if it is showing this buff, the button is destroyed, the buff is removed and
	/// the table is repositioned.
	/// </summary>
	private void notifyRemoveBuff (int buffId)
	{
		PlayerBuff buff = PlayerBuffManage.GetInterface ().GetPlayerBuff (buffId);
		if (buff == null) {
			Helper.LogError ("remove buff is null");
			return;
		}
		if(buff.icon.Equals(String.Empty)){
			PlayerBuffManage.GetInterface().RemovePlayerBuff(buffId);
			return;
		}
		Transform t = transform.Find ("Table/" + buff.btn_name);
		if (t == null) {
			return;
		}
		if (nowBuff != null && nowBuff.m_buffId == buffId &&prompt_obj.activeSelf) {
			prompt_obj.SetActive(false);
		}
		GameObject obj = t.gameObject;
		Destroy(obj);
		PlayerBuffManage.GetInterface ().RemovePlayerBuff (buffId);
		
		UITable table = m_parent_obj.GetComponent<UITable> ();
		table.repositionNow = true;
	}
	
	/// <summary>
	/// Refreshes the sprite and buffId of the existing button, which is found through the buff's
	/// stored btn_name.
	/// </summary>
	private void notifyUpdateBuff (int buffId)
	{
		PlayerBuff buff = PlayerBuffManage.GetInterface ().GetPlayerBuff (buffId);
		if (buff == null) {
			Helper.LogError ("update buff is null");
			return;
		}
		if(buff.icon.Equals(String.Empty)){
			return;
		}
		GameObject obj = transform.Find("Table/" + buff.btn_name).gameObject;
		
		UISprite spriteBorde = obj.transform.Find("sprite_buff").GetComponent<UISprite>();
		if(buff.icon.Equals(String.Empty))
		{
			Helper.LogError("game.db type_buff icon field is null....");
		}
		spriteBorde.spriteName = buff.icon;
		
		BuffButton scp = obj.transform.GetComponent<BuffButton>();
		scp.buffId = buff.m_buffId;
	}
	
	private void AddBuff (int index, PlayerBuff buff)
	{
		if (buff == null) {
			Helper.LogError ("need add buff is null....");
			return;
		}
		GTUIImageButton btn = Instantiate (m_template_obj) as GTUIImageButton;
		btn.gameObject.SetActive (true);
		btn.EnableAnim (false);
		btn.enabled = true;
		// Names are "buff_1", "buff_2" … in order of creation; btn_name keeps this name for later
		// lookup and removal.
		btn.name = "buff_" + (now_buffNum + 1);
		btn.transform.parent = m_parent_obj.transform;
		btn.transform.localScale = m_template_obj.transform.localScale;
		btn.transform.position = m_template_obj.transform.position;
		
		UISprite spriteBorde = btn.transform.Find ("brack").GetComponent<UISprite> ();
		spriteBorde.spriteName = "buff_frame1";
		
		UISprite spriteBuff = btn.transform.Find ("sprite_buff").GetComponent<UISprite> ();
		if(buff.icon.Equals(String.Empty)){
			Helper.LogError("game.db type_buff icon field is null....");
		}
		spriteBuff.spriteName = buff.icon;
		
		BuffButton scp = btn.transform.GetComponent<BuffButton> ();
		scp.buffId = buff.m_buffId;
		buff.btn_name = btn.name;
		now_buffNum += 1;
		
		UITable table = m_parent_obj.GetComponent<UITable> ();
		table.repositionNow = true;
		// Removes the UIPanel that the clone carries over from the template.
		UIPanel bpanel = btn.GetComponent<UIPanel>();
		Destroy(bpanel);
	}
	
	/// <summary>
	/// The popup starts at 270×95 and grows in height by the description label's height. The
	/// background scale and the BoxCollider use that size, with the collider centred at (x/2, −y/2)
	/// so it extends right and down. Example: a 40-unit description gives 270×135 with centre (135,
	/// −67.5).
	/// </summary>
	public void OnClickBuff (int buffId)
	{
		nowBuff = null;
		nowBuff = PlayerBuffManage.GetInterface ().GetPlayerBuff (buffId);
		if (nowBuff == null) {
			Helper.LogError ("no't find now buff");
			return;
		}
		size_ = new Vector3 (270, 95, 0);
		prompt_obj.SetActive (true);
		
		evn = prompt_obj.transform.GetComponent<UIEvent>();
		// Adds OnClickClose to the popup's UIEvent each time the popup opens.
		evn.addOnClickFun(OnClickClose);
		
		UILabel desLabel = prompt_obj.transform.Find ("text").GetComponent<UILabel> ();
		UILabel nameLabel = prompt_obj.transform.Find ("name").GetComponent<UILabel> ();
		if (nowBuff.m_describe.Equals (String.Empty)) {
			desLabel.text = Localization.Localize("buff 4");
		} else {
			desLabel.text = nowBuff.m_describe;
		}
		float length = desLabel.relativeSize.y * desLabel.transform.localScale.y;
		size_.y += length;
		nameLabel.text = nowBuff.m_buffName;
		nameLabel.color = Color.green;
		
		updateTimeLable (nowBuff);
		
		UISprite brack = prompt_obj.GetComponentInChildren<UISprite> ();
		brack.transform.localScale = size_;
		BoxCollider collider = prompt_obj.GetComponent<BoxCollider> ();
		collider.size = size_;
		collider.center = new Vector3 (size_.x / 2, -size_.y / 2, 0);
	}
	
	void OnClickClose(GameObject obj){
	}
	
	private void updateTimeLable (PlayerBuff buff)
	{
		UILabel timeLabel = prompt_obj.transform.Find ("time").GetComponent<UILabel> ();
		timeLabel.text = StringDay (buff.m_existTime);
		timeLabel.color = Color.red;
	}
	
	/// <summary>
	/// Splits a count of seconds into days, hours, minutes and seconds and leaves out zero parts.
	/// Example: 3725 gives no days, 1 hour (125 left), 2 minutes and 5 seconds, each followed by
	/// its localized unit. Zero or a negative value gives an empty string.
	/// </summary>
	private string StringDay(int seconds)
	{
		string day = Localization.Localize("buff 0");
		string hour = Localization.Localize("buff 1");
		string minute = Localization.Localize("buff 2");
		string second = Localization.Localize("buff 3");

		int days = 24 * 3600;
		int dayRemain = (seconds - (seconds % days)) / days;
		string fday = dayRemain > 0 ? dayRemain.ToString() + day : String.Empty;
		seconds = dayRemain > 0 ? seconds - (dayRemain * 24 * 3600) : seconds;
		int hourRemain = (seconds - (seconds % 3600)) / 3600;
		string fhour = hourRemain > 0 ? hourRemain.ToString() + hour : String.Empty;
		seconds = hourRemain > 0 ? seconds - (hourRemain * 3600) : seconds;
		int minuteRemain = (seconds - seconds % 60) / 60;
		string fminute = minuteRemain > 0 ? minuteRemain.ToString() + minute : String.Empty;
		seconds = minuteRemain > 0 ? seconds - (minuteRemain * 60) : seconds;
		int secondRemian = seconds;
		string ssecond = secondRemian > 0 ? secondRemian.ToString() + second : String.Empty;
		
		string dateString = fday + fhour + fminute + ssecond;
		return dateString;
	}
	
	private void PlayAudio(bool isOpen) {
		if (isOpen) {
			StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		} else {
			StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
		}
	}
}
