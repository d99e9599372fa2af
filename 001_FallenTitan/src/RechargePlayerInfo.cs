/*
 * Shows the local role's gold, money and score in three labels, and shows a recharge tip image
 * only when the first-bag system is unlocked. Start fills any label or image not set in the
 * Inspector by looking up a child by name, then draws the values from FTPlayerLocal.roleInfo.
 */
using ZalveFen;
using UnityEngine;
using FallenTitan;


public class RechargePlayerInfo : MonoBehaviour {
    public UILabel gold_label;
    public UILabel money_label;
	public UILabel bindGold_label;
    public GameObject chargeImg;

	public static UnLockSystem m_unLock;

	
	// Use this for initialization
	void Start ()
    {
        if (gold_label == null)
        {
			gold_label = transform.Find("gold").GetComponent<UILabel>();
        }
		if (money_label == null)
		{
			money_label = transform.Find("money").GetComponent<UILabel>();
		}
		if(bindGold_label == null)
		{
			bindGold_label = transform.Find("bindGold").GetComponent<UILabel>();
		}
        if (chargeImg == null)
        {
            chargeImg = transform.Find("TIp_Charge").gameObject;
        }

		RoleBaseInfoChange(FTPlayerLocal.roleInfo);

	}

	private void RoleBaseInfoChange(Role_BaseInfo role_)
	{
		if (gold_label != null)
		{
			gold_label.text = role_.m_gold.ToString();
		}
		if (money_label != null)
		{
			money_label.text = role_.m_money.ToString();
		}
		if(bindGold_label != null)
		{
			// The bindGold label shows the role's m_score, not a gold field.
			bindGold_label.text = role_.m_score.ToString();
		}

        // The tip image is active exactly when SystemIsUnlock reports the first-bag system
        // unlocked, and hidden otherwise.
        bool firstBagUnlocked = Guide_Model.SystemIsUnlock(SYSTEM_UNLOCK_LIST.NPG_FRISTBAG, false);
        if (chargeImg != null)
        {
            chargeImg.SetActive(firstBagUnlocked);
        }
	}
	
	// Update is called once per frame
	void Update () {
	}
}
