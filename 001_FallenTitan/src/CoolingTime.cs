/*
 * Locks a button for a cooldown. StarCooling disables its BoxCollider and starts the cooling
 * sprite at full. Update shrinks the sprite and calls EndCooling when the time has passed.
 * EndCooling re-enables the collider, clears the fill and activates the sibling effect named after
 * the number in this object's name.
 */
using UnityEngine;

public class CoolingTime : MonoBehaviour
{	
	private float star_time;
	private UISprite cooling_sprite;
	private bool is_star = false;
	private float remain;
	private float fill;
	
	private BoxCollider img_btn_box;
	private float m_cooling_time = 3.0f;
	
	public bool Is_Star
	{
		get { return is_star; }
	}
	
	// Use this for initialization
	void Start ()
	{
		cooling_sprite = transform.Find ("cooling").GetComponent<UISprite> ();
		
		img_btn_box = transform.GetComponent<BoxCollider> ();
		if(img_btn_box == null) {
			Helper.LogError("CoolingTime.cs img_btn_box is null...");
			return;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (is_star) {
			float ds_time = Time.time - star_time;
			remain = m_cooling_time - ds_time;
			cooling_sprite.fillAmount = remain * fill;
			
			if (ds_time >= m_cooling_time) {
				EndCooling ();
			}
		}
	}
	
	/// <summary>
	/// Example: 4 s gives fill 0.25, so after 1 s remain is 3 and fillAmount is 0.75.
	/// </summary>
	public void StarCooling (int cooling_time)
	{
		img_btn_box.enabled = false;
		is_star = true;
		m_cooling_time = cooling_time;
		star_time = Time.time;
		cooling_sprite.fillAmount = 1;
		fill = 1/m_cooling_time;
	}
	
	private void EndCooling ()
	{
		img_btn_box.enabled = true;
		is_star = false;
		cooling_sprite.fillAmount = 0;

		ShowEffect ();
	}
	
	private void ShowEffect ()
	{
		int checkIndex = GetCheckBoxId (gameObject.name);
		// An index outside 1–6 is logged, but the effect lookup still runs with it.
		if(checkIndex > 6 || checkIndex < 1) {
			Helper.LogError("get index error");
		}
		GameObject OpenEffect_Obj = transform.parent.Find ("Effect/effect_"+checkIndex).gameObject;
		if (OpenEffect_Obj != null) {
			OpenEffect_Obj.SetActive(true);
		}
	}
	
	/// <summary>
	/// Parses the text after the first underscore, so "check_3" gives 3. With no underscore,
	/// IndexOf returns −1 and the whole name is parsed. Null, empty or unparsable names give −1.
	/// </summary>
	public static int GetCheckBoxId (string check_name)
	{
		if (string.IsNullOrEmpty (check_name)) {
			return -1;
		}
		try {
			int wzy = check_name.IndexOf ('_');
			int length = check_name.Length - wzy - 1;
			int roleID = int.Parse (check_name.Substring (check_name.Length - length, length));
			return roleID;
		} catch (System.Exception e) {
			Helper.LogError ("Cannot Convert  " + check_name + e.ToString ());
			return -1;
		}
	}
}
