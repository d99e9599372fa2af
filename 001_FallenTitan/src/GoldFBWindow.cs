/*
 * Shows the gold dungeon entry panel: attempt counts, the fatigue cost, the player's fatigue
 * against a VIP-based maximum, and four reward slots. Awake registers the window with the gold
 * dungeon model and asks for the dungeon info, and the model's reply arrives through DataInitSet.
 * Because that reply can come before or after Start finds the labels, both Start and DataInitSet
 * call SetFBDataInfo. Labels that are not ready yet are skipped, and until data arrives the counts
 * show "?". Button handlers only forward requests to the model.
 */
using UnityEngine;
using FallenTitan;
using ZalveFen;

public class GoldFBWindow : GTWindow
{
	protected GoldFBModel model;
	
	UILabel Lab_CostTip;
	UILabel Lab_Count;
	UILabel Lab_TipDes;
	UILabel Lab_RecoverDes;
	GoldFBData fbData;
	
	void Awake()
	{
		model = ModelManager.GetModelManager().GetModelByName( Model_Type.Model_GoldFB ) as GoldFBModel;
		model.RegisterViewObject( "DataInitSet", gameObject );
		// The request is sent from Awake, so the reply may come before Start has looked up any
		// labels.
		model.notifyfunction( "SendGetGoldFBInfo", null );
	}
	
	void Start()
	{
		StartCoroutine( AudioManager.singleton().playEff( "uieffect/OpenWindow.mp3" ) );
		Transform _temp = transform.Find("Camera/Anchor/Panel/Body/Label_Count");
		if( _temp != null )
			Lab_Count = _temp.GetComponent<UILabel>();
		
		_temp = transform.Find("Camera/Anchor/Panel/Body/Label_Tip");
		if( _temp != null )
		{
			Lab_TipDes = _temp.GetComponent<UILabel>();
			Lab_TipDes.text = Localization.Localize("GoldFB Tip DesTip");
		}
		
		_temp = transform.Find("Camera/Anchor/Panel/Body/value/Label");
		if( _temp != null )
			Lab_CostTip = _temp.GetComponent<UILabel>();
		
		PlayerVip vip = PlayerVipMessage.getInterface().getVip();
		// The fatigue maximum comes from the VIP level with a base of 0.
		int maxTired = GoldFBSet.GetVIPAddNum( 0, (int)vip.m_viplv );
		_temp = transform.Find("Camera/Anchor/Panel/Body/value/value_label");
		if( _temp != null )
		{
			UILabel valueLabel = _temp.GetComponent<UILabel>();
			valueLabel.text = FTPlayerLocal.roleInfo.m_tiredValue + "/" + maxTired.ToString();
		}
		
		_temp = transform.Find("Camera/Anchor/Panel/Body/value/Line_1");
		if( _temp != null )
		{
			UISprite line = _temp.GetComponent<UISprite>();
			// Fill ratio, for example 30 fatigue out of 120 gives 0.25. If maxTired is 0, this
			// float division gives Infinity (or NaN for 0/0) instead of throwing.
			float percent = (float)FTPlayerLocal.roleInfo.m_tiredValue / (float)maxTired;
			line.fillAmount = percent;
		}
		
		_temp = transform.Find("Camera/Anchor/Panel/Body/buttom_right/LabelRecover");
		if( _temp != null )
		{
			Lab_RecoverDes = _temp.GetComponent<UILabel>();
			Lab_RecoverDes.text = Localization.Localize("GoldFB Tip Recover");
		}
		
		SetFBDataInfo();	
	}
	
	
	void DataInitSet( GoldFBData data )
	{
		fbData = data;
		SetFBDataInfo();
	}
	
	void SetFBDataInfo()
	{
		string tip = string.Empty;
		if( fbData != null )
		{
			if( Lab_Count != null )
			{
				tip = Localization.Localize("GoldFB Tip NumTip");
				tip = string.Format( tip, fbData.curHasCount, fbData.maxWarCount );
				Lab_Count.text = tip;
			}
			if( Lab_CostTip != null )
			{
				tip = Localization.Localize("GoldFB Tip CostTip");
				tip = string.Format( tip, fbData.costTiredValue );
				Lab_CostTip.text = tip;
			}
			Transform btn = null;
			UITexture texture = null;
			UILabel label = null;
			Type_Object to = Local_Type_Object.getInstance().GetObj( (uint)fbData.objectID );
			// All four slots show the same object, the one given by fbData.objectID. A slot button
			// that is missing is skipped, but its fb_geticon and Label children are assumed to
			// exist.
			for( int i=1; i<=4; i++ )
			{
				btn = transform.Find("Camera/Anchor/Panel/Body/buttom_right/Image Button " + i);
				if( btn != null )
				{
					texture = btn.Find("fb_geticon").GetComponent<UITexture>();
					label = btn.Find("Label").GetComponent<UILabel>();
					// If the object lookup failed, to is null, the label is left empty and
					// SetTexture falls back to the placeholder.
					label.text = to != null ? to.m_name : string.Empty;
					SetTexture( to, texture );
				}
			}
		}
		else
		{
			if( Lab_Count != null )
			{
				tip = Localization.Localize("GoldFB Tip NumTip");
				tip = string.Format( tip, "?", "?" );
				Lab_Count.text = tip;
			}
			if( Lab_CostTip != null )
			{
				tip = Localization.Localize("GoldFB Tip CostTip");
				tip = string.Format( tip, "?" );
				Lab_CostTip.text = tip;
			}
		}
	}
	
	/// <summary>
	/// 添加疲劳值
	/// </summary>
	void BtnClickAddTired()
	{
		model.notifyfunction( "OpenBuyTiredPanel", null );
	}
	
	/// <summary>
	/// 进入金币副本
	/// </summary>
	void BtnClickGotoGoldFB()
	{
		model.notifyfunction( "SendGoToGoldFB", null );
	}
	
	void ClickMedal()
	{
		if( fbData == null )
			return;
		// Shows the goods dialog for the dungeon's reward object with a count of 1. It does
		// nothing until data has arrived.
		UtilityDialogFactory.ShowGoodsDialog( (uint)fbData.objectID,1, null, false );
	}
	
	public void CloseWindow()
	{
		StartCoroutine( AudioManager.singleton().playEff( "uieffect/CloseWindow.mp3" ) );
		GTWindow wnd = this;
		GTWindowManager.CloseWindow( ref wnd );
	}

    void SetTexture(Type_Object to, UITexture texture)
    {
        if (texture == null)
        {
            return;
        }
        if (to == null)
        {
            Helper.Log("not find typeid");
            texture.mainTexture = PakFileManager.getInstance().getTextureFromPak("icon/titu.png");
            return;
        }
        texture.mainTexture = PakFileManager.getInstance().getTextureFromPak(string.Join("/", new string[] { "icon", to.m_objecticon }));
		// Unlike the placeholder path, a found icon also gets depth 10 and z = -10.
		texture.depth = 10;
		texture.transform.localPosition = new Vector3( texture.transform.localPosition.x,texture.transform.localPosition.y, -10 );
    }
}
