/*
 * Shows the role's gold, money and bind-gold amounts in three optional labels. Start registers
 * this object with the role base info model under the name UpDateRole_Info and asks the model to
 * broadcast, and OnDestroy unregisters it. Labels that are not assigned are skipped.
 */
using UnityEngine;

public class listenRoleMoney : MonoBehaviour 
{
	public UILabel m_GlodLabel;
	public UILabel m_MoneyLabel;
    public UILabel m_BindGoldLable;
    uint count;

	// Use this for initialization
    void Start ()
    {
		BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RoleBaseInfo);
		if( model == null )
        {
			return;
		}
		model.RegisterViewObject("UpDateRole_Info",gameObject);
		model.notifyfunction("broadcastRoleInfor",null);
	}
	
	// Update is called once per frame
    void Update()
    {
	
	}
	
    void OnDestroy()
    {
		BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RoleBaseInfo);
		if( model == null )
        {
			return;
		}
		model.UngisterViewObject( gameObject );
	}
	
	void UpDateRole_Info( FallenTitan.Role_BaseInfo info )
    {
		string shownum ="0";

		if( info == null )
            return;
		
		if( m_GlodLabel != null )
        {
			// The sound plays only while count is above zero.
			if (count > 0)
            {
                string item = "uieffect/10007.mp3";
                StartCoroutine(AudioManager.singleton().playEff(item));
            }
			// A value longer than five digits loses its last four digits and gets a localized
			// suffix; for example, gold of 1234567 shows "123" followed by the "billion 0" text.
			if(info.m_gold.ToString().Length >5) 
            {
				shownum = info.m_gold.ToString().Substring(0,info.m_gold.ToString().Length-4) + Localization.Localize("billion 0");
				m_GlodLabel.text = shownum;
			}
            else
            {
                m_GlodLabel.text = info.m_gold.ToString();
		    }
		}
		
		if( m_MoneyLabel != null )
        {
			if(info.m_money.ToString().Length >5) 
            {
				shownum = info.m_money.ToString().Substring(0,info.m_money.ToString().Length-4) + Localization.Localize("billion 0");
				m_MoneyLabel.text = shownum;
			}
            else
            {
				m_MoneyLabel.text = info.m_money.ToString();
			}
		}

        if (m_BindGoldLable != null)
        {
            if (info.m_score.ToString().Length > 5)
            {
                shownum = info.m_score.ToString().Substring(0, info.m_score.ToString().Length - 4) + Localization.Localize("billion 0");
                m_BindGoldLable.text = shownum;
            }
            else
            {
                m_BindGoldLable.text = info.m_score.ToString();
            }
        }
	}
}
