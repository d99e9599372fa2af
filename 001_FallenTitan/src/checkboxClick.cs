/*
 * Drives one profession checkbox on the role-creation screen. Start finds the UIRoot and the
 * sprites to change, then shows the ZHANSHI look. When the checkbox is activated, it switches the
 * arrow icons, title sprites and name panel to its own profession and reports the choice to
 * LoginCreatetRoleWindow.
 */
using UnityEngine;



public class checkboxClick : MonoBehaviour 
{
	public PROFESSION profession;
	
	
	public bool clicked;
	private UIRoot result;
	private GameObject colorUp;
	private GameObject colorDown;
	private UISprite title;
	private UISprite titleground;
	private UISprite descripe_txt;
	private LoginCreatetRoleWindow login;
	void Start () 
	{
		clicked = false;
		result = NGUITools.FindInParents<UIRoot>(gameObject);
		colorUp = result.transform.Find("Camera/select_role/Background/Spriteicon").gameObject;
		colorDown = result.transform.Find("Camera/select_role/Background/Spritearrow").gameObject;
		descripe_txt= result.transform.Find("Camera/Panel/Anchor-right/describe/descripe_txt").GetComponentInChildren<UISprite>();
		titleground = result.transform.Find("Camera/Panel/Anchor-right/describe/titleground").GetComponentInChildren<UISprite>();
		title = result.transform.Find("Camera/Panel/Anchor-right/describe/title").GetComponentInChildren<UISprite>();
		login = NGUITools.FindInParents<LoginCreatetRoleWindow>(gameObject);
		Init();
	}
	
	void OnDestroy()
	{
	}
	
	void Init()
	{
		// Every checkbox runs this at Start, so the screen begins on the ZHANSHI look whichever
		// box is shown first.
		colorUpDown(PROFESSION.ZHANSHI);
		changetitle(PROFESSION.ZHANSHI);
		changeName(PROFESSION.ZHANSHI);
	}
	
	
	private void OnActivate(bool is_check)
	{
		// Only a true state acts, and nothing changes when no LoginCreatetRoleWindow parent was
		// found.
		if(!is_check || login == null)
			return;
		
		colorUpDown(profession);
		changetitle(profession);
		changeName(profession);
		if(login!=null)
		{
			login.ClickBoxClick(profession);
		}
		
	}
	
	private void changeName(PROFESSION p)
	{
		// Passing true also returns inactive children, so hidden panels can be found and shown
		// again.
		Transform[] results = result.transform.Find("Camera/select_role/select_role_check").GetComponentsInChildren<Transform>(true);
		foreach(Transform res in results)
		{
			// Children named "roleground" plus a number are all hidden, except the one whose
			// number equals the profession. For example, profession 2 shows roleground2 and sets
			// its sprites to nameBk_2 and name_2. The suffix must parse as an int.
			if((res.name.Length>10)&&(res.name.Substring(0, 10).CompareTo("roleground")==0))
			{
				res.gameObject.SetActive(false);
				if(int.Parse(res.name.Substring(10))==(int)p)
				{
					res.gameObject.SetActive(true);
					FallenTitan.FTFunctionClass.ChangeSprite(res.gameObject.transform.Find("roleline_1").gameObject, "nameBk_"+(int)p);
					FallenTitan.FTFunctionClass.ChangeSprite(res.gameObject.transform.Find("rolename_1").gameObject, "name_"+(int)p);
				}
			}
			
			// For "Checkbox_" children, every other box shows its Background and Sprite, while the
			// selected one hides both.
			if((res.name.Length>9)&&(res.name.Substring(0, 9).CompareTo("Checkbox_") == 0))
			{
				UnityEngine.GameObject back =  res.gameObject.transform.Find("Background").gameObject;
				back.SetActive(true);
				UnityEngine.GameObject temp =  back.transform.parent.Find("Sprite").gameObject;
				if(int.Parse(res.name.Substring(9))== (int)p)
				{
					back.SetActive(false);
					temp.SetActive(false);
				}
				else
				{
					temp.SetActive(true);					
				}
			}
		}
	}
	
	private void colorUpDown(PROFESSION p)
	{
		UISprite colorup = colorUp.GetComponent<UISprite>();
		UISprite colordown = colorDown.GetComponent<UISprite>();
		// Sprite names append the profession's int value, e.g. iconUp_1 and iconDown_1 for value
		// 1.
		FallenTitan.FTFunctionClass.ChangeSprite(colorup.gameObject,"iconUp_"+(int)p);
		FallenTitan.FTFunctionClass.ChangeSprite(colordown.gameObject,"iconDown_"+(int)p);		
	}
	
	private void changetitle(PROFESSION p)
	{
		// The title, its background and the description use the same scheme, e.g. title_1,
		// titleBk_1 and des_1.
		FallenTitan.FTFunctionClass.ChangeSprite(this.title.gameObject, "title_"+(int)p);
		FallenTitan.FTFunctionClass.ChangeSprite(this.titleground.gameObject, "titleBk_"+(int)p);
		FallenTitan.FTFunctionClass.ChangeSprite(this.descripe_txt.gameObject, "des_"+(int)p);
	}
}
