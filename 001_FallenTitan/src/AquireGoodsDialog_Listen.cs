/*
 * Shows a stacked queue of popups for acquired goods or achievements, each cloned from a template
 * under a table. Start finds the template and table and hands AddDialog to AquireGoodsMessage, so
 * incoming messages end up in one of the two AddDialog overloads. A popup added to an empty list
 * is shown at once; later ones are created hidden, and UpdateDisplayDialog then sets is_move.
 * While is_move is set, Update scrolls every visible popup up by one step and shows the next
 * hidden one, repeating until none are hidden. Each popup carries an AquireGoodsDialog script
 * whose deleteDialog callback removes it from dialog_list by name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AquireGoodsDialog_Listen:MonoBehaviour
{
	
	/// <summary>
	/// Distance one scroll step covers in local units; with speed 5 a step takes 15 frames (75 /
	/// 5).
	/// </summary>
	private const int space = 75;
	
	private List<GameObject> dialog_list;
	private GameObject template_obj;
	private UITable table;
	
	/// <summary>
	/// Counts down from 99999 and names each popup as a ten-digit zero-padded string, so the first
	/// is "0000099999" and the next "0000099998"; it is reset to 99999 whenever the list is empty.
	/// </summary>
	private int dialogNum = 99999;
	private int speed = 5;
	/// <summary>
	/// is_move is true while a scroll step is running, and move_num holds the distance moved so far
	/// in that step.
	/// </summary>
	private bool is_move;
	private int move_num;

	void Start ()
	{
		dialog_list = new List<GameObject> ();
		template_obj = transform.Find ("table/template_obj").gameObject;
		table = transform.Find ("table").GetComponent<UITable> ();
	
		if(template_obj == null || table == null){
			Helper.LogError("Dialog template error");
		}
		AquireGoodsMessage.GetInterface().RegisterOneMessage(AddDialog);
		AquireGoodsMessage.GetInterface().successDialog = AddDialog;

	}
	
	// Update is called once per frame
	void Update ()
	{
		if(is_move){
			// move_num goes 5, 10, … 75, and the step ends once it reaches space.
			move_num += speed;
			for(int i=0;i< dialog_list.Count;i++){
				// Hidden popups waiting in the queue are not moved, so they stay at the template
				// position until shown.
				if(!dialog_list[i].activeSelf)
					continue;
				dialog_list[i].transform.localPosition += new Vector3(0,speed,0);
			}
			// At the end of a step the next hidden popup is shown, and UpdateDisplayDialog starts
			// another step if any popup is still hidden.
			if(move_num >= space) {
				move_num = 0;
				is_move = false;
				DisplayNowDialog();
				UpdateDisplayDialog();
			}
		}
	}

	public void AddDialog (int type, long gmId, int packId)
	{
		if(dialog_list.Count == 0) dialogNum = 99999;
		GameObject dialog_obj = Instantiate(template_obj) as GameObject;
		dialog_obj.SetActive(true);
		dialog_obj.name = dialogNum.ToString("D10");
		dialog_obj.transform.parent = template_obj.transform.parent;
		dialog_obj.transform.position = template_obj.transform.position;
		dialog_obj.transform.localScale = template_obj.transform.localScale;
		GTUIImageButton btn = dialog_obj.transform.Find("dialog_btn").GetComponent<GTUIImageButton>();
		String btn_name = string.Empty;
		// Only a popup created into an empty list starts visible; the others wait hidden until a
		// scroll step reveals them.
		if(dialog_list.Count != 0) {
			dialog_obj.SetActive(false);
		}

		// type selects the item record whose icon, colour prefix and name fill the popup.
		Type_Object best_obj = Local_Type_Object.getInstance().GetObj ((uint)type);
		if(best_obj == null){
			Helper.LogError("best equip popup object is error!!!");
		}

		String icon_path = "icon/"+best_obj.m_objecticon;
		UITexture texture = dialog_obj.transform.Find("icon").GetComponent<UITexture>();
		// The icon is loaded asynchronously from the pak through setTexture, so it may appear a
		// few frames after the popup.
		StartCoroutine (setTexture (icon_path,texture));

		UILabel name = dialog_obj.transform.Find("name").GetComponent<UILabel>();
		name.text = best_obj.s_color + best_obj.m_name;
		AquireGoodsDialog dialog_script = dialog_obj.AddComponent<AquireGoodsDialog>();
		dialog_script.duration = 6.0f;
		dialog_script.deleteDialog = DeleteDialog;
		dialog_script.type = type;
		dialog_script.gmId = gmId;
		dialog_script.packId = packId;
		dialog_list.Add(dialog_obj);
		dialogNum--;

		UIButtonMessage btn_scp = btn.gameObject.AddComponent<UIButtonMessage>();
		btn_scp.target = dialog_obj;

		// Subkind 9999 gets the select button, whose click calls ClickSelectSuccess on the popup;
		// any other item gets the equip button with ClickWearEquip, plus the TaskGuide marker
		// while the dress-equip guide is active.
		if (best_obj.m_subkind == 9999) {
			btn_name = "select_btn";
			btn_scp.functionName = "ClickSelectSuccess";
		}else {
			btn_name = "equip_btn";
			btn_scp.functionName = "ClickWearEquip";
			bool has_guide = Guide_Model.GetHasGuide(NewGuidelines.NG_DressEquip);
			if(has_guide){
				GameObject task_guide_obj = dialog_obj.transform.Find("TaskGuide").gameObject;
				task_guide_obj.SetActive(true);
			}
		}

		btn.normalSprite = btn_name;
		btn.hoverSprite = btn_name;
		btn.pressedSprite = btn_name;
		btn.target.spriteName = btn_name;
		btn.name = btn_name;
		UpdateDisplayDialog();
	}

	/// <summary>
	/// Achievement overload: null is ignored, the queuing and naming match the goods overload, and
	/// the goods icon is hidden in favour of achievementicon with a localized title; the
	/// achievement id is stored in type.
	/// </summary>
	public void AddDialog (Achievement_Detail m_Detail)
	{
		if(m_Detail == null)
		{
			return;
		}
		if(dialog_list.Count == 0)
		{
			dialogNum = 99999;
		}
		GameObject dialog_obj = Instantiate(template_obj) as GameObject;
		dialog_obj.SetActive(true);
		dialog_obj.name = dialogNum.ToString("D10");
		dialog_obj.transform.parent = template_obj.transform.parent;
		dialog_obj.transform.position = template_obj.transform.position;
		dialog_obj.transform.localScale = template_obj.transform.localScale;
		Transform achievementicon = dialog_obj.transform.Find("achievementicon");
		if(achievementicon != null)
		{
			achievementicon.gameObject.SetActive(true);
		}
		GTUIImageButton btn = dialog_obj.transform.Find("dialog_btn").GetComponent<GTUIImageButton>();
		String btn_name = string.Empty;
		
		btn_name = "select_btn";
		btn.normalSprite = btn_name;
		btn.hoverSprite = btn_name;
		btn.pressedSprite = btn_name;
		btn.target.spriteName = btn_name;
		btn.name = btn_name;
		
		if(dialog_list.Count != 0)
		{
			dialog_obj.SetActive(false);
		}
		Transform icon = dialog_obj.transform.Find("icon");
		if(icon != null)
			icon.gameObject.SetActive(false);

		UILabel name = dialog_obj.transform.Find("name").GetComponent<UILabel>();
		name.text = m_Detail.name;
		UILabel title = dialog_obj.transform.Find("title").GetComponent<UILabel>();
		title.text = Localization.Localize("get success 0");
		AquireGoodsDialog dialog_script = dialog_obj.AddComponent<AquireGoodsDialog>();
		dialog_script.duration = 6.0f;
		dialog_script.deleteDialog = DeleteDialog;
		dialog_script.type = m_Detail.id;
		dialog_list.Add(dialog_obj);
		dialogNum--;
		
		UIButtonMessage btn_scp = btn.gameObject.AddComponent<UIButtonMessage>();
		btn_scp.target = dialog_obj;
		btn_scp.functionName = "ClickSelectSuccess";
		
		UpdateDisplayDialog();
	}

	/// <summary>
	/// Sets is_move when any popup in the list is inactive and otherwise leaves it unchanged.
	/// </summary>
	private void UpdateDisplayDialog ()
	{
		for(int i=0;i< dialog_list.Count;i++){
			if(!dialog_list[i].activeSelf){
				is_move = true;
				break;
			}
		}
	}

	/// <summary>
	/// Activates only the first inactive popup in list order, so queued popups appear in the order
	/// they were added.
	/// </summary>
	private void DisplayNowDialog ()
	{
		for(int i=0;i< dialog_list.Count;i++){
			if(!dialog_list[i].activeSelf){
				dialog_list[i].SetActive(true);
				break;
			}
		}
	}

	/// <summary>
	/// Called by a popup's own script through deleteDialog and removes list entries whose name
	/// matches.
	/// </summary>
	private void DeleteDialog(String name)
	{
		for(int i=0;i< dialog_list.Count;i++){
			if(dialog_list[i].name.Equals(name)){
				dialog_list.RemoveRange(i,1);
			}
		}
	}

	/// <summary>
	/// Destroys every UIPanel component on obj and its children.
	/// </summary>
	private void DeleteUIPanle(GameObject obj){
		UIPanel[] panel = obj.GetComponentsInChildren<UIPanel>();
		foreach(UIPanel item in panel){
			Destroy(item);
		}
	}

	/// <summary>
	/// Waits for the pak manager to fill a TextureHolder, then assigns that texture with the
	/// Unlit/Transparent Colored shader.
	/// </summary>
	public IEnumerator setTexture (String texturename, UITexture texture)
	{
		
		PakFileManager pFileManger = PakFileManager.getInstance ();
		if (pFileManger == null) {
			yield return 0;
		}
		TextureHolder holder = new TextureHolder ();
		yield return StartCoroutine (pFileManger.getTextureFromPak(texturename, holder));
		texture.mainTexture = holder.m_Texture;
		texture.shader = Shader.Find ("Unlit/Transparent Colored");
	}
}
