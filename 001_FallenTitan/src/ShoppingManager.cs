/*
 * Lazy singleton holding the shop's current pick (_OneObj), which the shop view sets before a
 * purchase and reads while building the request. It also keeps fashion price and voucher state for
 * that purchase, plus a list of ShopObjects that AddShop keeps to one per kind.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ZalveFen;
using PBMessage;
public class ShoppingManager {
	private static ShoppingManager shopping = null;
	private List<ShopObject> shopList = null;
	private ShopObject oneObj;
	public bool is_voucher = false;
	public GM_FashionPrise fashion_prise;

	public ShopObject _OneObj{
		get {
			return this.oneObj;
		}
		set {
			this.oneObj = value;
		}
	}

	private ShoppingManager() {
		shopList = new List<ShopObject>();
	}

	/// <summary>
	/// The instance is created on the first call.
	/// </summary>
	public static ShoppingManager GetInterface() {
		if(shopping == null) {
			shopping = new ShoppingManager();
			return shopping;
		}
		return shopping;
	}

	public void AddShop(ShopObject obj) {
		if( obj == null) {
			return;
		}
		// The same m_id means the object is already present; a different object of a listed kind
		// replaces it in place. Adding id 5 of kind 2 over id 3 of kind 2 leaves only id 5.
		for(int i=0; i<shopList.Count; i++) {
			ShopObject item = shopList[i];
			if(item.m_id == obj.m_id) {
				return ;
			}
			else if(item.m_kindid == obj.m_kindid && item.m_id != obj.m_id) {
				shopList[i] = null;
				shopList[i] = obj;
				return ;
			}
		}
		shopList.Add(obj);
		Helper.Log("goods count:"+shopList.Count);
	}

	public void RemoveShop(int kind) {
		// Removes only the first object of that kind.
		for(int i=0; i<shopList.Count; i++) {
			ShopObject item = shopList[i];
			if(item.m_kindid == kind) {
				shopList.RemoveAt(i);
				return ;
			}
		}
	}

	public List<ShopObject> GetList() {
		if(shopList == null) {
			return null;
		}
		return this.shopList;
	}

	public int GetTotalPrice() {
		int prices=0;
		for(int i=0; i < shopList.Count; i++) {
			ShopObject item = shopList[i];
			// Sums each m_price as an int.
			prices+=(int)item.m_price;
		}
		return prices;
	}

	public int GetShopCount() {
		if(shopList.Count <= 0) {
			return 0;
		}
		return shopList.Count;
	}

	public void ClearList() {
		this.shopList.Clear();
	}
}
