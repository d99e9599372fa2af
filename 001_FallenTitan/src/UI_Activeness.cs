/*
 * Drives the activeness window. It registers with the activeness model as the view for
 * "UpdateResult" and "UpdateBoxResult", and builds the threshold markers on the progress bar at
 * start. When the server list arrives, it fills the task list, the digit-sprite score and the box
 * icons. Clicking a task opens the UI_Jump sub-window for the id carried in the clone's name. The
 * box button's state comes from comparing reached thresholds with opened boxes. While that button
 * is black, clicking it only reports the opened count instead of requesting the box dungeon.
 */
using System.Collections.Generic;
using FallenTitan;
using UnityEngine;

public class UI_Activeness : MonoBehaviour
{
	private BaseModel m_model;
	private Transform m_window;
	/// <summary>
	/// Second atlas, taken from the box button sprite, used for task logos whose ids exceed 9.
	/// </summary>
	private UIAtlas atlas2;

	/// <summary>
	/// Opened box count from the last UpdateResult, shown by PromptEnteredBoxFBCount.
	/// </summary>
	private int m_openBoxCount;
	
	private GameObject m_guide_obj;
	/// <summary>
	/// True while the box copy guide hint is showing. It is cleared on the first box click so the
	/// guide is finished only once.
	/// </summary>
	private bool now_guide;

	private void Start()
	{
        // Start stops at the first missing piece, and the window is then left without setup.
        m_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Activeness);
        if (m_model == null)
        {
            Helper.LogError("UI_Activeness.cs m_model is null....");
            return;
        }
		RegisterViewObject();

		m_window = transform.Find("Camera/Anchor/Panel");
        if (m_window == null)
        {
            Helper.LogError("UI_Activeness.cs m_window is null....");
            return;
        }
		m_guide_obj = m_window.Find("TaskGuide").gameObject;
        if (m_guide_obj == null)
        {
            Helper.LogError("UI_Activeness.cs guide_obj is null....");
            return;
        }

		atlas2 = m_window.Find("boxfb/detail").GetComponent<UISprite>().atlas;

		NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_ACTIVE);

		bool bGuide = Guide_Model.GetHasGuide(NewGuidelines.NG_BoxCopy);
		// now_guide remembers the guide state for OnClick_BoxCopy.
		now_guide = bGuide;
		m_guide_obj.SetActive(bGuide);

		Init();
	}
	
	private void OnDestroy()
	{
		UngisterViewObject();
	}

	private void RegisterViewObject()
	{
		// These keys match the names ActivenessModel passes to updateView and the private handlers
		// of the same names below.
		m_model.RegisterViewObject("UpdateResult", gameObject);
		m_model.RegisterViewObject("UpdateBoxResult", gameObject);
	}

	private void UngisterViewObject()
	{
		m_model.UngisterViewObject("UpdateResult", gameObject);
		m_model.UngisterViewObject("UpdateBoxResult", gameObject);
	}

	private void Init()
	{
		// Passes true, the same state UpdateShow uses when no reached box is left unopened.
		BoxButtonState(true);
		InitProgressBar();
	}

	/// <summary>
	/// Each item's index is a local table id. tempSum grows only on completed items, so it ends as
	/// the sum of completed degrees. For example, items worth 10, 20 and 30 with the first two done
	/// give 2/3 completed, a score of 30/60 and a half-filled bar.
	/// </summary>
	private void UpdateShow(List<PBMessage.GM_Activeness_Item> list, int openBoxCount)
	{
		string path = string.Empty;

		int number = 0;					//完成活跃数量
		int total = 0;					//总活跃度

		int currentBoxCondition = 0;	//当前活跃度个数
		int tempSum = 0;				//临时总活跃度
		
		UITable gridTable = m_window.Find("active/content/table").GetComponent<UITable>();
        Transform cloneForm = gridTable.transform.Find("item");
		
		for (int i = 0; i < list.Count; i++)
		{
			PBMessage.GM_Activeness_Item item = list[i];
			
			int index = item.index;
			int curCount = item.curCount;
			int needCount = item.needCount;
			
			Ctype_activevalue local = ActivenessModel.GetLocalActive(index);
			
			int activevalueId = local.m_id;
			string name = local.m_name;
			int degree = local.m_activevalue;
			
			if (curCount >= needCount)
			{
				number++;
			}
			
			// The clone is named by item index so OnClick_ShowSubWindow can parse the id back.
			GameObject obj = MathOperation.Clone(cloneForm, index + string.Empty);
			
			UISprite logo = obj.transform.Find("logo").GetComponent<UISprite>();
			
			// Logos for ids above 9 live in atlas2; lower ids keep the prefab's atlas.
			if (activevalueId > 9)
			{
				logo.atlas = atlas2;
			}
			
			Helper.ChangeSprite(logo.gameObject, "active_" + activevalueId);
			
			UILabel labelName = obj.transform.Find("name").GetComponent<UILabel>();
			labelName.text = name;
			
			UILabel labelDegree = obj.transform.Find("degree").GetComponent<UILabel>();
			labelDegree.text = "+" + degree;
			
			UISprite spriteComplete = obj.transform.Find("complete").GetComponent<UISprite>();
			spriteComplete.gameObject.SetActive(false);
			
			if (curCount >= needCount)
			{
				total += degree;		//总活跃度
				tempSum = total;
				
				spriteComplete.gameObject.SetActive(true);
			}

			UIEventListener.Get(obj).onClick += OnClick_ShowSubWindow;
			
			obj.SetActive(true);
		}
		
		UILabel labelNumber = m_window.Find("number/number").GetComponent<UILabel>();
		labelNumber.text = number + "/" + list.Count;
		
		if (gridTable != null)
		{
			gridTable.Reposition();
		}

		#region 活跃度
		UILabel labelCurDegree = m_window.Find("cur_degree/title").GetComponent<UILabel>();
		labelCurDegree.text = Localization.Localize("Activeness_CurDegree");		//当前活跃度

		// The score is drawn one sprite per character: digits use "degree_00" plus the digit, and
		// "/" uses "degree_100". For example, "30/60" gives degree_003, degree_000, degree_100,
		// degree_006, degree_000.
		string curDegree = tempSum + "/" + ActivenessModel.GetTotalDegree();

		Transform prefab = m_window.Find("cur_degree/number/number");
		UITable numberTable = m_window.Find("cur_degree/number").GetComponent<UITable>();

		for (int j = 0; j < curDegree.Length; j++)
		{
			GameObject clone = MathOperation.Clone(prefab, string.Empty + j);
			
			// Clones are named by character position, and this path lets Helper.ChangeSprite find
			// each clone from this transform.
			path = "Camera/Anchor/Panel/cur_degree/number/" + clone.name;

			string degree = "degree_00" + curDegree.Substring(j, 1);
			
			if (curDegree.Substring(j, 1) == "/")
			{
				degree = "degree_100";
			}
			
			Helper.ChangeSprite(transform, path, degree);

			clone.SetActive(true);
		}
		
		if (numberTable != null)
		{
			numberTable.Reposition();
		}
		#endregion
		
		#region 显示箱子
		// Fill is the completed degree over the table total, for example 30/60 = 0.5.
		float xPos = (float)tempSum / (float)ActivenessModel.GetTotalDegree();
		UISprite foreground = m_window.Find("progress/foreground").GetComponent<UISprite>();
		foreground.fillAmount = xPos;
		#endregion
		
		#region 活跃度文本显示
		// Counts thresholds reached by the completed sum. For example, thresholds 20, 40 and 60
		// with a sum of 30 give 1.
		int currentNumber = 0;

		foreach (int boxCondition in ActivenessModel.GetLocalBoxCondition())
		{
			if (tempSum >= boxCondition)
			{
				currentNumber++;
			}
		}
		
		currentBoxCondition = currentNumber;

		// More reached thresholds than opened boxes means a box is waiting, so the button takes
		// its non-grey state.
		if (currentNumber > openBoxCount)
		{
			BoxButtonState(false);
		}
		else
		{
			BoxButtonState(true);
		}

		// Reached boxes are recoloured with false, then the first openBoxCount boxes with true, so
		// opened boxes end in the later state. Icons are looked up by names that InitProgressBar
		// creates, and openBoxCount must not exceed the threshold count.
		for (int i = 0; i < currentBoxCondition; i++) 
		{
			int activeness = ActivenessModel.GetLocalBoxCondition()[i];
			
			Transform boxicon = m_window.Find("progress/number/" + activeness + "box");
			
			FTFunctionClass.ChangeSpriteColor(boxicon, false);
		}
		
		for (int i = 0; i < openBoxCount; i++) 
		{
			int activeness = ActivenessModel.GetLocalBoxCondition()[i];
			
			Transform boxicon = m_window.Find("progress/number/" + activeness + "box");
			
			FTFunctionClass.ChangeSpriteColor(boxicon, true);
		}
		#endregion
	}

	private void OnClick_ShowSubWindow(GameObject obj)
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

		Transform subWindow = m_window.Find("sub_window");
        if (subWindow == null)
        {
            Helper.LogError("UI_Activeness.cs m_subwindow is null....");
            return;
        }

		UI_Jump window = subWindow.GetComponent<UI_Jump>();
		// The clicked object's name is the item index set in UpdateShow; int.Parse throws if it is
		// not numeric.
		window.UpdateShow(int.Parse(obj.name));

		subWindow.gameObject.SetActive(true);
	}

    #region CPP To CS
    private void UpdateResult(PBMessage.GM_Activeness_Request pdata)
    {
        if (pdata == null)
        {
            Helper.LogError("PBMessage.GM_Activeness_Request pdata is null...");
            return;
        }

        List<PBMessage.GM_Activeness_Item> list = pdata.item;
        int openBoxCount = pdata.openBoxCount;

        // Stored before redrawing so the box prompt can show it later.
        m_openBoxCount = openBoxCount;

        UpdateShow(list, openBoxCount);
    }
	#endregion

	private void OnClick_BoxCopy(GameObject obj)
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));

		// Finishes the box copy guide only on the first click after it was shown.
		if(m_guide_obj != null && now_guide)
		{
			m_guide_obj.SetActive(false);
			NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_BoxCopy);
			now_guide = false;

			ClientEvent.singleton().sendEvent(EventId.HiddenHalleGuide, new UnlockSystemType(54));
		}

		// A black detail sprite makes the click only report the opened count. Otherwise the button
		// is set back to grey before the box dungeon request is sent.
		if (ActivenessTools.IsBlack(m_window.Find("boxfb/detail")))
		{
			PromptEnteredBoxFBCount();
		}
		else 
		{
			BoxButtonState(true);

			RequestOpenBoxCopy();
		}
	}

	private void RequestOpenBoxCopy()
	{
		// The as cast yields null if the registered model is not a ChooseFBModel.
		ChooseFBModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ChooseFB) as ChooseFBModel;
		
		PBMessage.GM_BattlePVE_Request para = new PBMessage.GM_BattlePVE_Request();
		
		para.chapterid = 6;
		para.hardlevel = 0;
		para.PVESceneID = 1501;				//宝箱副本ID
		para.roleid = (uint)FTPlayerLocal.roleInfo.m_RoleID;
		
		model.notifyfunction("RequestOpenBoxCopy", para);
	}

	#region CPP To CS
	private void UpdateBoxResult(PBMessage.GM_Activeness_OpenBox pdata)
	{
		if (pdata == null)
		{
			Helper.LogError("PBMessage.GM_Activeness_OpenBox pdata is null...");
			return;
		}

		int isOk = pdata.isOk;	//是否成功
        int restCount = pdata.restCount;	//剩余次数
		
		// restCount goes to the model's RequestShowCorMark to refresh the badge; an isOk of 0 also
		// shows the opened-count prompt.
		m_model.notifyfunction("RequestShowCorMark", restCount);

		if (isOk == 0)
		{
			PromptEnteredBoxFBCount();
		}
	}
	#endregion

	/// <summary>
	/// Sets both sprites to one colour state. OnClick_BoxCopy reads the detail sprite's colour back
	/// to decide what a click does.
	/// </summary>
	private void BoxButtonState(bool gray)
	{
		Transform boxbg = m_window.Find("boxfb/bg");
		Transform detail = m_window.Find("boxfb/detail");
		
		FTFunctionClass.ChangeSpriteColor(boxbg, gray);
		FTFunctionClass.ChangeSpriteColor(detail, gray);
	}

	private void PromptEnteredBoxFBCount()
	{
		// Uses m_openBoxCount from the last UpdateResult, which is 0 before any reply.
		string text = Localization.Localize("Activeness_BoxCopyEnterSize1") + m_openBoxCount + Localization.Localize("Activeness_BoxCopyEnterSize2");
		PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, text);
	}

	/// <summary>
	/// Places one label, arrow and box per threshold along a 500-unit bar at threshold/total.
	/// Odd-numbered entries go above the bar with the arrow rotated, and even ones go below, so
	/// neighbours alternate sides. For example, threshold 30 of total 60 sits 250 units along.
	/// </summary>
	private void InitProgressBar()
	{
		string path = "progress/number/";

		UILabel prefab = m_window.Find(path + "0").GetComponent<UILabel>();
		UISprite arrow = m_window.Find(path + "arrows").GetComponent<UISprite>();
		UISprite box = m_window.Find(path + "box").GetComponent<UISprite>();

		bool flag = true;
		int number = 0;

		foreach (int boxCondition in ActivenessModel.GetLocalBoxCondition())
		{
			number++;

			float xPos = (float)boxCondition / (float)ActivenessModel.GetTotalDegree();
			float numPos = xPos * 500f;

			float arrowPos = 19f;
			float boxPos = 55f;
			
			GameObject go_number = MathOperation.Clone(prefab.transform, string.Empty + boxCondition);
			GameObject go_arrows = MathOperation.Clone(arrow.transform, boxCondition + "arrows");
			// Box clones are named threshold plus "box", the name UpdateShow looks up later.
			GameObject go_box = MathOperation.Clone(box.transform, boxCondition + "box");
			
			FTFunctionClass.ChangeSpriteColor(go_box.transform, true);

			//设置Label
			UILabel labelNumber = go_number.GetComponent<UILabel>();
			labelNumber.text = boxCondition.ToString();
			SetBarElementPosition(go_number, numPos, 0);

			flag = number % 2 == 0 ? false : true;

			if (flag)
			{
				SetBarElementPosition(go_arrows, numPos, arrowPos);

				Quaternion rotation = go_arrows.transform.localRotation;
				rotation.y = 180;
				go_arrows.transform.localRotation = rotation;

				SetBarElementPosition(go_box, numPos, boxPos);
			}
			else 
			{
				SetBarElementPosition(go_arrows, numPos, -arrowPos);
				SetBarElementPosition(go_box, numPos, -boxPos);
			}
		}
	}

	/// <summary>
	/// Offsets are added to the clone's current local position, so x and y are relative to where
	/// the clone already sits.
	/// </summary>
	private void SetBarElementPosition(GameObject go, float x, float y)
	{
		Vector3 position = go.transform.localPosition;
		position.x += x;
		position.y += y;
		go.transform.localPosition = position;
		go.SetActive(true);
	}
}
