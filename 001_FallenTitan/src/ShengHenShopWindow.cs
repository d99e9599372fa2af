/*
 * Lists the bless items that can be exchanged for debris, shows the player's debris count and
 * sends an exchange request for the checked item. Start fetches the model, registers three reply
 * handlers and asks for angel data and the exchange list. The replies fill the debris label and
 * clone one checkbox per item from a template. Checking a box records its type id, the exchange
 * button sends that id, and a successful reply lowers the shown count locally.
 */
using UnityEngine;
using FallenTitan;

public class ShengHenShopWindow : GTWindow
{
	private ShengHenModel m_sheng_model;
	
	/// <summary>
	/// Debris count from the last angel data, reduced locally after each successful exchange so the
	/// label updates without a new request.
	/// </summary>
	private int m_bless_num;
	
	/// <summary>
	/// Type id of the last checked item; -1 means nothing has been checked yet, which makes the
	/// exchange button show an error prompt instead of sending.
	/// </summary>
	private int m_current_type_id = -1;
	
	private Transform m_parent;
	
	private Transform m_table;
	
	
	public ShengHenShopWindow()
	{
		
	}
	
	private void Awake()
	{
		m_parent = this.transform.Find("AnchorCenter");
		if (m_parent != null)
		{
			m_table = m_parent.Find("Table");
		}
		
		// The description label is shown only when the role's level is at least 70.
		FTFunctionClass.SetVisible(this.transform.parent, "ui_shenghen_shop/Camera/PanelTop/AnchorCenter/Background/LabelDescripte1", FTPlayerLocal.roleInfo.m_Level >= 70);
	}
	
	// Use this for initialization
	void Start ()
	{
		m_sheng_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ShengHen) as ShengHenModel;
		if (m_sheng_model != null)
		{
			// Each registered name equals a private handler in this class that nothing here calls,
			// so renaming either side cuts that reply off.
			m_sheng_model.RegisterViewObject("ReceiveAngelData", this.gameObject);
			m_sheng_model.RegisterViewObject("ReceiveExchListResult", this.gameObject);
			m_sheng_model.RegisterViewObject("ReceiveExchResult", this.gameObject);
			m_sheng_model.notifyfunction("SendAngelData", null);
			m_sheng_model.SendChageListMsg();
		}
	}
	
	private void ReceiveAngelData(CAngelData angel_data)
	{
		if (angel_data == null)
		{
			return;
		}
		
		m_bless_num = angel_data.blessdebris;
		Helper.ChangeLabeText(this.transform.parent, "ui_shenghen_shop/Camera/PanelTop/AnchorCenter/Background/Label", angel_data.blessdebris.ToString());
	}
	
	private void ReceiveExchListResult(CDebrisExchlist exchlist)
	{
		if (exchlist == null || exchlist.items == null)
		{
			return;
		}
		
		// Items are drawn from last to first; DrawItem skips types already present, so a repeated
		// list adds only new entries.
		for (int i = exchlist.items.Count - 1; i >= 0; i--)
		{
			this.DrawItem(exchlist.items[i]);
		}
		
		if (m_table != null)
		{
			UITable table = m_table.GetComponent<UITable>();
			if (table != null)
			{
				// Reposition lays out the newly added clones, which AddObj placed at zero.
				table.Reposition();
			}
		}
	}
	
	private void DrawItem(CDebrisWxchItem item)
	{
		if (item == null || m_table == null)
		{
			return;
		}
		
		Type_Object type_object = Local_Type_Object.getInstance().GetObj((uint)item.blesstype);
		if (type_object == null)
		{
			return;
		}
		
		// The "Checkbox_" child serves as template; each item gets a clone named "Checkbox_" plus
		// its bless type, e.g. "Checkbox_305", and an existing clone of that name means the item
		// is already shown.
		Transform check_box = m_table.Find("Checkbox_");
		if (check_box == null)
		{
			return;
		}
		
		string obj_name = "Checkbox_" + item.blesstype.ToString();
		Transform check_box_need =  m_table.FindChild(obj_name);
		if (check_box_need != null)
		{
			return;
		}
		
		GameObject check_box_clone = FTFunctionClass.AddObj(m_table.gameObject, check_box.gameObject, Vector3.zero, obj_name);
		if (check_box_clone != null)
		{
			localItem local_item = null;
			string sql = "select * from type_wish where id = " + item.blesstype.ToString();
			int wish_color = FTFunctionClass.ReadLocalTable(sql, ref local_item, "wishcolor");
			int property_index = local_item.getByColumnName("propertyindex", 0);
			
			string wish_color_name = Localization.Localize("bless color " + wish_color.ToString());
			string bless_name = Localization.Localize("enFightAttribute " + property_index.ToString());
			// The shown bonus is the level-0 property value for the color and attribute index read
			// from the type_wish row above.
			sql = "select propertyvalue from type_wishproperty where wishcolor = " + wish_color.ToString() + " and wishlevel = 0 and propertyindex = " + property_index.ToString();
			int bless_value = FTFunctionClass.ReadLocalTable(sql, ref local_item, "propertyvalue");
			
			FTFunctionClass.ChangeLabeText(check_box_clone.transform, "LabelName", wish_color_name + type_object.m_name);
			FTFunctionClass.ChangeLabeText(check_box_clone.transform, "LabelNum", bless_name + " +" + bless_value.ToString());
			
			BlessInfo info = new BlessInfo();
			info.color = wish_color;
			info.propertyindex = property_index;
			ShengHenEffectHelper.GetInstance().loadEffect(check_box_clone.transform, "Effect", info, "UI", new Vector3(0, 0, -3));
			
			check_box_clone.SetActive(true);
			
			if (local_item != null)
			{
				local_item.close();
			}
		}
	}
	
	private void OnActivate(bool is_check)
	{
		if (UICheckbox.current == null)
		{
			return;
		}
		
		if (is_check)
		{
			// Only a check updates the id; unchecking leaves the previous id in place.
			m_current_type_id = FTFunctionClass.GetCheckBoxId(UICheckbox.current.name);
		}
	}
	
	private void ReceiveExchResult(CExchangeBlessReturn exchange_resutl)
	{
		if (exchange_resutl.result == 0)
		{
			// Subtracts the debris spent instead of requesting fresh angel data; a non-zero result
			// leaves the count unchanged.
			m_bless_num -= exchange_resutl.debrisnum;
			Helper.ChangeLabeText(this.transform.parent, "ui_shenghen_shop/Camera/PanelTop/AnchorCenter/Background/Label", m_bless_num.ToString());
		}
	}
	
	private void OnButtonClick(GameObject obj)
	{
		if (obj == null)
		{
			return;
		}
		
		switch (obj.name)
		{
		case "ButtonClose":
			GameObject.Destroy(this.transform.parent.gameObject);
			break;
		case "ButtonExchange":
			if (m_current_type_id >= 0 && m_sheng_model != null)
			{
				m_sheng_model.SendExchangeBlessMsg(m_current_type_id);
			}
			else
			{
				PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("angel exchange error 0"));
			}
			break;
		}
	}
}
