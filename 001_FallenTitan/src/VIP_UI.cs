/*
 * Drives the VIP screen. Awake loads the type_vip config table, registers for the model's
 * "returnVipLevel" notification and asks the model to request the player's VIP data. When that
 * data arrives, returnVipLevel reads the stored PlayerVip and fills the right panel's labels,
 * level sprites and experience bar. It also sets up the left list of ten level tabs, where each
 * click shows that level's localized description. The experience target for a level comes from the
 * table row whose id is one above the current level.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds one row of the type_vip table, stored in the dictionary by m_id.
/// </summary>
public class Ctype_vip {
	public int m_id;
	public int m_viplevel;
	public int m_exp;
	public int m_totalexp;
}

public class VIP_UI : MonoBehaviour {
	private BaseModel vipmodel;
	private int viptable;
	Dictionary<int, Ctype_vip> m_type_vip;

	void Awake ()
	{
		Read_type_vip();

		vipmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_VIP);
		if (vipmodel != null)
		{
			vipmodel.RegisterViewObject("returnVipLevel", gameObject);
		}

		//打开VIPUI
		vipmodel.notifyfunction("requestPlayerVip");
	}

	void Start() {
	}

	void Update () {
	}

	void OnDestroy() {
	}
	
	/// <summary>
	/// Handles the "returnVipLevel" key registered in Awake. The remaining experience is the next
	/// level's total minus the current exp, so a total of 500 with 320 current shows 180.
	/// </summary>
	void returnVipLevel () {
		InitVipDescribe();
		ShowHeroVip(true);	
		PlayerVip vip = PlayerVipMessage.getInterface().getVip();
        int curVipExp = (int)vip.m_vipexp;
        int vipLevel = (int)vip.m_viplv;
        int totalvipExp = this.TotalExp(vipLevel);
        int upvipExp = totalvipExp - curVipExp;
		// 当前vip剩余
        UILabel upDescriobe = transform.Find("right/inform/1/2 text").GetComponent<UILabel>();
        // 下级vip剩余
        UILabel downDescriobe = transform.Find("right/inform/2/1 text").GetComponent<UILabel>();
        upDescriobe.text = Localization.Localize("VIP_text1") + "[D59B04]" + upvipExp + "[-]";
        downDescriobe.text = Localization.Localize("VIP_text2");

		Transform upTrans = transform.Find("right/inform/1/1 vip/2 0");
		Transform downTrans = transform.Find("right/inform/1/1 vip/3 0");
		Transform nextvipTrans = transform.Find("right/inform/2/2 vip/2 1");
		Transform vipTrans = transform.Find("right/inform/2/2 vip/3 1");
		Transform fullLevel = transform.Find("right/fullLevel");
		downTrans.gameObject.SetActive(false);

        vipTrans.gameObject.SetActive(false);
		fullLevel.gameObject.SetActive(false);

        // Level 9 shows the next level, 10, by pairing the "vip_1" and "vip_0" sprites.
        if (vipLevel == 9)
        {
            Helper.ChangeSprite(upTrans.gameObject, "vip_9");
            Helper.ChangeSprite(nextvipTrans.gameObject, "vip_1");
            Helper.ChangeSprite(vipTrans.gameObject, "vip_0");
            vipTrans.gameObject.SetActive(true);
        } else if(vipLevel == 10)
        {
            Helper.ChangeSprite(upTrans.gameObject, "vip_1");
            Helper.ChangeSprite(downTrans.gameObject, "vip_0");
            Transform father = downDescriobe.transform.parent;
            father.gameObject.SetActive(false);

			// At level 10 the target equals the current exp, so the bar shows full, and the info
			// block is hidden in favour of the fullLevel node.
			totalvipExp = curVipExp;
            
            Transform vipinfor = transform.Find("right/inform");
			vipinfor.gameObject.SetActive(false);

			fullLevel.gameObject.SetActive(true);
        }
        else {
			Helper.ChangeSprite(upTrans.gameObject, "vip_" + vipLevel);
			Helper.ChangeSprite(nextvipTrans.gameObject, "vip_" + (vipLevel + 1));
        }
		Helper.ChangeSprite(upTrans.gameObject, "vip_" + vipLevel);

		tableReposition();
		// For example, 320 of 500 gives a fill of 0.64 and the text "320/500".
		float amout = (float)(curVipExp) / (float)totalvipExp;
		//vip经验条
		UISprite sprite = transform.Find("right/bar/Foreground").GetComponent<UISprite>();
        sprite.fillAmount = amout;
		UILabel label = transform.Find("right/bar/text").GetComponent<UILabel>();
        label.text = curVipExp + "/" + totalvipExp;
	}

	/// <summary>
	/// Refreshes the table layouts after the sprite and visibility changes above.
	/// </summary>
	void tableReposition () {
		UITable table1 = transform.Find("right/inform/1").GetComponent<UITable>();
		UITable table2 = transform.Find("right/inform/2").GetComponent<UITable>();
		UITable table1_1 = transform.Find("right/inform/1/1 vip").GetComponent<UITable>();
		UITable table2_2 = transform.Find("right/inform/2/2 vip").GetComponent<UITable>();
		table2_2.Reposition();
		table1_1.Reposition();
		table2.Reposition();
		table1.Reposition();
	}

	void InitVipDescribe () {
		// The tabs are children named "1" to "10", and onClick parses that name back into the
		// level.
		for (int i = 1; i <= 10; i ++) {
			UICheckbox obj = transform.Find("left/list/table/" + i).GetComponent<UICheckbox>();
			obj.isChecked = false;
			UIEventListener.Get(obj.gameObject).onClick += onClick;
		}
		SetVIP(1);
	}

	void ShowHeroVip (bool show) {
		Transform right = transform.Find("right");
		right.gameObject.SetActive (show);
	}

	void onClick(GameObject go)
	{
		PlayAudio(true);
		int level = int.Parse(go.name);
		SetVIP(level);
		UIDraggablePanel panel = transform.Find("left/text").GetComponent<UIDraggablePanel>();
		panel.currentMomentum = Vector3.zero;
		panel.ResetPosition();
    }

	void SetVIP (int level) {
		UICheckbox[] checkbox = transform.Find("left/list/table").GetComponentsInChildren<UICheckbox>();
		// Indexes by level minus one, relying on GetComponentsInChildren returning the ten
		// checkboxes in hierarchy order.
		UICheckbox obj = checkbox[level - 1];
		obj.isChecked = true;
		SetDescribe(level);
	}

	void SetDescribe(int level) {
		string vipDescribe = Localization.Localize("VIP_" + level);
		UILabel label = transform.Find ("left/text/text").GetComponent <UILabel>();
		label.text = vipDescribe;
		UISprite sprite = transform.Find ("left/vip/2 number").GetComponent <UISprite>();
		UISprite spriteNext = transform.Find ("left/vip/2.5 number").GetComponent <UISprite>();
		UITable table = transform.Find("left/vip").GetComponent<UITable>();
		// Level 10 is drawn with two digit sprites. Other levels use one sprite and hide the
		// second.
		if (level == 10) {
			Helper.ChangeSprite(sprite.gameObject, "vip_1");
            Helper.ChangeSprite(spriteNext.gameObject, "vip_0");
            spriteNext.gameObject.SetActive(true);
        }
        else
        {
			Helper.ChangeSprite(sprite.gameObject, "vip_" + level);
            spriteNext.gameObject.SetActive(false);
		}
		table.Reposition();
	}
	private int TotalExp(int level) {
		// Reads the row one level up, so level 3 uses the totalexp of row id 4. A missing id
		// throws KeyNotFoundException.
		return m_type_vip[level+1].m_totalexp;
	}
	private void Read_type_vip() {
		// The table is loaded only once per instance.
		if (m_type_vip!=null) return;
		m_type_vip = new Dictionary<int, Ctype_vip>();
		localItem item = null;
		string sqlStr = "select * from type_vip;";
		bool success = LocalConifg.getInstance().getLocalItem(sqlStr, out item);
		while (success && item!=null && item.read()) {
			Ctype_vip info = new Ctype_vip();
			info.m_id = item.getByColumnName("id", 0);
			info.m_viplevel = item.getByColumnName("viplevel", 0);
			info.m_exp = item.getByColumnName("exp", 0);
			info.m_totalexp = item.getByColumnName("totalexp", 0);
			// When ids repeat, the first row read is kept.
			if (!m_type_vip.ContainsKey(info.m_id))
				m_type_vip.Add(info.m_id, info);
		}
	}

	/// <summary>
	/// Passing true plays the open sound and false plays the close sound, each started as a
	/// coroutine on this behaviour.
	/// </summary>
	void PlayAudio(bool isOpen)
    {
		if (isOpen)
			StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        else
			StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
    }
};
