/*
 * Drives a skill slot's cooldown display. CoolingStar hides the skill button and shows the cooling
 * sprite and a countdown label. Update then shrinks the fill and updates the seconds until the
 * time has passed, when CoolingEnd restores the button and asks MainEffectManage to show the
 * slot's effect. Start also shows a new-skill effect for slots 0–3 that PlayerSkillManager marks
 * as new.
 */
using UnityEngine;

public class CoolingSkill : MonoBehaviour{
	public int postion; //技能槽位置下标
	public float cooling_time = 0;//冷却时间
	public bool is_star = false;//是否开始播放冷却
	private float now_time = 0;//当前冷却时间
	private float remain = 0;//剩余冷却时间
	public bool is_show;//是否打开提示
	private UISprite cooling_sprite;//冷却精灵
	private GameObject texture_btn;//技能图片按钮
	private UILabel cooling_txt;
	private bool is_play;
	private int now_play_num;

	// Use this for initialization
    void Start() {

		// Newskillpos is read only for slot indices below 4.
		if (postion < 4) {
			bool is_new = PlayerSkillManager.GetManager().Newskillpos[postion];
			if (is_new) {
				Vector3 pos = this.transform.position;
				pos.z = 0;
				MainEffectManage.GetInstantiation().displayNewSkill("skill_6", true, pos);
			}
		}

		texture_btn = transform.Find ("texture_btn").gameObject;
		if(texture_btn == null){
			Helper.LogError("CoolingSkill.cs texture_btn is null....");
			return;
		}
		
		cooling_txt = transform.Find ("cooling_text").GetComponent<UILabel>();
		if (cooling_txt == null){
			Helper.LogError("CoolingSkill.cs cooling_txt is null....");
			return;
		}
		cooling_txt.gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {

		if (is_star) {
			if(cooling_sprite == null){
				return;
			}
			// Example: for a 6 s cooldown with 1.5 s elapsed, remain is 4.5 and the fill is 4.5 ×
			// (1/6) = 0.75.
			float full_sprite = 1 / cooling_time;
			float ds_time = (Time.time - now_time);
			remain = cooling_time - ds_time;
			cooling_sprite.fillAmount = remain * full_sprite;

			int remain_time = CorrectToSecond (remain);
			// Each time the shown second reaches a new multiple of three, is_play is set again, so
			// a press at that point plays the cooldown sound again.
			if(remain_time % 3 == 0 && remain_time != now_play_num) {
				now_play_num = remain_time;
				is_play = true;
			}
			cooling_txt.text = remain_time.ToString ();

			if (ds_time >= cooling_time) {
				CoolingEnd();
			}
		}
	}
	
	public void CoolingStar (float coolTime)
	{
		// A zero cooldown becomes 0.3 s, which avoids dividing by zero in Update and still shows
		// the cooldown briefly.
		if(coolTime == 0){
			cooling_time = 0.3f;
		}else{
			cooling_time = coolTime;
		}
		now_time = Time.time;
		texture_btn.SetActive(false);
		cooling_txt.gameObject.SetActive(true);
		GameObject obj = transform.Find ("cooling").gameObject;
		obj.SetActive (true);
		cooling_sprite = transform.Find ("cooling").GetComponent<UISprite> ();
		is_star = true;
		is_play = true;
	}
	
	public  void CoolingEnd ()
	{
		is_play = false;
		is_star = false;
		now_time = 0;
		remain = 0;
		cooling_txt.gameObject.SetActive(false);
		MainEffectManage.GetInstantiation().notifyDisplayMainEffect ("skill_"+postion.ToString(),true);
		texture_btn.SetActive (true);
		GameObject obj = transform.Find ("cooling").gameObject;
		obj.SetActive (false);
	}

	/// <summary>
	/// Cuts the time to hundredths and adds one to the whole seconds: 4.5 gives 5 and 0.004 gives
	/// 1, so the label never shows 0 while cooling.
	/// </summary>
	private int CorrectToSecond (float time)
	{
		int hundredths = (int)(time * 100);
		time = hundredths/100.0f;
		return (int)time + 1;
	}

	void OnPress(bool is_press){
		if(is_press && is_play){
			is_play = false;
			StartCoroutine(AudioManager.singleton().playEff("uieffect/coolTime.mp3"));
		}
	}
}
