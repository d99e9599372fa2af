/*
 * Switches between the task, pet and team panels. Each Show method swaps sprites so the chosen tab
 * looks selected and the other two do not. It then activates the chosen panel and deactivates the
 * other two.
 */
using UnityEngine;

public class Suspension : MonoBehaviour
{
	private GTUIImageButton taskButton;									// 任务的按钮
	private GTUIImageButton petButton;									// 宠物的按钮
	private GTUIImageButton teamButton;									// 队伍的按钮

	private GameObject taskObj;											// 任务的GameObject
	private GameObject petObj;											// 宠物的GameObject
	private GameObject teamObj;	 										// 队伍的GameObject

	void Start ()
	{
		init();
	}

	//初始化
	private void init()
	{
		// Each lookup runs only while its field is unset, so a repeated init call looks nothing up
		// again.
		if(taskButton == null)
		{
			taskButton = transform.Find("top/Image Button (task)").GetComponent<GTUIImageButton>();
		}
		if(petButton == null)
		{
			petButton = transform.Find("top/Image Button (pet)").GetComponent<GTUIImageButton>();
		}
		if(teamButton == null)
		{
			teamButton = transform.Find("top/Image Button (team)").GetComponent<GTUIImageButton>();
		}
		if(taskObj == null)
		{
			taskObj = transform.Find("task").gameObject;
		}
		if(petObj == null)
		{
			petObj = transform.Find("pet").gameObject;
		}
		if(teamObj == null)
		{
			teamObj = transform.Find("team").gameObject;
		}
	}

	private void ShowTask()
	{
		UpdateButton(taskButton, petButton, teamButton);
		EnableObject(taskObj, petObj, teamObj);
	}

	private void ShowPet()
	{
		UpdateButton(petButton, taskButton, teamButton);
		EnableObject(petObj, taskObj, teamObj);
	}

	private void ShowTeam()
	{
		UpdateButton(teamButton, taskButton, petButton);
		EnableObject(teamObj, taskObj, petObj);
	}

	/// <summary>
	/// Swaps the normal and pressed sprites, and sets hover and the shown sprite to the old pressed
	/// one; two calls restore the button.
	/// </summary>
	private void UpdateButton(GTUIImageButton button)
	{
		//按钮控制交互  
		if(button == null)
			return;
		string temp = button.normalSprite;
		button.normalSprite = button.pressedSprite;
		button.hoverSprite = button.pressedSprite;
		button.target.spriteName = button.pressedSprite;
		button.pressedSprite = temp;
	}

	private void UpdateButton(GTUIImageButton selected, params GTUIImageButton[] unselected)
	{
		// A normal sprite ending in 1 marks an unselected look and one ending in 2 a selected
		// look, so each button is toggled only when it shows the wrong state.
		if(selected != null && selected.normalSprite.EndsWith("1"))
		{
			UpdateButton(selected);
		}
		foreach(GTUIImageButton temp in unselected)
		{
			if(temp.normalSprite.EndsWith("2"))
			{
				UpdateButton(temp);
			}
		}
	}

	private void EnableObject(GameObject selected, params GameObject[] unselected)
	{
		// Changes active state only when it differs from the wanted one.
		if(selected != null && !selected.activeSelf)
		{
			selected.SetActive(true);
		}
		foreach(GameObject temp in unselected)
		{
			if(temp.activeSelf)
			{
				temp.SetActive(false);
			}
		}
	}
}
