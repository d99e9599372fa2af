/*
 * Drives the union application list. On start it asks the union model for the union list and
 * registers this object for four reply names, which equal handler methods below. A list reply is
 * copied into gang_list, sorted by rank and cloned into one row per union from a hidden template.
 * Row buttons are renamed with the union's gmid so that click handlers can parse it back. The
 * isApply flags and applay_num decide each button's sprite and whether the fast-join button shows.
 * A new union name is checked locally, then confirmed in a dialog before the create request goes
 * out.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;
using PBMessage;
using ZalveFen;

public class ApplyUnion_Listen :MonoBehaviour
{
    private const int onePage_num = 5;
    private BaseModel union_Model;
    private GameObject m_template_obj;
    private GameObject union_dialog_obj;


    /// <summary>
    /// Union entries from the last non-empty reply, kept in ascending rank order by cocktailSort.
    /// isApply == 0 marks a union this player has applied to; it sets the button look and decides
    /// whether a click cancels or applies.
    /// </summary>
    private List<GM_GangInfo> gang_list;
    /// <summary>
    /// Pending application count. It rises for each applied row drawn and each successful join, and
    /// falls on each successful cancel. At 3 or more the fast-join button is hidden.
    /// </summary>
    private int applay_num = 0;
    /// <summary>
    /// Holds the leader picked in ClickLookLeader until CallbackOpenEmail can pass it to the email
    /// window.
    /// </summary>
    private string leadername = string.Empty;
	/// <summary>
	/// Button name of the union last acted on, in the form apply_&lt;gmid&gt;. updateAllUnion
	/// parses the gmid out of it.
	/// </summary>
	private string now_applayName = string.Empty;
	private string unionName = string.Empty;

    void Start()
    {
		NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_GUILD);
        gang_list = new List<GM_GangInfo>();
        m_template_obj = transform.Find("Camera/Panel/Panel-content/grid/m_template_obj").gameObject;
        if (m_template_obj == null)
        {
            Helper.LogError("Union Apply in error");
        }
        // The template is only a clone source, so it stays hidden.
        m_template_obj.SetActive(false);

        union_dialog_obj = transform.Find("Camera/Panel/Panel-Common/Panel-Confirm").gameObject;
        // The dialog is switched on briefly because GetComponentsInChildren skips inactive objects
        // by default. Animation is then turned off on each of its buttons, and the dialog is
        // hidden again.
        union_dialog_obj.SetActive(true);
        GTUIImageButton[] buttons = union_dialog_obj.GetComponentsInChildren<GTUIImageButton>();
        foreach (GTUIImageButton btn in buttons)
        {
            btn.EnableAnim(false);
        }
        union_dialog_obj.SetActive(false);

		union_Model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union);
		if (union_Model == null)
		{
			return;
		}
		// These four names equal handler methods of this class, so they must be kept in step with
		// those method names.
		union_Model.RegisterViewObject("returnAllGangInfo", gameObject);
		union_Model.RegisterViewObject("JoininUnionReturn", gameObject);
		union_Model.RegisterViewObject("CreateUnionReturn", gameObject);
		union_Model.RegisterViewObject("returnCancleResult", gameObject);
		union_Model.notifyfunction("SendRequestAllUnionInfo", null);
    }

    // Update is called once per frame
    void Update()
    {

    }
	/// <summary>
	/// Toggles an application for the row button named apply_&lt;gmid&gt;. If gang_list shows that
	/// union as already applied to (isApply == 0), a cancel request is sent; otherwise a join
	/// request is sent.
	/// </summary>
	private void ClickApplayUnion(GameObject obj)
	{
        PlayAudio(true);
		long gmid =GetGmId(obj.name);
		
		now_applayName = obj.name;
		for (int i = 0; i < gang_list.Count; i++)
		{
			if (gang_list[i].isApply == 0 && gang_list[i].gmid == gmid)
			{
				union_Model.notifyfunction("SendCancleRequest",gmid);
				return;
			}
		}					
			union_Model.notifyfunction("SendReuestJoininUnion", gmid);
		
	}
	/// <summary>
	/// On m_Result 0, lowers the count and rebuilds the button name from userData, treated as the
	/// gmid. It marks that union not applied with state -1 and turns its button back to
	/// apply_union. Example: userData 42 gives apply_42, which updateAllUnion parses back to 42.
	/// </summary>
	private void returnCancleResult(GM_Result result)
	{
		if (result.m_Result == 0)
		{
			applay_num--;
			now_applayName = "apply_"+result.userData;
			updateAllUnion(-1);
			UpdateApplyButton(now_applayName,"apply_union");
			if(applay_num >=3)
			{
				setFastTrackButton(false);
			}else
			{
				setFastTrackButton(true);
			}
		}else
		{
			Helper.LogError("cancle union lose");
		}
	}
    /// <summary>
    /// Applies to one union picked at random. Integer Random.Range excludes its upper bound, so
    /// index stays inside gang_list. If the pick is a union already applied to, the click does
    /// nothing and no other union is tried.
    /// </summary>
    private void ClickFastTrack()
    {
        PlayAudio(true);

		if (gang_list.Count == 0)
		{
			return;
		}
		int index = UnityEngine.Random.Range(0,gang_list.Count);
		if (gang_list[index].isApply != 0)
		{
			now_applayName = "apply_"+gang_list[index].gmid.ToString();
			union_Model.notifyfunction("SendReuestJoininUnion", gang_list[index].gmid);
		}
    }
    /// <summary>
    /// Look buttons are named looks_&lt;gmid&gt;. That prefix has the same six characters as
    /// apply_, so GetGmId parses it too: looks_42 gives 42. The first union with that gmid supplies
    /// the leader name.
    /// </summary>
    private void ClickLookLeader(GameObject obj)
    {
        PlayAudio(true);
        long gmid = GetGmId(obj.name);
        for (int i = 0; i < gang_list.Count; i++)
        {
            if (gmid == gang_list[i].gmid)
            {
                contractUnionBoss(gang_list[i].leaderName);
                break;
            }
        }
    }

    /// <summary>
    /// Checks the typed name before any confirmation. An empty name reports local code 8 and a name
    /// over 7 characters reports code 7 through CreateUnionReturn, and nothing is sent.
    /// </summary>
    private void ClickCreatUnion()
    {
        PlayAudio(true);
        
		UILabel label = union_dialog_obj.transform.Find("Dialog/Input/Label").GetComponent<UILabel>();
		
		unionName = label.text;
		if (unionName.Equals(string.Empty))
		{
			CreateUnionReturn(8);
			return;
		}
		if (unionName.Length > 7)
		{
			CreateUnionReturn(7);
			return;
		}
		GTScene scene = FTCharacterManager.GetManager().GetScene();
		GTWindowManager.OpenUnionDialogBox(scene, isOkCrate);
    }
    /// <summary>
    /// Runs when the confirm dialog closes, and only OK continues. With under 500 gold it sends
    /// nothing and shows 10000 minus current gold, in red colour tags, inserted at character 2 of
    /// the localized text. For example, 300 gold shows 9700.
    /// </summary>
    void isOkCrate(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
			if(FTPlayerLocal.roleInfo.m_gold < 500)
			{
				string text = Localization.Localize("union create error 3");
                long gold = 10000 - FTPlayerLocal.roleInfo.m_gold;
				text = text.Insert(2, "[ff0000]" + gold.ToString() + "[-]");
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, text);
				return;
			}

			union_Model.notifyfunction("SendRequestCreateUnion", unionName);
        }
    }
    private void OpenCreateUnionDialog()
    {
        PlayAudio(true);
        union_dialog_obj.SetActive(true);
    }
    private void CloseCreateUnionDialog()
    {
        PlayAudio(false);
        union_dialog_obj.SetActive(false);

    }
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
    /// <summary>
    /// Leaves the application screen for mail. It closes the front window and this window through
    /// the FTWindowsApply on the same object, stores the leader name, then opens the email window.
    /// </summary>
    void contractUnionBoss(string name)
    {
        GTWindowManager.CloseFirstForwardWindow();
        FTWindowsApply window = transform.GetComponent<FTWindowsApply>();
        GTWindowManager.CloseWindow(ref window.mUI);
        leadername = name;
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_email/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowEmail), CallbackOpenEmail);
    }
    void CallbackOpenEmail(GTWindow window)
    {
        if (window == null)
        {
            return;
        }
        // DontRequireReceiver keeps this from raising an error when nothing on the email window
        // has a SetReceiverName method.
        window.gameObject.SendMessage("SetReceiverName", leadername, SendMessageOptions.DontRequireReceiver);
    }
    
    void returnAllGangInfo(GM_AllGangInfo allganginfo)
    {
        StartCoroutine(DisplayAllGangInfo(allganginfo));
    }
	private void setFastTrackButton(bool is_)
	{
		GameObject obj = transform.Find("Camera/Panel/btn-joinin-fast").gameObject;
		obj.SetActive(is_);
	}
    /// <summary>
    /// An empty reply shows the no_union notice and hides fast join, leaving gang_list and any rows
    /// already drawn as they were. Otherwise gang_list is replaced, sorted, cloned into rows, and
    /// UIPanel components under the grid are removed. Fast join then shows while fewer than 3
    /// applications are counted. The coroutine never yields except to stop, so it finishes inside
    /// the StartCoroutine call.
    /// </summary>
    private IEnumerator DisplayAllGangInfo(GM_AllGangInfo allganginfo)
    {
        int count = allganginfo.gang.Count;
        if (count == 0)
        {
            transform.Find("Camera/Panel/no_union").gameObject.SetActive(true);
            setFastTrackButton(false);
            
            yield break;
        }
		transform.Find("Camera/Panel/no_union").gameObject.SetActive(false);
        gang_list.Clear();
        foreach (GM_GangInfo info in allganginfo.gang)
        {
            gang_list.Add(info);
        }
        cocktailSort();
        CloneOneLine(gang_list);

		deleteUIPanel();
		if (applay_num >= 3)
		{
			setFastTrackButton(false);			
		}
        else
        {
            setFastTrackButton(true);
        }
    }
    /// <summary>
    /// Places each row 61 units below the one before, so row 0 sits at the template and row 2 sits
    /// 122 lower. Row objects are named by rank padded to ten digits: rank 7 becomes 0000000007.
    /// </summary>
    void CloneOneLine(List<GM_GangInfo> info_list)
    {
        for (int i = 0; i < info_list.Count; i++)
        {
            GM_GangInfo ganginfo = info_list[i];
            GameObject obj = Instantiate(m_template_obj) as GameObject;
            obj.SetActive(true);
            obj.name = ganginfo.rank.ToString("D10");
            obj.transform.parent = m_template_obj.transform.parent;
            obj.transform.position = m_template_obj.transform.position;
            obj.transform.localScale = m_template_obj.transform.localScale;
            obj.transform.localPosition += Vector3.down * 61 * i;

            UILabel nameLabel = obj.transform.Find("name").GetComponent<UILabel>();
            nameLabel.text = ganginfo.name;

            UILabel leaderLabel = obj.transform.Find("boss").GetComponent<UILabel>();
            leaderLabel.text = ganginfo.leaderName;

            UILabel memberLabel = obj.transform.Find("number").GetComponent<UILabel>();
            memberLabel.text = ganginfo.memberNum.ToString() + "/" + ganginfo.maxMember.ToString();

            UILabel rankLabel = obj.transform.Find("lb_rank").GetComponent<UILabel>();
            // Ranks of 3 or less replace the number with an icon whose sprite name is the rank
            // itself, so rank 2 uses sprite 2. Higher ranks show as text.
            if (ganginfo.rank > 3)
            {
                rankLabel.text = ganginfo.rank.ToString();
            }
            else
            {
                rankLabel.text = string.Empty;
                GameObject rankIcon = obj.transform.Find("rank").gameObject;
                rankIcon.SetActive(true);
                UISprite rankSprite = rankIcon.GetComponent<UISprite>();
                rankSprite.spriteName = ganginfo.rank.ToString();
            }

            GTUIImageButton applybtn = obj.transform.Find("btn-apply").gameObject.GetComponent<GTUIImageButton>();
            applybtn.name = "apply_" + ganginfo.gmid.ToString();
            // An applied union gets the btn_6 look in every button state, the apply_no marker on
            // its second UISprite, and one more count in applay_num. Index 1 needs at least two
            // UISprites on the button.
            if (ganginfo.isApply == 0)
            {
                applybtn.normalSprite = "btn_6";
                applybtn.target.spriteName = "btn_6";
                applybtn.hoverSprite = "btn_6";
                applybtn.pressedSprite = "btn_6";
                applay_num++;
                UISprite[] spriteImg = applybtn.GetComponentsInChildren<UISprite>();
                spriteImg[1].spriteName = "apply_no";
				spriteImg[1].MakePixelPerfect();
            }
			GTUIImageButton checktn = obj.transform.Find("btn-look").gameObject.GetComponent<GTUIImageButton>();
            if (checktn == null)
            {
                continue;
            }
			checktn.name = "looks_" + ganginfo.gmid.ToString();
        }
    }
    /// <summary>
    /// Restyles the first button under Panel-content whose name equals name. apply_no gives the
    /// btn_6 applied look and any other imgName gives btn_3. imgName also becomes the second child
    /// sprite. If no button matches, nothing changes.
    /// </summary>
    void UpdateApplyButton(string name, string imgName)
    {

        GTUIImageButton[] applybtn = transform.Find("Camera/Panel/Panel-content").GetComponentsInChildren<GTUIImageButton>();

        foreach (GTUIImageButton applay in applybtn)
        {
            if (applay.name.Equals(name))
            {
                if (imgName.Equals("apply_no"))
                {
                    applay.normalSprite = "btn_6";
                    applay.target.spriteName = "btn_6";
                    applay.hoverSprite = "btn_6";
                    applay.pressedSprite = "btn_6";
                }
                else
                {
                    applay.normalSprite = "btn_3";
                    applay.target.spriteName = "btn_3";
                    applay.hoverSprite = "btn_3";
                    applay.pressedSprite = "btn_3";
                }
                UISprite[] spiriteImg = applay.GetComponentsInChildren<UISprite>();
                spiriteImg[1].spriteName = imgName;
                spiriteImg[1].MakePixelPerfect();
                break;
            }
        }
    }


	/// <summary>
	/// Counts the unions marked applied (isApply == 0) in gang_list.
	/// </summary>
	private int GetMuchApply()
	{
		int openCount = 0;
		for (int i = 0; i < gang_list.Count; i++)
		{
			if (gang_list[i].isApply == 0)
			{
				openCount++;
			}
		}
		return openCount;
	}
	/// <summary>
	/// Sets isApply to state on the union whose gmid is parsed from now_applayName, so that field
	/// must be set first. Callers pass 0 after a join and -1 after a cancel. The returned count is
	/// ignored by the callers shown.
	/// </summary>
	private int updateAllUnion(int state)
	{
		long gmid = GetGmId(now_applayName);
		for (int i = 0; i < gang_list.Count; i++)
		{
			if (gang_list[i].gmid == gmid)
			{
				gang_list[i].isApply = state;
				break;
			}
		}
		return GetMuchApply();
	}
	/// <summary>
	/// Removes the UIPanel components found on the grid and its active children; their GameObjects
	/// stay.
	/// </summary>
	void deleteUIPanel()
	{
		UIPanel[] panel = transform.Find("Camera/Panel/Panel-content/grid").GetComponentsInChildren<UIPanel>();
		foreach(UIPanel pan in panel)
		{
			if (pan == null)
			{
				continue;
			}
			Destroy(pan);
		}
	}
	/// <summary>
	/// Drops the first six characters, the length of apply_, whatever they are, and parses the rest
	/// as a long: apply_1205 gives 1205. A name under six characters, or a non-numeric rest, makes
	/// Remove or long.Parse throw.
	/// </summary>
	long GetGmId(string name)
	{
		string strid = name.Remove(0, "apply_".Length);
		long gmid = long.Parse(strid);
		return gmid;
	}
    /// <summary>
    /// Success raises the count, marks the union from userData as applied, hides fast join at 3 or
    /// more and switches its button to apply_no. Each listed failure code picks its own localized
    /// text. Unlisted codes such as -3 leave the text empty, and the prompt is still shown.
    /// </summary>
    public void JoininUnionReturn(GM_Result result)
    {
        string errorText = string.Empty;
		FallenTitan.FTCharacterManager.GetManager().GetScene();
        if (result.m_Result == 0)
        {
			applay_num++;
			now_applayName = "apply_"+result.userData;
			updateAllUnion(0);
			if (applay_num >= 3)
			{
                setFastTrackButton(false);
			}

			UpdateApplyButton(now_applayName,"apply_no");
            errorText = Localization.Localize("union apply error 1");
        }
        else if (result.m_Result == -1)
        {
            errorText = Localization.Localize("union apply error 2");
        }
        else if (result.m_Result == -2)
        {
            errorText = Localization.Localize("union apply error 3");
        }
        else if (result.m_Result == -4)
        {
            errorText = Localization.Localize("union apply error 5");
        }
        else if (result.m_Result == -5)
        {
            errorText = Localization.Localize("union apply error 6");
        }
        else if (result.m_Result == -100)
        {
            errorText = Localization.Localize("union apply error 4");
        }
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, errorText);
    }
	/// <summary>
	/// Cancel reply as a plain int. A non-negative result lowers the count and shows fast join
	/// again below 3, without touching gang_list or any button. A negative result shows the cancel
	/// failure text.
	/// </summary>
	void CancelApplyReturn(int result)
	{
		string errorText = string.Empty;
		FallenTitan.FTCharacterManager.GetManager().GetScene();
		if (result >= 0)
		{
			applay_num--;
			if (applay_num < 3)
			{
				setFastTrackButton(true);
			}
		}
		else
		{
			errorText = Localization.Localize("union apply Cancel 1");
			PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, errorText);
		}
	}
    /// <summary>
    /// Maps a create result to a prompt; 7 and 8 are the codes ClickCreatUnion passes for a name
    /// that is too long or empty. Result 0 also moves to the player's own union window.
    /// </summary>
    public void CreateUnionReturn(int result)
    {
        string errorText = string.Empty;
		if (result == 0)
        {
            errorText = Localization.Localize("union create error 1");
			ClickOpenMyUnion();
        }
        else if (result == -1)
        {
            errorText = Localization.Localize("union create error 2");
        }
        else if (result == -2)
        {
            errorText = Localization.Localize("union create error 3");
            // Inserts the shortfall against 10000 gold at character 2, here without the red tags
            // that isOkCrate adds.
            long gold = 10000 - FTPlayerLocal.roleInfo.m_gold;
            errorText = errorText.Insert(2, gold.ToString());
        }
        else if (result == -3)
        {
            errorText = Localization.Localize("union create error 4");
        }
        else if (result == -4)
        {
            errorText = Localization.Localize("union apply error 5");
        }
        else if (result == -5)
        {
            errorText = Localization.Localize("union sensitive");
        }
        else if (result == -6)
        {
            errorText = Localization.Localize("union create error 7");
        }
        else if (result == -100)
        {
            errorText = Localization.Localize("union create error 5");
        }
        else if (result == 7)
        {
            errorText = Localization.Localize("union create error 7");
        }
        else if (result == 6)
        {
            errorText = Localization.Localize("union create error 6");
        }
        else if (result == 8)
        {
            errorText = Localization.Localize("union create error 8");
        }
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, errorText);
    }
	/// <summary>
	/// Unity overloads this != null to be false once this component has been destroyed. In that
	/// case the two windows are not closed, but the union window still opens.
	/// </summary>
	void ClickOpenMyUnion()
	{
		GTScene scene = FTCharacterManager.GetManager().GetScene();
		if (this != null)
		{
			GTWindowManager.CloseFirstForwardWindow();
			FTWindowsApply window = this.gameObject.GetComponent<FTWindowsApply>();
			GTWindowManager.CloseWindow(ref window.mUI);
		}
		GTWindowManager.OpenWindow(scene, "ui/scene_union/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowsMyUnion));
	}

    /// <summary>
    /// Sorts gang_list by ascending rank with a two-way bubble sort. Each forward pass carries the
    /// largest remaining rank to right, each backward pass carries the smallest to left, and the
    /// bounds shrink until a round makes no swap. Ranks [3,1,2] become [1,2,3] in the first forward
    /// pass, and the second round finds nothing to swap. Equal ranks never swap, and an empty list
    /// starts with right at -1 and stops at once.
    /// </summary>
    private void cocktailSort()
    {
        int left = 0;
        int right = gang_list.Count - 1;
        bool state = true;
        int i;
        while (state)
        {
            state = false;
            for (i = left; i < right; i++)
            {
                if (gang_list[i].rank > gang_list[i + 1].rank)
                {
                    swap(i, i + 1);
                    state = true;
                }
            }
            right--;
            for (i = right; i > left; i--)
            {
                if (gang_list[i].rank < gang_list[i - 1].rank)
                {
                    swap(i, i - 1);
                    state = true;
                }
            }
            left++;
        }
    }
    private void swap(int index1, int index2)
    {
        GM_GangInfo temp = gang_list[index1];
        gang_list[index1] = gang_list[index2];
        gang_list[index2] = temp;
    }
}
