/*
 * Builds a two-panel menu window from the local game.db tables: Awake reads each menu's icon and
 * description into menuDic, clones one checkbox per menu on the left, and fills the right list
 * with the first menu's rows. A checkbox click parses the menu number back from the checkbox's
 * name, rebuilds the right list and resets its scrolling. An item's jump button either closes the
 * window or hides it by zeroing its panels' alpha, registering RestoreCurWindow with
 * GTWindowManager to fade it back in. The static script reference lets other code close the
 * window, and IsCloseSmallSecretary skips a hidden one.
 */
using UnityEngine;
using System.Collections.Generic;
using ZalveFen;

public class UI_SystemSec : MonoBehaviour {

	/// <summary> 左右面板 </summary>
	private Transform left,right;
	private LocalConifg config;

	/// <summary> 上一次点击按钮 </summary>
	private GameObject lastClickObj = null;
	/// <summary>
	/// Keyed by menu number; created lazily in FindFunctionBtn, so it stays null if no row has a
	/// non-negative menu value.
	/// </summary>
	private Dictionary<int,MenuOption> menuDic = null;
	/// <summary> 初始化选中按钮 </summary>
	private int firstKey = 0;
	/// <summary>
	/// Collected in Awake; HideWindow uses them to find the panels to zero, and RestoreCurWindow
	/// replays them to fade back in.
	/// </summary>
	private TweenAlpha[] taArray = null;
	public static UI_SystemSec script;
	/// <summary> 组队活动 </summary>
	private BaseModel limitActivityModel;
	/// <summary> 窗口自身的状态 </summary>
	private bool viewHide = false;
	/// <summary>
	/// Row count from the last InitItem; ResetRightPanel reads it to decide whether the list may
	/// scroll.
	/// </summary>
	private int showItems = 0;
	public class MenuOption
	{
		/// <summary> 图片 </summary>
		public string path = null;
		/// <summary> 描述 </summary>
		public string description= null;
	}

	void Awake()
	{
		// The database must be open before FindFunctionBtn and InitItem run their queries.
		config = LocalConifg.getInstance();
		config.open("game.db");
		left = transform.Find("Camera/Anchor/Panel/left");
		right = left.parent.Find("right");
		// Order matters: FindFunctionBtn fills menuDic, which InitFunctionBtn enumerates to build
		// the buttons.
		FindFunctionBtn();
		InitFunctionBtn();
		taArray = transform.GetComponentsInChildren<TweenAlpha>();
		for(int i = 0 ; i < taArray.Length ; i++)
		{
			TweenAlpha ta = taArray[i];
			// Enabling each TweenAlpha starts its fade-in as the window opens.
			ta.enabled = true;
		}
		script = this;
	}

	void Start()
	{
		TweenPosition tp = left.GetComponentInChildren<TweenPosition>();
		if(tp != null)
		{
			tp.Reset();
			tp.Play(true);
		}
	}

	void OnDestroy()
	{
		NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_SECRETARY);
		script = null;
		taArray = null;
		// Undoes the registrations HideWindow makes, so the manager keeps no hidden-window entry
		// or restore callback for this destroyed window.
		GTWindowManager.SetHideWindow(null);
		GTWindowManager.SetCloseDelegate(null,null);
	}
	/// <summary> 根据表格内容找到相应的菜单 </summary>
	private void FindFunctionBtn()
	{
		// Grouping by menu yields one row per distinct menu value.
		string sql = "select * from type_smallsecretary group by menu";
		// {0} takes a quoted property name and {1} the menu number; for menu 3 with the
		// COLUMN_MENU constant the query selects that mapping row for index 3.
		string propertySql = "select * from type_smallsecretarymapping where propertyname = {0} and propertyindex = {1}";
		localItem typeItem1;
		config.getLocalItem(sql, out typeItem1);
		if(typeItem1 == null) return;
		while(typeItem1.read())
		{
			int menu = typeItem1.getByColumnName(LOCAL_COLUMN.COLUMN_MENU,-1);
			if(menu >= 0)
			{
				if(menuDic == null)
				{
					menuDic = new Dictionary<int, MenuOption>();
				}
				sql = string.Format(propertySql, 
				                    "'" + LOCAL_COLUMN.COLUMN_MENU + "'",
				                    		menu.ToString());
				localItem typeItem2;
				config.getLocalItem(sql,out typeItem2);
				if(typeItem2 != null)
				{
					if(typeItem2.read())
					{
						//选项图片ID 
						string image = typeItem2.getByColumnName(LOCAL_COLUMN.COLUMN_PROPERTYVALUE, null);
						//截取图片路径，去掉后缀名
						image = image.Substring(0, image.IndexOf("."));
						MenuOption mo = new MenuOption();
						mo.path = image;
						// Only the first mapping row is used.
						menuDic.Add(menu, mo);
					}
					typeItem2.close();
				}
				// Second lookup, under the advertisement property, fills the description; a menu
				// with only this mapping gets an entry with a null path.
				sql = string.Format(propertySql, 
				                    "'" + LOCAL_COLUMN.COLUMN_ADVERTISEMENT + "'",
				                    		menu.ToString());
				config.getLocalItem(sql, out typeItem2);
				if(typeItem2 != null)
				{
					if(typeItem2.read())
					{
						//选中图片ID 
						string description = typeItem2.getByColumnName(LOCAL_COLUMN.COLUMN_PROPERTYVALUE, null);
						if(menuDic.ContainsKey(menu))
						{
							menuDic[menu].description = description;
						}
						else
						{
							MenuOption mo = new MenuOption();
							mo.description = description;
							menuDic.Add(menu, mo);
						}
					}
				}
				if(typeItem2 != null)typeItem2.close();
			}
		}
		typeItem1.close();
	}
	/// <summary> 初始化小秘书相关菜单 </summary>
	private void InitFunctionBtn()
	{
		Transform checkBoxUIRootPrefab = left.Find("Panel/grid/Checkbox");

		int i = 0;
		foreach(int k in menuDic.Keys)
		{
			string path1 = menuDic[k].path;
			// Each clone is named with its menu number; ClickFunctionBtn parses that name back to
			// find the menu.
			Transform checkBox = MathOperation.Clone(checkBoxUIRootPrefab,k.ToString()).transform;
			{
				//因为UIGrid排序规则为Alphabetic（按字母排序）
				//所加数据为数字字符串
				//初始化位置为依次递减
				checkBox.localPosition -= i * 75 * Vector3.up;
			}
			Transform background = checkBox.Find("Background");
			UISprite icon = checkBox.Find("text/Sprite").GetComponent<UISprite>();
			Transform label1 = checkBox.Find("text/Sprite (hobby)");
			icon.spriteName = path1;
			icon.MakePixelPerfect();
			{
				// Width of the icon-plus-label group; shifting the parent by half the background's
				// leftover width centers it, e.g. background 200 and group 120 moves it 40 right.
				float magicPlayerLevelLabelScaleX = icon.transform.localPosition.x + icon.transform.localScale.x
					- label1.transform.localPosition.x;
				label1.parent.localPosition += 
					(background.localScale.x - magicPlayerLevelLabelScaleX) / 2f 
						* Vector3.right;
			}

			// The first menu enumerated starts checked and is remembered, so clicking it again
			// does nothing.
			if(i == 0)
			{//初始化选中第一个按钮 
				checkBox.GetComponent<UICheckbox>().isChecked = true;
				lastClickObj = checkBox.gameObject;
				firstKey = k;
			}
			i ++;
		}

		InitItem(firstKey);
	}

	/// <summary> 初始化菜单选项对应的数据 </summary>
	/// <param name="btn">Btn.</param>
	private void InitItem(int btn)
	{
		// Only active children are destroyed, so the inactive template stays for cloning; Destroy
		// takes effect later, so the loop's childCount does not shrink.
		Transform itemPrefab = right.Find("Panel/grid/item");
		Transform grid = itemPrefab.parent;
		//清空上一次刷新的TYPEITEM
		for(int i = 0 ; i < grid.childCount ; i ++)
		{
			Transform item = grid.GetChild(i);
			if(item.gameObject.activeSelf)
				Destroy(item.gameObject);
		}
		localItem typeItem;
		string sql = "select * from type_smallsecretary where " +
				LOCAL_COLUMN.COLUMN_MENU + " =" + btn.ToString();
		config.getLocalItem(sql, out typeItem);
		int showItem = 0;
		if(typeItem == null)
		{
			showItems = showItem;
			return;
		}
		// Query prefix; each row's name index is appended to look up its display text.
		string propertySql = "select * from type_smallsecretarymapping where " +
			LOCAL_COLUMN.COLUMN_PROPERTYNAME + " = " + 
				"'" +LOCAL_COLUMN.COLUMN_NAME + "'" + 
				" and " + LOCAL_COLUMN.COLUMN_PROPERTYINDEX + " = ";
		while(typeItem.read())
		{
			int name = typeItem.getByColumnName(LOCAL_COLUMN.COLUMN_NAME, -1);
			string description = typeItem.getByColumnName(LOCAL_COLUMN.COLUMN_DESCRIPTION, null);
			int star = typeItem.getByColumnName(LOCAL_COLUMN.COLUMN_STAR, -1);
			int direction = typeItem.getByColumnName(LOCAL_COLUMN.COLUMN_DIRECTION, -1);
			// Rows are numbered from 1 and placed 85 units apart, so the third item sits 170 units
			// below the template.
			showItem++;
			Transform item = MathOperation.Clone(itemPrefab,showItem.ToString()).transform;

			item.localPosition -= (85 * (showItem - 1)) * Vector3.up;
			if(name >= 0)
			{
				sql = propertySql + name.ToString();
				localItem nameType;
				config.getLocalItem(sql, out nameType);
				if(nameType != null)
				{
					if(nameType.read())
					{
						UILabel Label1 = item.Find("Label1").GetComponent<UILabel>();

						Label1.text = nameType.getByColumnName(LOCAL_COLUMN.COLUMN_PROPERTYVALUE, null);
					}
					nameType.close();
				}
			}
			//新增信息的显示
			UILabel Label2 = item.Find("Label2").GetComponent<UILabel>();
			Label2.text = description;
			//创建星级
			InitStar(item, star);
			//创建跳转按钮
			if(direction > 0)
			{
				//添加跳转按钮
				InitGoBtn(item.Find("Button").gameObject, direction);
			}
			else if(direction == 0)
			{
				// Direction 0 hides the button; a negative value leaves it as the template has it.
				item.Find("Button").gameObject.SetActive(false);
			}
		}
		showItems = showItem;
		if(typeItem != null)typeItem.close();
		// The right panel's header shows the description stored for this menu.
		if(menuDic.ContainsKey(btn))
		{
			UILabel label = right.Find("Label").GetComponent<UILabel>();
			label.text = menuDic[btn].description;
		}
	}

	/// <summary> 创建星级 </summary>
	/// <param name="target">Target.</param>
	/// <param name="num">星级.</param>
	private void InitStar(Transform target,int num)
	{
		// Clones the star sprite num times, 28 units apart; num 3 gives offsets 0, 28 and 56 from
		// the template.
		if(target == null || num <= 0) return;
		Transform Star3 = target.Find("star");
		if(Star3 == null) return;
		Transform Sprite = Star3.Find("Sprite");
		if(Sprite == null) return;
		//显示星级
		for(int i = 1 ; i <= num ; i ++)
		{
			Transform star = MathOperation.Clone(Sprite, Sprite.parent).transform;
			star.localPosition += 28 * (i - 1) * Vector3.right;
		}
	}


	/// <summary>
	/// Ignores a repeat click on the current button; otherwise the button's numeric name selects
	/// the menu to show.
	/// </summary>
	private void ClickFunctionBtn(GameObject go)
	{
		if(lastClickObj == go)
		{
			return;
		}
		lastClickObj = go;
		int k;
		if(int.TryParse(lastClickObj.name,out k) && k >= 0)
		{
			InitItem(k);
			// Must follow InitItem, since it reads the showItems count that call sets.
			ResetRightPanel();
		}
	}

	private void InitGoBtn(GameObject go,int direction)
	{
		if(go == null || direction < 0)
			return;
		// Init(direction) sets GuideType; types 2 and 6 hide this window instead of closing it, so
		// it can be restored.
		UI_GuideBtn btnCom = go.AddComponent<UI_GuideBtn>();
		btnCom.Init(direction);
		//矿工和金币兑换的跳转直接如下
		if(btnCom.GuideType == 2 || btnCom.GuideType == 6)
		{
			btnCom.Init(new EventHandler(HideWindow));
		}
		else
		{
			btnCom.Init(new EventHandler(CloseWindow));
		}

	}

	/// <summary> 重置右边的Panel位置及滚动条状态 </summary>
	private void ResetRightPanel()
	{
		UIDraggablePanel draggablePanel = right.Find("Panel").GetComponent<UIDraggablePanel>();
		if(draggablePanel != null)
		{
			draggablePanel.ResetPosition();
			// Fewer than five rows disables dragging; five or more allows scrolling.
			if(showItems < 5)
			{
				draggablePanel.enabled = false;
			}
			else
			{
				draggablePanel.enabled = true;
			}
		}
	}

	public void CloseWindow(GameObject go)
	{
		GTWindowManager.closeWindow(this.gameObject);
	}

	/// <summary> 隐藏窗口 </summary>
	public void HideWindow(GameObject go)
	{
		//矿工跳转特殊处理
		if(taArray != null && taArray.Length > 0)
		{
			// Registers this window as hidden and RestoreCurWindow as the close callback, then
			// zeroes the alpha of each tween's parent panel.
			GTWindowManager.SetHideWindow(script.GetComponent<GTWindow>());
			GTWindowManager.SetCloseDelegate(null,RestoreCurWindow);
			for(int i = 0 ; i < taArray.Length ; i ++)
			{
				TweenAlpha ta = taArray[i];
				UIPanel panel = NGUITools.FindInParents<UIPanel>(ta.gameObject);
				panel.alpha = 0f;
			}
		}
		// Set even when there were no tweens, which makes IsCloseSmallSecretary leave the window
		// open.
		viewHide = true;
	}

	/// <summary> 恢复窗口 </summary>
	public void RestoreCurWindow()
	{
		// Replays each fade-in after a 0.2 second delay, skipping destroyed tweens.
		if(script == null) return;
		viewHide = false;

		for(int i = 0 ; i < taArray.Length ; i++)
		{
			TweenAlpha ta = taArray[i];
			if(ta == null) continue;
			ta.delay = 0.2f;
			ta.Reset();
			ta.Play(true);
		}
	}
	/// <summary> 关闭小秘书窗口 </summary>
	public static void IsCloseSmallSecretary()
	{
		// A hidden window is left open; ForceCloseUI closes it regardless.
		if(script == null) return;
		if(!script.viewHide)
		{
			script.CloseWindow(null);
		}
	}
	/// <summary> 强制关闭小秘书窗口 </summary>
	public static void ForceCloseUI()
	{
		if(script == null) return;
		script.CloseWindow(null);
	}
}
