/*
 * Shows the detail sub-window for one activeness task and arms its jump button. UpdateShow takes a
 * table id and fills the title and four sections from the local row. It then decides whether the
 * jump is allowed: the player's level must reach the open level, and unless the open remark equals
 * the localized all-day text, server time must fall in one of its ";"-separated ranges. When the
 * jump is allowed, the button is recoloured and a UI_GuideBtn performs the jump; otherwise
 * m_nextInform records which message a click shows. Hiding the sub-window strips the guide button
 * so the next task starts greyed.
 */
using UnityEngine;
using System;
using ZalveFen;
using FallenTitan;

public class UI_Jump : MonoBehaviour
{
	/// <summary>
	/// Table id of the task on show.
	/// </summary>
	private int m_curIndex;

	/// <summary>
	/// Reason popped up by a blocked click. It is only overwritten when a later task is blocked, so
	/// it matters only while the button is black.
	/// </summary>
	private ActivenessTools.Inform m_nextInform;

	private bool allopen = false;

	/// <summary>
	/// Removes the guide button and any event listener from the jump object, then greys it,
	/// returning it to the blocked state.
	/// </summary>
	private void Init()
	{
		Transform jump = transform.Find("jump");
		
		UI_GuideBtn guideBtn = jump.GetComponent<UI_GuideBtn>();
		if (guideBtn != null)
		{
			Destroy(guideBtn);
		}
		
		UIEventListener eventListener = jump.GetComponent<UIEventListener>();
		if (eventListener != null) 
		{
			Destroy(eventListener);
		}
		
		JumpButtonState(true);
	}

	public void UpdateShow(int curIndex)
	{
		m_curIndex = curIndex;

		ProcessActiveDetail();
		ProcessJumpButton();
	}

	private void ProcessActiveDetail()
	{
		Ctype_activevalue item = ActivenessModel.GetLocalActive(m_curIndex);

		string name = item.m_name;
		string activecondition = item.m_activecondition;
		string activeremark = item.m_activeremark;
		int openlevel = item.m_openlevel;
		string openremark = item.m_openremark;

		string path =  "text/";

		#region 搜索到文本组件
		UILabel labelTitle = transform.Find(path + "title").GetComponent<UILabel>();
		labelTitle.text = name;

		UITable gridTable2 = transform.Find(path + "content/2").GetComponent<UITable>();
		UITable gridTable3 = transform.Find(path + "content/3").GetComponent<UITable>();
		UITable gridTable4 = transform.Find(path + "content/4").GetComponent<UITable>();
		UITable gridTable5 = transform.Find(path + "content/5").GetComponent<UITable>();

		UILabel labelSubTitle2 = transform.Find(path + "content/2/title").GetComponent<UILabel>();
		UILabel labelSubContent2 = transform.Find(path + "content/2/content").GetComponent<UILabel>();

		UILabel labelSubTitle3 = transform.Find(path + "content/3/title").GetComponent<UILabel>();
		UILabel labelSubContent3 = transform.Find(path + "content/3/content").GetComponent<UILabel>();

		UILabel labelSubTitle4 = transform.Find(path + "content/4/title").GetComponent<UILabel>();
		UILabel labelSubContent4 = transform.Find(path + "content/4/content").GetComponent<UILabel>();
		
		UILabel labelSubTitle5 = transform.Find(path + "content/5/title").GetComponent<UILabel>();
		UILabel labelSubContent5 = transform.Find(path + "content/5/content").GetComponent<UILabel>();
		
		labelSubTitle2.text = Localization.Localize("Activeness_SubExplain");
		labelSubTitle3.text = Localization.Localize("Activeness_SubLevel");
		labelSubTitle4.text = Localization.Localize("Activeness_SubTime");
		labelSubTitle5.text = Localization.Localize("Activeness_SubCondition");

		labelSubContent2.text = activeremark;
		labelSubContent3.text = openlevel + string.Empty;
		labelSubContent4.text = openremark;
		labelSubContent5.text = activecondition + string.Empty;

		if (gridTable3 != null)
		{
			gridTable3.Reposition();
		}

		if (gridTable4 != null)
		{
			gridTable4.Reposition();
		}

		if (gridTable5 != null)
		{
			gridTable5.Reposition();
		}

		if (gridTable2 != null)
		{
			gridTable2.Reposition();
			// Runs after this table lays out, to pin the section 2 title and then relayout the
			// parent table.
			gridTable2.onReposition = onRepositionSubTitle2;
		}
		#endregion
	}

	private void onRepositionSubTitle2()
	{
		string path = "text/";

		UILabel labelSubTitle2 = transform.Find(path + "content/2/title").GetComponent<UILabel>();
		Vector3 position = labelSubTitle2.transform.localPosition;
		// Keeps the local position, with y forced to 0.
		position.y = 0;
		labelSubTitle2.transform.localPosition = position;
		
		UITable rootTable = transform.Find(path + "content").GetComponent<UITable>();
		if (rootTable != null)
		{
			// Asks the parent table to lay out again, so the sections follow the resized section
			// 2.
			rootTable.repositionNow = true;
		}
	}

	private void ProcessJumpButton()
	{
		if (allopen) 
		{
			JumpButtonState(false);
			WindowJump();

			Helper.Log("UI_Jump all open");
		} 
		else 
		{
			Ctype_activevalue item = ActivenessModel.GetLocalActive(m_curIndex);

			int level = item.m_openlevel;
			string remark = item.m_openremark;

			int roleLevel = FTPlayerLocal.roleInfo.m_Level;

			// For example, an open level of 20 at role level 15 gives NoLevel. At level 25, with
			// remark "10:00-12:00;18:00-20:00" and server time 19:00, the second range matches and
			// the jump is armed.
			if (roleLevel < level) 
			{
				m_nextInform = ActivenessTools.Inform.NoLevel;
			} 
			else 
			{
				// Any other remark is parsed as time ranges, and IsInTime throws on a range it
				// cannot parse.
				if (remark != Localization.Localize("Activeness_SubQuanTian")) 
				{
					string[] timeQuantum = remark.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
					
					bool isInRange = false;
					for (int i = 0; i < timeQuantum.Length; i++) 
					{
						if (ActivenessTools.IsInTime(timeQuantum[i])) 
						{
							isInRange = true;
							break;
						}
					}
					
					if (!isInRange) 
					{
						m_nextInform = ActivenessTools.Inform.NoTime;
					} 
					else 
					{
						JumpButtonState(false);
						WindowJump();
					}
				} 
				else 
				{
					JumpButtonState(false);
					WindowJump();
				}
			}
		}
	}

	private void WindowJump()
	{
		Transform jump = transform.Find("jump");

		Ctype_activevalue item = ActivenessModel.GetLocalActive(m_curIndex);

		int guideId = item.m_guideid;
		int guideType = item.m_guidetype;

		UI_GuideBtn guideBtn = jump.GetComponent<UI_GuideBtn>();
		if (guideBtn == null)
		{
			// Reuses an existing UI_GuideBtn or adds one; Init strips it again when the sub-window
			// hides.
			guideBtn = jump.gameObject.AddComponent<UI_GuideBtn>();
		}

		// Guide type 2 uses the overload that takes no type.
		if (guideType == 2)
		{
			guideBtn.Init(guideId, CloseWindow);
		}
		else 
		{
			guideBtn.Init(guideId, guideType, CloseWindow);
		}
	}
	
	/// <summary>
	/// Given to the guide button so a jump closes the window and clears the loading wait.
	/// </summary>
	private void CloseWindow(GameObject go)
	{
		GTWindowManager.closeWindow(go);

		Wait.stopWait("activeness_send_ms");
	}
	
	private void OnClick_Jump()
	{
		// Only a black, blocked button pops up the stored reason.
		if (ActivenessTools.IsBlack(transform.Find("jump/detail"))) 
		{
			ActivenessTools.PopupInform(m_nextInform);
		}
	}
	
	private void HideSubWindow(GameObject go)
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));

		// Resets the button before hiding so the next task does not inherit the previous guide
		// target.
		Init();
		gameObject.SetActive(false);
	}
	
	private void JumpButtonState(bool gray)
	{
		Transform jumpbg = transform.Find("jump/bg");
		Transform detail = transform.Find("jump/detail");
		
		FTFunctionClass.ChangeSpriteColor(jumpbg, gray);
		FTFunctionClass.ChangeSpriteColor(detail, gray);
	}
}
