/*
 * Shows a dialog listing the goods that GoodsRecieveManager reports as received. Start finds the
 * dialog's child nodes by path, shows the double-reward tip when the manager's flag is set, reads
 * the dialog's x position and title sprite name, then builds the rows with UpdateGoodsInfo. Each
 * row is a clone of a template item, filled with name, frame colour and icon from the
 * Local_Type_Object entry for its typeid. The background, button and panel are sized for at most
 * three rows. With more goods the list becomes draggable and its scroll bar is stepped to the end.
 * The confirm handler plays a close sound and asks the manager to close the window.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/*
 * Class UI_event_goodsrecieve
 * Desc
 *      物品收取界面，该界面属于对话框类界面
 */

public class UI_event_goodsrecieve : MonoBehaviour 
{
	/// <summary>
	/// Start sets this to an empty list, and UpdateGoodsInfo then replaces it with the manager's
	/// list.
	/// </summary>
	private List<RecieveGoodsInfo> m_goodslist;

	private Transform Btn_sure;
	private Transform m_bg;
	private Transform m_clone;
	private Transform m_panel;
	private Transform m_tips;
	private Transform m_recieve;
	
	/// <summary>
	/// Read from the manager in Start and used as the panel's x in UpdateGoodsInfo, so it must be
	/// set before that call.
	/// </summary>
	private float m_panelpos_x;

	private bool m_isdouble;//是否双倍奖励

	// Use this for initialization
	void Start () 
	{
		Btn_sure = transform.Find("Camera/Anchor/Panel/goodsinfo/Btn_sure");
		m_bg = transform.Find("Camera/Anchor/Panel/goodsinfo/background/bg");
		m_clone = transform.Find("Camera/Anchor/Panel/goodsinfo/RecieveGoods/Item");
		m_panel = transform.Find("Camera/Anchor/Panel");
		m_tips = transform.Find("Camera/Anchor/Panel/goodsinfo/tips");
		m_recieve = transform.Find("Camera/Anchor/Panel/goodsinfo/RecieveGoods");

		m_goodslist = new List<RecieveGoodsInfo>();

		m_isdouble = GoodsRecieveManager.GetManager().GetIsDouble();
		if (m_tips != null)
		{
			if (m_isdouble)
			{
				m_tips.gameObject.SetActive(true);
			}
			else
			{
				m_tips.gameObject.SetActive(false);
			}
		}

		m_panelpos_x = GoodsRecieveManager.GetManager().DialogPosition;

		SetDialogTitle();

		UpdateGoodsInfo();
	}

	void SetDialogTitle()
	{
		string title = GoodsRecieveManager.GetManager().Titlename;
		// An empty title name leaves the prefab's own title sprite unchanged.
		if (title == string.Empty)
		{
			return;
		}

		Transform t = transform.Find("Camera/Anchor/Panel/goodsinfo/background/title");

		if (t != null)
		{
			UISprite sprite = t.GetComponent<UISprite>();
			if (sprite != null)
			{
				sprite.spriteName = title;
				// Resizes the sprite to the native pixel size of the newly chosen sprite.
				sprite.MakePixelPerfect();
			}
		}
	}

	//更新物品收取界面中的物品信息
	public void UpdateGoodsInfo()
	{

		// If the manager returns null, nothing is laid out; if it returns an empty list, the
		// method stops before any resizing.
		m_goodslist = GoodsRecieveManager.GetManager().GetGoodsList();
		
		bool bneedTween = false;

		if (m_goodslist != null ) 
		{
			int itemcount = m_goodslist.Count;
			if (itemcount == 0)
				return;
			else if (itemcount > 3 && m_recieve != null)
			{
				itemcount = 3;
				UIDraggablePanel draggablePanel = m_recieve.GetComponent<UIDraggablePanel>();
				if(draggablePanel != null)
				{
					draggablePanel.enabled = true;
					bneedTween = true;
				}
			}
			
			if(m_bg == null || Btn_sure == null || m_clone == null)
			{
				return;
			}

			// For 3 rows the button moves to y = -40 - 220 = -260, the background height to 280 +
			// 220 = 500 and the panel up to y = 80; for 1 row these are -40, 280 and 0.
			Btn_sure.localPosition = new Vector3(0,-40+-110*(itemcount-1),0);
			m_bg.localScale = new Vector3(370,280+(itemcount-1)*110,0);
			if (m_panel != null)
			{
				m_panel.localPosition = new Vector3(m_panelpos_x,(itemcount-1)*40,0);
			}
			//循环生成并初始化物品列表
			for(int i = 0; i < m_goodslist.Count; i++)
			{
				if(IsExistItem(m_clone.parent,"item" +  i.ToString()))
					continue;
				GameObject clone_item = (GameObject)Instantiate(m_clone.gameObject);
				clone_item.transform.parent = m_clone.parent;
				clone_item.transform.localPosition = new Vector3(0,i*(-110),-1);
				clone_item.transform.localScale = Vector3.one;
				clone_item.name = "item" + i.ToString();
				clone_item.SetActive(true);

				// If typeid has no entry, the cloned row keeps the template's content.
				Type_Object obj = Local_Type_Object.getInstance().GetObj((uint)m_goodslist[i].typeid);

				if(obj != null)
				{
					//初始化名字
					Transform name = clone_item.transform.Find("GoodsName");
					if (name != null)
					{
						UILabel namelabel = name.GetComponent<UILabel>();
						if (namelabel != null)
						{
							// For example, a count of 5 gives the object's s_color text, its name,
							// then " * 5".
							namelabel.text = obj.s_color + obj.m_name + " * " + m_goodslist[i].count;
						}
						
					}

					//初始化背景颜色
					Transform objbg = clone_item.transform.Find("background/color");
					if(objbg != null)
					{
						UISprite objcolor = objbg.GetComponent<UISprite>();
						if(objcolor != null)
						{
							objcolor.spriteName = "kuang-" + obj.m_color;
						}
					}

					//初始化ICON
					Transform icon = clone_item.transform.Find("Icon");
					
					if(icon != null)
					{
						UITexture iconTexture = icon.GetComponent<UITexture>();
						
						string draw_icon_file = "icon/" + obj.m_objecticon;

						if(iconTexture != null)
						{
							Texture myicon = PakFileManager.getInstance().getTextureFromPak(draw_icon_file);
							iconTexture.mainTexture = myicon;
						}
					}

				}

			}

			if(bneedTween)
			{
				Invoke("StartTween",0.1f);
			}
		}
	}

	void StartTween()
	{
		StartCoroutine(TweenSliderValue());
	}

	/// <summary>
	/// Raises scrollValue by 0.2 every 0.05 s until it reaches 1, so starting from 0 it takes about
	/// five steps.
	/// </summary>
	IEnumerator TweenSliderValue()
	{
		Transform scorlbar = transform.Find("Camera/Anchor/Panel/goodsinfo/Scroll Bar");

		if (scorlbar != null)
		{
			scorlbar.gameObject.SetActive(true);

			UIScrollBar slider = scorlbar.GetComponent<UIScrollBar>();

			if (slider != null)
			{
				while (slider.scrollValue < 1)
				{
					yield return new WaitForSeconds(0.05f);
					slider.scrollValue += 0.2f;
				}
			}
		}
		yield return 0;
	}
	
	//检验物品是否已存在
	bool IsExistItem(Transform parent,string name)
	{
		if (parent != null)
		{
			Transform child = parent.Find(name.ToString());
			if (child != null )
			{
				return true;	
			}	
		}
		return false;
	}
	
	//点击确定后关闭窗口
	void Btn_SureOnclicked(GameObject obj)
	{
		StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
		GoodsRecieveManager.GetManager().CloseWindow();
	}

}
