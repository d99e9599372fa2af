/*
 * Fills the fatigue purchase panel from the player's current fatigue, from VIP-dependent limits
 * read from the local game database, and from the price and bought count kept on the FBManage
 * singleton. A buy click closes the surrounding window and asks the dungeon-selection model to
 * send the purchase request.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;
using PBMessage;


public class Fatigue_Listen : MonoBehaviour{

	private UISprite fatigue_sprite;

	private BaseModel fb_model;
	// Use this for initialization
	void Start () {

			fb_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ChooseFB);
		// Without the model nothing is filled in, and ClickBuy would have no model to notify.
		if(fb_model == null){
				
			Helper.LogError("Fatigue_Listen.cs fb_model is null ....");
						return;
				}
		

		/// 获得当前VIP信息
		PlayerVip vip = PlayerVipMessage.getInterface().getVip();
		/// 通过VIP等级，得到 允许每日购买的以及上限恢复的体力值
		int max_num = this.GetNum(0,(int)vip.m_viplv);

		int fatigue = FTPlayerLocal.roleInfo.m_tiredValue;

		int max_buy_fatigue = GetNum(4,(int)vip.m_viplv);

		UILabel value_label = this.transform.Find("Body/value/value_label").GetComponent<UILabel>();
		value_label.text = fatigue.ToString() + "/" + max_num.ToString() ;

		this.fatigue_sprite = this.transform.Find("Body/value/line_1").GetComponent<UISprite>();
		// e.g. 60 fatigue against a cap of 120 fills half the bar (0.5).
		float f_fatigue = (float)fatigue / (float)max_num;


		this.fatigue_sprite.fillAmount =  f_fatigue;



		UILabel goods_price = this.transform.Find("Body/goods/price").GetComponent<UILabel>();
		goods_price.text = FBManage.getInitialize().now_diamond.ToString();


		string s = Localization.Localize("dungeon drug 6") + FBManage.getInitialize().now_num.ToString()+"/"+ max_buy_fatigue.ToString() ;

		UILabel goods_num = this.transform.Find("Body/num").GetComponent<UILabel>();
		goods_num.text = s ;

	}



	private void ClickBuy(){


		GTWindow win = NGUITools.FindInParents<FTWindowsFatigue>(gameObject);
		GTWindowManager.CloseWindow(ref win);
		fb_model.notifyfunction("requestBuyTiredValue",null);
	}

	/// <summary>
	/// Reads propertyvalue for one VIP level and property type from type_vipaccess; Start uses type
	/// 0 as the fatigue cap and type 4 as the purchase limit. Returns 0 when no row is read. A
	/// failed open is only logged, and the query still runs.
	/// </summary>
	private int GetNum(int type , int level){
				
				
				LocalConifg local = LocalConifg.getInstance();
				bool isOpen = local.open("game.db");
				
				if (!isOpen)
				{
						Helper.LogError("open local db failed");
				}
				
				int propertyValue = 0;
				localItem item = null;
				
				string query = "select * from type_vipaccess where viplevel=" + level +" and propertytype="+type+";";

				isOpen = local.getLocalItem(query,out item);
				if(isOpen && item != null && item.read()){
						
								propertyValue = item.getByColumnName("propertyvalue",0);
								// 根据VIP等级来设置值......
				}else{
								
								return propertyValue ;
				}

		item.close();
		
		return propertyValue ;
	}



}
