/*
 * Handles clicks on shop buttons, choosing by button_type between adding to the cart, clearing the
 * cart or opening a purchase dialog. The dialogs call BuyOne or BuyBatch back, which build a
 * GM_Buy message for the local role and send it through the nearest PublicResult above this
 * object.
 */
using System;
using System.Collections.Generic;
using PBMessage;
using UnityEngine;

using FallenTitan;

public class Fashion_Button : MonoBehaviour {
	public int button_type;
	public ShopObject shopObj;
	
	/// <summary>
	/// Created in Start, so it holds the role's money, gold, profession and score as they were
	/// then, not at click time.
	/// </summary>
	private FilterMessage filter;
	// Use this for initialization
	void Start () {
		filter = new FilterMessage();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// NGUI sends OnClick to the clicked object. Types 4 and 5 do nothing, and any other unlisted
	/// value falls through without effect.
	/// </summary>
	void OnClick()
	{
		Helper.Log("buttonType:"+button_type);
		GTScene scene = FTCharacterManager.GetManager().GetScene();
		switch(button_type)
		{
		case 0:
			// Blocks adding an item for another profession; a profession of -1 passes for any
			// role.
			bool is_satisify = filter.filterProfession(shopObj.m_prof);
			if(!is_satisify)
			{
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("shop 20"));
				return;
			}
			ShoppingManager.GetInterface().AddShop(shopObj);
			ShopCart.is_update = true;
			break;
		case 1:
			// Stored on the shop manager before the dialog opens, which then refers to the
			// selected item.
			ShoppingManager.GetInterface()._OneObj = shopObj;
			GTWindowManager.DialogBoxShoping(scene,
				false, GTDialog.DialogStyle.OKCancel, BuyOne);
			break;
		case 2:
			if(ShoppingManager.GetInterface().GetShopCount() <= 0)
			{
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("shop 21"));
				return;
			}
			GTWindowManager.DialogBoxShoping(scene,
				true, GTDialog.DialogStyle.OKCancel, new GTDialog.CallbackSelect(BuyBatch));
			break;
		case 3:
			ShoppingManager.GetInterface().ClearList();
			ShopCart.is_clear = true;
			break;
		case 4:
			break;
		case 5:
			break;
		case 10:
			// Opens a quantity picker showing the price and icon, passing the item's m_limit and
			// 99; the chosen number reaches BuyOne through dialog.selectNumber.
			GTWindowManager.DialogBoxSelectNum(scene,shopObj.m_price.ToString(),
			shopObj.m_objecticon, shopObj.m_limit,99,GTDialog.DialogStyle.OKCancel, new GTDialog.CallbackSelect(BuyOne));
			break;
		}
	}
	
	 /// <summary>
	 /// Sends one purchase line per cart item, each with the same quantity taken from the dialog;
	 /// cancel sends nothing.
	 /// </summary>
	 void BuyBatch(GTDialog dialog, GTDialog.Action action, object obj)
    {
        if (action == GTDialog.Action.OK)
        {
            List<ShopObject> objs = ShoppingManager.GetInterface().GetList();
            GM_Buy msg_type = new GM_Buy();
            msg_type.m_roleID = (uint)FallenTitan.FTPlayerLocal.Instance().id;
            
            for (int i = 0; i < objs.Count; i++)
            {
            	ShopObject s = objs[i];
                GM_SingleBuy msg = new GM_SingleBuy();
                msg.id = s.m_id;
                msg.mount = (uint)dialog.selectNumber;
                msg_type.m_buy.Add(msg);
            }
            // Throws if no PublicResult exists among this object's parents.
            PublicResult publicResult = NGUITools.FindInParents<PublicResult>(this.gameObject);
            publicResult.SeendMessage(msg_type);
        }
    }

    void BuyOne(GTDialog dialog, GTDialog.Action action, object obj)
    {
        if (action == GTDialog.Action.OK)
        {
            GM_Buy msg_type = new GM_Buy();
            msg_type.m_roleID = (uint)(FTPlayerLocal.Instance().id);
            GM_SingleBuy msg = new GM_SingleBuy();
            msg.id = shopObj.m_id;
            msg.mount = (uint)dialog.selectNumber;
            msg_type.m_buy.Add(msg);
            PublicResult publicResult = NGUITools.FindInParents<PublicResult>(this.gameObject);
            publicResult.SeendMessage(msg_type);
        }
    }
}
