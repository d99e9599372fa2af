/*
 * Handles an item dropped on a seal slot. The item is looked up in the equip bag by its UserData2.
 * Only when that bag entry has a nonzero seal value does the slot show its marker and icon. The
 * enclosing UiEvent_Seal window then gets the item's ids, a highlighted goods frame, a cost label
 * and a color frame. Drops of objects without a DragItem, or of items not found in the equip bag,
 * are ignored.
 */
using UnityEngine;

public class XSeal : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnDrop(GameObject obj)
	{
		setItem(obj);
	}

	public void setItem(GameObject obj)
	{
		if (obj == null)
			return;
		DragItem dragitem = obj.GetComponent<DragItem>();
		if (dragitem==null)
		{
			return;
		}

		long gmid = dragitem.UserData2;
		Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Equip);
		if (bag == null)
			return;
		BagObject baginfo = bag.getObjectByGMID(gmid);
		if (baginfo == null)
			return;

		UISprite ssprite = transform.Find("ss").GetComponent<UISprite>();
		// Items whose bag entry has seal 0 stop here, so neither the slot nor the window changes.
		if (baginfo.seal == 0)
		{
			return;
		}

		ssprite.gameObject.SetActive(true);

		Transform des_icon = transform.Find("icon");

		addtexture((uint)dragitem.UserData1, des_icon);

		UiEvent_Seal seal = NGUITools.FindInParents<UiEvent_Seal>(gameObject);
		if (seal != null)
		{
			seal.m_typeid = dragitem.UserData1;
			seal.m_gmid = dragitem.UserData2;

			Transform tran = seal.transform.Find("Camera/Anchor/Panel/Checkbox goods/Background");
			if (tran != null)
			{
				UISprite sp = tran.GetComponent<UISprite>();
				sp.spriteName = "mffy-kuang";
			}

			Transform tran1 = seal.transform.Find("Camera/Anchor/Panel/Sprite money");
			tran1.gameObject.SetActive(false);

			Transform tran2 = seal.transform.Find("Camera/Anchor/Panel/money");

			Transform tran3 = tran2.transform.Find("Label yinbi");
			UILabel lable = tran3.GetComponent<UILabel>();
			Local_Type_Object typeobject = Local_Type_Object.getInstance();
			Type_Object itemType = typeobject.GetObj((uint)dragitem.UserData1);
			if (itemType != null)
			{
				// The cost is 30 per point of the item's m_usedlevel, so level 20 costs 600. The
				// NGUI [FF0000] color prefix shows the cost in red when it exceeds the local
				// player's gold.
				int gold = itemType.m_usedlevel * 30;
				if (gold > FallenTitan.FTPlayerLocal.roleInfo.m_gold)
				{
					lable.text = "[FF0000]" + gold.ToString();
				}
				else
				{
					lable.text = gold.ToString();
				}

				Transform tran4 = seal.transform.Find("Camera/Anchor/Panel/Checkbox goods/Sprite color");
				UISprite sp4 = tran4.GetComponent<UISprite>();
				// Color 0 hides the color frame. Any other value selects the sprite "kuang-" plus
				// the number, so color 3 gives "kuang-3".
				if (itemType.m_color != 0)
				{
					sp4.spriteName = "kuang-"+itemType.m_color.ToString();
					tran4.gameObject.SetActive(true);
				}
				else
				{
					tran4.gameObject.SetActive(false);
				}
			}

			tran2.gameObject.SetActive(true);
		}
	}

	void addtexture(uint typeid, Transform des_icon)
	{
		UITexture nei_texture = des_icon.GetComponent<UITexture>();
		if (nei_texture != null)
		{
			PakFileManager pFileManger = PakFileManager.getInstance();
			if (pFileManger == null)
			{
				return ;
			}
			
			Local_Type_Object typeobject = Local_Type_Object.getInstance();
			// The icon is loaded synchronously from the pak, by "icon/" plus the type's
			// m_objecticon name.
			string icon_name = "icon/" + typeobject.GetObj(typeid).m_objecticon;
			nei_texture.mainTexture = pFileManger.getTextureFromPak(icon_name);
		}
	}
}
