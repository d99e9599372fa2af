using UnityEngine;
using PBMessage;

/// <summary>
/// Data for one shop item shown in the NPC shop lists.
/// </summary>
public class NPC_Shop_Commodity {
	public int commodity_id;                    //商品id
	public long commodity_gmid;					//gm商城商品id
	public string commodity_name;				//商品名
	public int commodity_num;					//商品叠加数
	public int commodity_price;					//商品价格
	public int commodity_currency_type;			//商品购买货币类型          
	public string icon_path;					//icon路径
	public int color;							//商品颜色显示
	public int seal;							//商品价格上划标签，0不显示，1显示热卖，2显示折扣，3显示礼包
	public int commodity_kind;					//商品种类
}
