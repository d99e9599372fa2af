/*
 * Result and enemy-status screen for an arena battle. Awake subscribes ShowEnemyInfo to enemy
 * changes, and Start registers this object with the arena model under ShowResult. ShowEnemyInfo
 * fills HP and MP bars, labels and the profession portrait. ShowResult shows the win or lose panel
 * with the prestige gained, and the recorded outcome decides whether CloseWindow tells the model
 * to save before returning to the city.
 */
using UnityEngine;
using ZalveFen;

public class ShowForJJCResult : MonoBehaviour {
	
	private bool now_start;
	
	private int count;
	private int maxcount;
	float m_current_time=0;
	private Arena_info_model arenamodel;
	private bool m_result = false;
	
	private float m_change_time = 1f;
	
	// Use this for initialization
	void Start () {
		
		now_start = false;
		count = 0;
		maxcount = 4;
		arenamodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Arena) as Arena_info_model;
		arenamodel.RegisterViewObject("ShowResult",this.gameObject);
		m_result = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(now_start&&count<maxcount)
		{
			m_current_time+=Time.deltaTime;
			if(m_current_time>=m_change_time)
			{
				m_current_time=0;
				count++;
				BackTimeCount();
			}
			if(count==maxcount)
			{
			}
		}
	}
	
	void Awake()
	{
		// Awake runs before Start, so enemy updates are subscribed before the model registration.
		Arena_battle.ReigisterEnemyChange(ShowEnemyInfo);
	}
	
	void BackTimeCount()
	{
	}
	
	public void ShowEnemyRolepng(Profession profession)
	{
	}
	
	private void ShowResult(arena_result are_result)
	{
		m_result = are_result.success;
		Transform show_result = gameObject.transform.Find("Camera/Anchor/Panel");
		show_result.gameObject.SetActive(true);
		Transform win = show_result.transform.Find("success");
		Transform fail = show_result.transform.Find("lose");
		// Only one of the success and lose panels stays active. On a loss, the line sprite's
		// colour is also changed if that sprite exists.
		if(are_result.success)
		{
			win.gameObject.SetActive(true);
			fail.gameObject.SetActive(false);
		}
		else
		{
			win.gameObject.SetActive(false);
			Transform matching_sprite = fail.transform.Find("Sprite line");
			if(matching_sprite != null)
			{
			FTFunctionClass.ChangeSpriteColor(matching_sprite,true);
			}
			fail.gameObject.SetActive(true);
		}
		
		UILabel prestige_label = show_result.transform.Find("Label prestige").GetComponent<UILabel>();
		// The prestige is always shown with a leading plus sign.
		prestige_label.text = "+"+are_result.prestige.ToString();
	}
	
	public void ShowEnemyInfo(PBMessage.GM_BattleRoleInfo info)
	{
		Transform trans = gameObject.transform.Find("Camera/Anchor/battle/role");
		if(trans!=null)
		{
			if(!trans.gameObject.activeSelf)
			{
				trans.gameObject.SetActive(true);
			}
			string hp_value = info.hp.ToString()+"/"+info.maxHp.ToString();
			string mp_value = info.mp.ToString()+"/"+info.maxMp.ToString();
			Transform hp_label_obj = trans.transform.Find("red");
			Transform mp_label_obj = trans.transform.Find("blue");
			UISprite show_blood_sprite = hp_label_obj.transform.Find("Sprite hp").GetComponent<UISprite>();
			UISprite show_for_blood_sprite = hp_label_obj.transform.Find("Sprite forhp").GetComponent<UISprite>(); 
			UISprite show_blue_sprite = mp_label_obj.transform.Find("Sprite mp").GetComponent<UISprite>();
			UISprite show_for_blue_sprite = mp_label_obj.transform.Find("Sprite formp").GetComponent<UISprite>(); 
			// Bars are filled by ratio: hp 300 of 1200 gives 0.25. A zero current value gives 0
			// without dividing, so an empty bar never divides by its maximum.
			UpdateSprite(show_blood_sprite,((float)info.hp==0)? 0:((float)info.hp/info.maxHp));
			UpdateSprite(show_blue_sprite,((float)info.mp==0)? 0:((float)info.mp/info.maxMp));
			UpdateSprite(show_for_blood_sprite,((float)info.hp==0)? 0:((float)info.hp/info.maxHp));
			UpdateSprite(show_for_blue_sprite,((float)info.mp==0)? 0:((float)info.mp/info.maxMp));
			SetInfo(hp_value,"red/Label hp");
			SetInfo(mp_value,"blue/Label mp");
		    UISprite show_Sprite = trans.transform.Find("role_texture").GetComponent<UISprite>();
			// Profession ids are shifted by one: id 0 selects the sprite "profession_1".
			string spritename = "profession_"+((uint)info.professionID+1).ToString();
			show_Sprite.spriteName = spritename;
		}
	}
	
	private void CloseWindow()
	{
		// Only a win notifies the model with SaveOpen before returning to the city and closing the
		// enclosing window.
		if(m_result)
		{
		arenamodel.notifyfunction("SaveOpen",true);
		}
		FTCharacterManager.GetManager().ReturnCity(false);
		GTWindow obj = NGUITools.FindInParents<GTWindow>(this.gameObject);
		if(obj != null)
		{
		GTWindowManager.CloseWindow(ref obj);
		}
	}
	
	private void SetInfo(string txt, string labelname)
	{
		// Label paths are relative to the role node, and a missing node or UILabel leaves the text
		// unchanged.
		Transform trans = gameObject.transform.Find("Camera/Anchor/battle/role/"+labelname);
		if(trans == null)
		  return;
		GameObject SpriteFrame = trans.gameObject;
		if(SpriteFrame == null)
			return;
		UILabel ui_labelContainer = SpriteFrame.GetComponent<UILabel>();
		if(ui_labelContainer == null)
			return;
		
		ui_labelContainer.text = txt;
	}
	
	void UpdateSprite(UISprite sprite,float scale)
	{
		if(sprite == null)
		 return;
		// Ratios above 1 empty the bar instead of overfilling it.
		if(scale>1)
		{
			sprite.fillAmount = 0;
			return;
		}
		sprite.fillAmount = scale ;
	}
	
	void Return()
	{
		GTScene scene = FTCharacterManager.GetManager().GetScene();
		string names = Localization.Localize("arena sure 6"); 
		GTWindowManager.DialogBox(scene,names , GTDialog.DialogStyle.OKCancel, SureReturn);
	}
	
	void SureReturn(GTDialog dialog, GTDialog.Action action)
	{
		// Only OK returns to the city; Cancel does nothing.
		if(action == GTDialog.Action.OK)
		{
			FTCharacterManager.GetManager().ReturnCity(false);
		}
	}
}
