/*
 * Shows the gold dungeon result by reading the money earned from the current GoldFBBattle. If that
 * amount is positive, four copies of a template tile are filled with the gold item's icon and a
 * share of the money. Otherwise a "no money" tip is shown. Returncity asks the battle to leave
 * after the result.
 */
using UnityEngine;
using ZalveFen;

public class GoldFB_ResultWindow : GTWindow{
	private int owenMoney;
	private UILabel labelTip;
	
	private Transform labelTipGain;
	private GameObject template;
	private Transform goodsUI;
	/// <summary>
	/// Object id whose icon is shown on every money tile.
	/// </summary>
	private int goldItemID = 1308030013;

 	void Start () {
		if( BattleBase.singleton() != null &&
			BattleBase.singleton() is GoldFBBattle )
		{
			owenMoney = ( BattleBase.singleton() as GoldFBBattle ).owenMoney;
		}
		
		Transform _temp = transform.Find("Camera/Anchor/goods/goods_list/Label");
		if( _temp != null )
		{
			labelTip = _temp.GetComponent<UILabel>();
		}
		
		_temp = transform.Find("Camera/Anchor/goods/goods_list");
		if( _temp != null )
		{
			goodsUI = _temp;
		}
		
		_temp = transform.Find("Camera/Anchor/goods/bk/Label");
		if( _temp != null )
		{
			labelTipGain = _temp;
		}
		
		_temp = transform.Find("Camera/Anchor/goods/goods_list/sample");
		if( _temp != null )
		{
			template = _temp.gameObject;
		}
		
		if( owenMoney > 0 )
		{
			if( labelTip != null )
				labelTip.gameObject.SetActive( false );
			if( labelTipGain != null )
				labelTipGain.gameObject.SetActive( true );
			ShowMoneyIcon();
		}
		else
		{
			if( labelTip != null )
			{
				labelTip.gameObject.SetActive( true );
				labelTip.text = Localization.Localize("GoldFB Tip noMoneyGet");
			}
			if( labelTipGain != null )
				labelTipGain.gameObject.SetActive( false );
		}
	}
	
	/// <summary>
	/// 显示物品
	/// </summary>
	void ShowMoneyIcon(){
		
		// The shares are 40%, 20% and 30%, each truncated, and the fourth share takes whatever is
		// left so all four add up to owenMoney. For example, 101 gives 40, 20, 30 and 11.
		int one = (int)(owenMoney*0.4f);
		int two = (int)(owenMoney*0.2f);
		int thr = (int)(owenMoney*0.3f);
		int fro = owenMoney - one - two - thr;
		if( template != null && goodsUI != null )
		{
			Type_Object to = Local_Type_Object.getInstance().GetObj( (uint)goldItemID );
			for( int i=1; i<=4; i++ )
			{
				GameObject go = GameObject.Instantiate( template ) as GameObject;
				
				UITexture texture = go.transform.Find("Image Button/show").GetComponent<UITexture>();
                SetTexture(to, texture);
				UILabel label = go.transform.Find("Image Button/Label").GetComponent<UILabel>();
				int share = 0;
				if( i == 1)
					share = one;
				if( i == 2)
					share = two;
				if( i == 3)
					share = thr;
				if( i == 4)
					share = fro;
					
				label.text = share+string.Empty;
				go.transform.parent = goodsUI;
				go.transform.localScale = Vector3.one;
				// Tiles are placed 100 units apart along x, at 0, 100, 200 and 300, under
				// goods_list.
				go.transform.localPosition = new Vector3(100*(i-1),0,0);
				go.SetActive( true );
			}
		}
	}
	
	
	/// <summary>
    /// 回城
    /// </summary>
	void Returncity()
	{
		if( BattleBase.singleton() != null &&
			BattleBase.singleton() is GoldFBBattle )
		{
			( BattleBase.singleton() as GoldFBBattle ).LeaveBattleAfterResult();
		}
	}

    /// <summary>
    /// This matches GoldFBWindow's SetTexture except that it leaves the texture's depth and z
    /// position unchanged.
    /// </summary>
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
    }
}
