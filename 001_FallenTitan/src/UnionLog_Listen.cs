/*
 * Drives a union window that lists the union log and the pending join applications, and fades an
 * honor panel in and out. Start finds and hides the row templates, registers this object with the
 * union model under names matching updateUnionLog, updateUI and checkApplyReturn, and asks for the
 * applicant list. Both update handlers rebuild their rows from copies of a template. Applicant
 * rows carry yes/no buttons whose names encode the decision and role id; ClickAudit parses them
 * and sends accept or reject. checkApplyReturn shows the outcome and, on accept, adds the role to
 * union_listen.role_list.
 */
using UnityEngine;
using System.Collections.Generic;
using PBMessage;

public class UnionLog_Listen : MonoBehaviour 
{
	/// <summary>
	/// Keyframes with an out-tangent of 3 at the start and a flat end make the fade rise steeply
	/// and then settle at 1; both fade tweens share this curve.
	/// </summary>
	private static readonly AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe(0f,0f,0f,3f),new Keyframe(1f,1f,0f,0f));
	BaseModel union_model;
	GameObject template_log;
	GameObject template_audit;
	/// <summary>
	/// applay_list and role_list stay index-aligned: row i in applay_list shows role i in
	/// role_list. updateUI rebuilds both together, and removeOneMessage removes from both at the
	/// same index.
	/// </summary>
	List<GameObject> applay_list;
	List<GM_GangRole> role_list;
	public Union_Listen union_listen;
	List<GameObject> log_list;
	/// <summary>
	/// Honor panel that OpenPersent fades in and ClosePersent fades out.
	/// </summary>
	GameObject persent_obj;
	void Start () 
	{
		role_list = new List<GM_GangRole>();
		applay_list = new List<GameObject>();
		log_list = new List<GameObject>();

		template_log = transform.Find("Log/Panel/Table/template").gameObject;
		if(template_log==null)
		{
			Helper.LogError("UnionLog_Listen.cs template_log is error");
			return;
		}
		template_log.SetActive(false);
		template_audit = transform.Find("Applay/Panel/Table/template").gameObject;
		if(template_audit==null)
		{
			Helper.LogError("UnionLog_Listen.cs template_audit is error");
			return;
		}
		template_audit.SetActive(false);
		union_model = ModelManager.GetModelManager().GetModelByName (Model_Type.Model_Union);
		if(union_model==null)
		{
			Helper.LogError("UnionLog_Listen.cs union_model is error");
			return;
		}
		// The names registered here match the handler methods of this class, so the model can
		// deliver the result, log and applicant messages to them.
		union_model.RegisterViewObject ("checkApplyReturn",gameObject);
		union_model.RegisterViewObject ("updateUnionLog",gameObject);
		union_model.RegisterViewObject ("updateUI",gameObject);
		// Asks for the applicant list right away; the roles arrive as a GM_AllGangRole, the type
		// updateUI takes.
		union_model.notifyfunction("SendRequestAllApplyMemberInfo",null);
		if(union_listen==null)
		{
			Helper.LogError("UnionLog_Listen.cs union_listen is error");
			return;
		}
		// union_listen is a public field set outside this class; if it is null, the return above
		// leaves persent_obj unset.
		persent_obj = transform.Find("HonorPanel").gameObject;
	}
	void Update () 
	{
	}
	void updateUnionLog(GM_AllGangLog alllog)
	{
		GameObject null_label = transform.Find("Log/null_label").gameObject;
		// When the log is empty, only the placeholder label is shown and the method returns.
		if(alllog.logs.Count<=0)
		{
			null_label.SetActive(true);
			return;
		}
		null_label.SetActive(false);
		// Walks backwards so that RemoveRange(i,1) never shifts an index the loop has yet to
		// visit. Null entries, already destroyed objects, are skipped here and dropped by the
		// Clear below.
		for(int i=log_list.Count-1;i>=0;i--)
		{
			GameObject item = log_list[i];
			if(item==null)
				continue;
			log_list[i].SetActive(false);
			Destroy(log_list[i]);
			log_list.RemoveRange(i,1);
		}
		log_list.Clear();
		for(int i=0;i<alllog.logs.Count;i++)
		{
			GM_GangLog gangLog = alllog.logs[i];
			GameObject log_obj = Instantiate(template_log) as GameObject;
			// Rows are named by their zero-padded index, e.g. i=7 gives "0000000007", so the names
			// compare in the same order as the log entries.
			log_obj.name = i.ToString("D10");
			log_obj.SetActive(true);
			// Each copy sits under the template's parent with the template's scale and world
			// position; the table reposition below lays the rows out.
			log_obj.transform.parent = template_log.transform.parent;
			log_obj.transform.localScale = template_log.transform.localScale;
			log_obj.transform.position = template_log.transform.position;
			UILabel text = log_obj.transform.Find("text").GetComponent<UILabel>();
			text.text = gangLog.log;
			// Entries over 40 characters are cut to their first 40 plus "...", so a 50-character
			// entry shows as 43 characters.
			if(gangLog.log.Length>40)
				text.text = gangLog.log.Substring (0, 40)+"...";
			UILabel day = log_obj.transform.Find("day").GetComponent<UILabel>();
			day.text  = gangLog.time.ToString();
			log_list.Add(log_obj);
		}
		union_listen.is_update_log = false;
		UITable table = transform.Find("Log/Panel/Table").GetComponent<UITable>();
		// repositionNow asks the table to lay out the new rows on its next update.
		table.repositionNow = true;
	}
	void updateUI(GM_AllGangRole allgangrole)
	{
		UIScrollBar verscroll = transform.Find("Log/Scroll Bar").GetComponent<UIScrollBar>();
		// Every applicant update scrolls the log's scroll bar to 1.0.
		verscroll.scrollValue = 1.0f;
		// Old rows are destroyed and both lists cleared before the empty check, so an empty reply
		// removes every applicant row.
		role_list.Clear();
		foreach(GameObject item in applay_list)
		{
			if(item!=null)
			Destroy(item);
		}
		applay_list.Clear();
		GameObject null_label = transform.Find("Applay/null_label").gameObject;
		if(allgangrole.roles.Count<=0)
		{
			null_label.SetActive(true);
			return;
		}
		null_label.SetActive(false);
		for (int i=0;i<allgangrole.roles.Count;i++)
		{
			GM_GangRole gangrole = allgangrole.roles[i];
			GameObject audit_obj = Instantiate(template_audit) as GameObject;
			// The row is named by roleId; removeOneMessage finds rows by this name.
			audit_obj.name = gangrole.roleId.ToString();
			audit_obj.SetActive(true);
			audit_obj.transform.parent = template_audit.transform.parent;
			audit_obj.transform.localScale = template_audit.transform.localScale;
			audit_obj.transform.position = template_audit.transform.position;
			// Rows are placed 53 units apart going down, e.g. i=2 sits at local y=-106, overriding
			// the copied world position.
			audit_obj.transform.localPosition = Vector3.down*53f*i;
			UILabel nameUI = audit_obj.transform.Find("name").GetComponent<UILabel>();
			nameUI.text = gangrole.name;
			UILabel grade_label = audit_obj.transform.Find("grade").GetComponent<UILabel>();
			grade_label.text = gangrole.lv.ToString();
			UILabel fightval_label = audit_obj.transform.Find("fightval").GetComponent<UILabel>();
			fightval_label.text  = gangrole.power.ToString();
			UILabel fightval_rank_label = audit_obj.transform.Find("fightval_rank").GetComponent<UILabel>();
			fightval_rank_label.text  = gangrole.rank.ToString();
			UILabel professiion_label = audit_obj.transform.Find("professiion").GetComponent<UILabel>();
			// The profession text comes from the localization key "professional " followed by the
			// vocation value.
			professiion_label.text  = Localization.Localize("professional "+gangrole.vocation);
			GTUIImageButton yes_btn = audit_obj.transform.Find("yes").GetComponent<GTUIImageButton>();
			// Button names encode the choice and the role id: "0_" means accept and "1_" means
			// reject, so role 1234 gets "0_1234" and "1_1234". ClickAudit parses these names.
			yes_btn.name = "0_"+gangrole.roleId;
			GTUIImageButton no_btn = audit_obj.transform.Find("no").GetComponent<GTUIImageButton>();
			no_btn.name = "1_"+gangrole.roleId;
			role_list.Add(gangrole);
			applay_list.Add(audit_obj);
		}
		// Removes any UIPanel component the rows carried over from the template.
		DeletePanel();
	}
	void DeletePanel()
	{
		foreach(GameObject obj in applay_list)
		{
			UIPanel panelItem  = obj.GetComponent<UIPanel>();
			if(panelItem!=null)
				Destroy(panelItem);
		}
	}
	void OpenPersent()
	{
		PlayAudio(true);
		DisplayGameObject(persent_obj);
	}
    /// <summary>
    /// 播放打开或关闭窗口音效
    /// </summary>
    /// <param name="isOpen"></param>
    private void PlayAudio(bool isOpen)
    {
        if (isOpen)
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        }
        else
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        }
    }
	void ClosePersent(GameObject btn_obj)
	{
		PlayAudio(false);
		// Resets the pressed button's scale to one before the panel fades out.
		btn_obj.transform.localScale = Vector3.one;
		HiddenGameObject(persent_obj);
	}
	public void UpdateUnionLog()
	{
		// The model is fetched again here, so this method does not depend on Start having stored
		// it.
		union_model = ModelManager.GetModelManager().GetModelByName (Model_Type.Model_Union);
		if(union_model==null)
		{
			Helper.LogError("UnionLog_Listen.cs union_model is error");
			return;
		}
		// Asks for the log; it comes back as a GM_AllGangLog, the type updateUnionLog takes.
		union_model.notifyfunction("SendRequestLog",null);
	}
	void ClickAudit(GameObject btn_obj)
	{
		PlayAudio(true);
		string obj_name = btn_obj.name;
		// For "1_1234", the first character gives 1 (reject) and the text from index 2 gives id
		// 1234. A leading digit other than 0 or 1 sends nothing, and a name that is not in this
		// form makes int.Parse throw.
		int isAgree = int.Parse(obj_name.Substring(0,1));
		int id = int.Parse(obj_name.Substring(2,obj_name.Length-2));
		if(isAgree==0)
		{
			union_model.notifyfunction("SendCheckMemberJoininUnion",id);
		}
		else if(isAgree==1)
		{
			union_model.notifyfunction("SendRejectMemberJoininUnion",id);
		}
	}
	void checkApplyReturn(GM_Result result)
	{
		// The log and the applicant list are requested again for every result, success or failure.
		union_model.notifyfunction("SendRequestLog",null);
		union_model.notifyfunction("SendRequestAllApplyMemberInfo",null);
		string info = string.Empty;
		// A non-negative m_Result is the role id, and userData holds the decision, "0" for accept.
		// On accept, the role is looked up in role_list, its job is set to 3, and it is added to
		// union_listen.role_list.
		if(result.m_Result>=0)
		{
			string id = result.m_Result.ToString();
			int isAgree = int.Parse(result.userData);
			if(isAgree==0)
			{
				GM_GangRole role = getIdPlayer(int.Parse(id));
				// If the accepted role is not in role_list, the error is logged and no prompt is
				// shown.
				if(role==null)
				{
					Helper.LogError("choose applay error...");
					return;
				}
				role.job = 3;
				union_listen.role_list.Add(role);
			}
			// Accept and reject successes show the same localized message.
			info = Localization.Localize("union check pass error 5");
		}
		else if(result.m_Result ==-1)
		{
			info = Localization.Localize("union tickout error 2");
		}
		else if(result.m_Result ==-2)
		{
			info = Localization.Localize("union check pass error 1");
		}
		else if(result.m_Result ==-3)
		{
			info = Localization.Localize("union check pass error 2");
		}
		else if(result.m_Result ==-4)
		{
			info = Localization.Localize("union check pass error 3");
		}
		else if(result.m_Result ==-100)
		{
			info = Localization.Localize("union check pass error 4");
		}
		PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,info);
	}
	/// <summary>
	/// Matches rows by the roleId name given in updateUI. On accept (isAgree 0), it moves the role
	/// at the same index into union_listen.role_list with job 3, then removes the row and the role
	/// at that index.
	/// </summary>
	void removeOneMessage(string Id, int isAgree)
	{
		for(int i=0;i<applay_list.Count;i++)
		{
			GameObject obj = applay_list[i];
			if(obj.name.Equals(Id))
			{
				Destroy(obj);
				if(isAgree==0)
				{
					GM_GangRole role = role_list[i];
					role.job = 3;
					union_listen.role_list.Add(role);
				}
				role_list.RemoveRange(i,1);
				applay_list.RemoveRange(i,1);
			}
		}
	}
	/// <summary>
	/// Linear search of role_list that skips null entries and returns the first role with the given
	/// id, or null.
	/// </summary>
	GM_GangRole getIdPlayer(int id)
	{
		for(int i=0;i<role_list.Count;i++)
		{
			GM_GangRole role = role_list[i];
            if (role != null && role.roleId == id)
            {
                return role;
            }
		}
		return null;
	}
	string LogTime(long time)
	{
		// The value is taken as DateTime ticks (100-nanosecond units since year 1) and formatted
		// like "2000-01-31 13:05:09".
		System.DateTime time_logClass = new System.DateTime(time);
		return time_logClass.ToString ("yyyy-MM-dd HH:mm:ss");
	}
	void HiddenGameObject(GameObject obj)
	{
		UIPanel PanelObj = obj.GetComponent<UIPanel>();
		// A panel already at alpha 0 is deactivated at once, with no tween.
		if(PanelObj.alpha==0)
		{
			obj.SetActive(false);
			return;
		}
		obj.SetActive(true);
		PanelObj.alpha = 0;
		// Any earlier TweenAlpha is destroyed and a fresh one added, so no old settings or
		// callbacks carry over.
		TweenAlpha tw = obj.GetComponent<TweenAlpha>();
		if(tw!=null)
			Destroy(tw);
		tw = obj.AddComponent<TweenAlpha>();
		tw.from = 1;
		tw.to = 0;
		tw.animationCurve = mTweenCurve;
		tw.style = UITweener.Style.Once;
		tw.duration = 0.1f;
		tw.method = UITweener.Method.EaseIn;
		// eventReceiver points at the faded object, so HiddenFinish deactivates it when the 0.1 s
		// tween ends.
		tw.eventReceiver = obj;
		tw.onFinished = HiddenFinish;
	}
	void HiddenFinish(UITweener tweener)
	{
		// Deactivates the object the tween reports, unless eventReceiver is null.
		if(tweener.eventReceiver!=null)
			tweener.eventReceiver.SetActive(false);
	}
	void DisplayGameObject(GameObject obj)
	{
		// The object is activated first and starts at alpha 0; the new tween fades it to 1 over
		// 0.1 s and sets no finish callback.
		obj.SetActive(true);
		UIPanel PanelObj = obj.GetComponent<UIPanel>();
		PanelObj.alpha = 0;
		TweenAlpha tw = obj.GetComponent<TweenAlpha>();
		if(tw!=null)
			Destroy(tw);
		tw = obj.AddComponent<TweenAlpha>();
		tw.from = 0;
		tw.to = 1;
		tw.animationCurve = mTweenCurve;
		tw.style = UITweener.Style.Once;
		tw.duration = 0.1f;
		tw.method = UITweener.Method.EaseIn;
	}
}
