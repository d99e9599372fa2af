/*
 * Fills the hero information screen once, in Start, from FTPlayerLocal.roleInfo. It shows name,
 * level, hp, mp and a tired value as text and fill bars, attack and defence stats in two
 * multi-line labels, the four base attributes, elemental values and a profession icon. The local
 * database is opened first because a VIP player's tired cap is read from the type_triedlimit
 * table.
 */
using UnityEngine;
using FallenTitan;

public class UiEvent_Hero : MonoBehaviour
{
	void Start ()
	{
		LoadDataFromDB();
		UpDateRole_Info(FTPlayerLocal.roleInfo);
	}
	
	bool LoadDataFromDB()
	{
		bool ret = LocalConifg.getInstance().open("game.db");
		if (!ret)
		{
			Helper.LogError("open database failed");
		}
		return ret;
	}

	void UpDateRole_Info(Role_BaseInfo info)//英雄属性更新
	{
		// 200 is the tired cap for players without VIP; for VIP players the cap is read from
		// type_triedlimit by VIP level.
		int tried_max = 200;
		string hp = info.m_hpnow.ToString() + "/" + info.m_hpfull.ToString();
		string mp = info.m_mpnow.ToString() + "/" + info.m_mpfull.ToString();

		Transform find_role = gameObject.transform.Find("Anchor topleft/Panel role/role_obj");
		Transform find_hp = find_role.transform.Find("hp/Foreground");
		UISprite sprite_hp = find_hp.GetComponent<UISprite>();
		Transform find_mp = find_role.transform.Find("mp/Foreground");
		UISprite sprite_mp = find_mp.GetComponent<UISprite>();
		Transform find_exp = find_role.transform.Find("exp/Foreground");
		UISprite sprite_exp = find_exp.GetComponent<UISprite>();

		PlayerVip _vip = PlayerVipMessage.getInterface().getVip();

		bool _isvip = _vip.m_isvip;
		if (_isvip)
		{
			localItem localitem = null;
			// For example, VIP level 3 runs 'select triedvalue from type_triedlimit where viplevel
			// = 3;'.
			string getstring = "select triedvalue from type_triedlimit where viplevel = " + _vip.m_viplv + ";";
			tried_max = FTFunctionClass.ReadLocalTable(getstring, ref localitem, "triedvalue");
			localitem.close();
		}
		else
		{
			tried_max = 200;
		}
		int tired = info.m_tiredValue;
		string triedtxt = tired.ToString() + "/" + tried_max.ToString();


		// Each bar shows current over maximum, so 150/300 hp fills half. A current value of 0
		// gives an empty bar without dividing, which also covers a maximum of 0. The tired value
		// uses the exp bar with the cap above, so 50/200 fills a quarter.
		UpdateSprite(sprite_hp, info.m_hpnow == 0 ? 0 : (float)info.m_hpnow / (float)info.m_hpfull);
		UpdateSprite(sprite_mp, info.m_mpnow == 0 ? 0 : (float)info.m_mpnow / (float)info.m_mpfull);
		UpdateSprite(sprite_exp, tired == 0 ? 0 : (float)tired / (float)tried_max);

		SetInfo(info.m_Name, "Anchor topleft/Panel role/role_obj/Label name");
		SetInfo(info.m_Level.ToString(), "Anchor topleft/Panel role/role_obj/Label level");

		// Values are joined with newlines so each one takes its own line in a multi-line label.
		string physics = info.m_physicsAtt.ToString() 
			+ "\n" + info.m_magicAtt.ToString() 
			+ "\n" + info.m_indepAtt.ToString() 
			+ "\n" + info.m_phycritical.ToString() 
			+ "\n" + info.m_magcritical.ToString() 
			+ "\n" + info.m_attckSpeed.ToString() 
			+ "\n" + info.m_castSpeed.ToString() 
			+ "\n" + info.m_copymovespeed.ToString() 
			+ "\n" + info.m_townmovespeed.ToString();
		string def = info.m_physicsDef.ToString() 
			+ "\n" + info.m_magicDef.ToString()
			+ "\n" + info.m_block.ToString()
			+ "\n" + info.m_hit.ToString()
			+ "\n" + info.m_dodge.ToString()
			+ "\n" + info.m_spasticity.ToString()
			+ "\n" + info.m_rigidity.ToString()
			+ "\n" + info.m_hprecover.ToString()
			+ "\n" + info.m_mprecover.ToString()
			+ "\n" + info.m_magresistance.ToString();

		Transform label_left = gameObject.transform.Find("Anchor bottomright/bottomright/Panel details/Panel/Label a");
		Transform label_right = gameObject.transform.Find("Anchor bottomright/bottomright/Panel details/Panel/Label b");
		UILabel uil_left = label_left.GetComponent<UILabel>();
		uil_left.font.verticalSpacing = 5;
		UILabel uil_right = label_right.GetComponent<UILabel>();
		uil_right.font.verticalSpacing = 5;

		SetInfo(physics, "Anchor bottomright/bottomright/Panel details/Panel/Label left");
		SetInfo(def, "Anchor bottomright/bottomright/Panel details/Panel/Label right");
		SetInfo(info.m_strength.ToString(), "Anchor topright/topright_obj/Label pow");
		SetInfo(info.m_spirit.ToString(), "Anchor topright/topright_obj/Label spirit");
		SetInfo(info.m_intellect.ToString(), "Anchor topright/topright_obj/Label magic");
		SetInfo(info.m_stamina.ToString(), "Anchor topright/topright_obj/Label stamina");

		SetInfo(info.m_icereinforce.ToString(), "Anchor bottomleft/bottomleft/attack/Label iceAtt");
		SetInfo(info.m_iceresistance.ToString(), "Anchor bottomleft/bottomleft/def/Label iceDef");
		SetInfo(info.m_firereinforce.ToString(), "Anchor bottomleft/bottomleft/attack/Label fiireAtt");
		SetInfo(info.m_fireresistance.ToString(), "Anchor bottomleft/bottomleft/def/Label fireDef");
		SetInfo(info.m_lightreinforce.ToString(), "Anchor bottomleft/bottomleft/attack/Label lightAtt");
		SetInfo(info.m_lightresistance.ToString(), "Anchor bottomleft/bottomleft/def/Label lightDef");
		SetInfo(info.m_darkreinforce.ToString(), "Anchor bottomleft/bottomleft/attack/Label darkAtt");
		string TriedConsume = info.m_darkresistance.ToString();
		SetInfo(TriedConsume, "Anchor bottomleft/bottomleft/def/Label darkDef");

		SetInfo(hp, "Anchor topleft/Panel role/role_obj/Label hp");
		SetInfo(mp, "Anchor topleft/Panel role/role_obj/Label mp");
		SetInfo(triedtxt, "Anchor topleft/Panel role/role_obj/Label exp");

		// The profession id picks the sprite by name (profession 2 uses 'p2'); MakePixelPerfect
		// resizes it to that sprite's size.
		int c_id = FTPlayerLocal.roleInfo.m_profession;
		Transform find_pro = gameObject.transform.Find("Anchor topleft/Panel role/role_obj/Sprite profession");
		UISprite sprite_pro = find_pro.GetComponent<UISprite>();
		sprite_pro.spriteName = "p" + c_id.ToString();
		sprite_pro.MakePixelPerfect();
	}	

	/// <summary>
	/// Takes a full path from this object; missing objects or labels are skipped without error.
	/// </summary>
	void SetInfo(string txt, string labelname)
	{
		Transform find_con = gameObject.transform.Find(labelname);
		if (find_con == null)
		{
			return;
		}
		GameObject contain = find_con.gameObject;
		if (contain == null)
		{
			return;
		}
		UILabel label = contain.GetComponent<UILabel>();
		if (label == null)
		{
			return;
		}		
		label.text = txt;
	}

	/// <summary>
	/// Ratios above 1 empty the bar instead of overfilling it. Ratios from 0 to 1 are used directly
	/// as the fill amount, so 0.25 shows a quarter.
	/// </summary>
	void UpdateSprite(UISprite sprite, float scale)
	{
		if (sprite == null)
		{
			return;
		}
		if (scale > 1)
		{
			sprite.fillAmount = 0;
			return;
		}
		sprite.fillAmount = scale;
	}
}
