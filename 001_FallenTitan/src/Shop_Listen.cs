/*
 * Drives one page of the in-game shop. LoadNowType_Shop picks a tab and asks the shop model to
 * refresh that kind. onShopObjectChange, the handler registered with the model in Init, rebuilds
 * one row per ShopObject from a hidden template and slides the table in. Clicks come back through
 * ClickBuy and ClickLookGoods. ClickBuy stores the chosen object in the ShoppingManager singleton
 * so that BuyOne and PullDownResurrection can build a GM_Buy request, which is sent through the
 * parent PublicResult. Update ticks a countdown for the timed kind-12 item and reloads the hot
 * shop when it expires.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ZalveFen;
using PBMessage;
using FallenTitan;

public class Shop_Listen : MonoBehaviour {

	/// <summary>
	/// Item type ids that onShopObjectChange hides from type-2 rows unless the matching guide is
	/// active: now_guide_1 for the pet, now_guide_2 for the fashion.
	/// </summary>
	private const uint PetItemID = 1308230044u;
	private const uint SevenFashionItemID = 1308230048u;

	private GameObject template_obj;
	private BaseModel shop_model;
	private UITable table;
	/// <summary>
	/// Starts at the type_count sentinel, so the first LoadNowType_Shop call for any real tab
	/// passes its same-tab check and loads.
	/// </summary>
	public ShopType now_type = ShopType.type_count;

	private UIPanel panel;
	private PublicResult publicResult;
	private List<GameObject> shop_list;
	private bool is_loadTexture = false;
	/// <summary>
	/// Ease-out curve: the start key leaves with slope 3 and the end key arrives flat, so the table
	/// moves fast and then settles; the slide tweens below share it.
	/// </summary>
	private static readonly AnimationCurve mTweenCurve =
	new AnimationCurve(new Keyframe(0f, 0f, 0f, 3f), new Keyframe(1f, 1f, 0f, 0f));
	private GameObject null_obj;

	/// <summary>
	/// Set for the kind-12 type-1 row; while it is non-null and not showing the shop 26 text,
	/// Update rewrites it with the countdown every frame.
	/// </summary>
	private UILabel fuhuobi_label;
	private GameObject task_obj;
	private bool now_guide_1 = false;
	private bool now_guide_2 = false;
	private UILabel guide_label;
	/// <summary>
	/// The timed kind-12 type-1 ShopObject whose time and m_lefttime feed CountDownTime.
	/// </summary>
	private ShopObject m_fuhuo_kind;

	/// <summary>
	/// Defaults to NG_BoxCopy; with both guides active, NG_7DaysFashion wins because Init checks it
	/// last. It picks which kind-12 type-2 branch styles a row and which guide ClickBuy reports
	/// finished.
	/// </summary>
	private NewGuidelines now_guide_type;

	void Init() {
		// Setup runs only once: either field being set means an earlier call already got past its
		// first step.
		if(shop_model != null || shop_list != null) {
			return;
		}
		shop_list = new List<GameObject>();
		publicResult = NGUITools.FindInParents<PublicResult>(gameObject);
		if(publicResult == null) {
			Helper.LogError("shop_listen.cs in publicResult error");
			return;
		}
		template_obj = transform.Find("table/template").gameObject;
		if(template_obj == null) {
			Helper.LogError("shop_listen.cs in template_obj error");
			return;
		}
		// The template stays hidden; every row is a clone of it.
		template_obj.SetActive(false);

		table = transform.Find("table").GetComponent<UITable>();

		task_obj = transform.Find("TaskGuide").gameObject;
		now_guide_1 = Guide_Model.GetHasGuide(NewGuidelines.NG_BuyPet);
		guide_label = transform.Find("TaskGuide/Label").GetComponent<UILabel>();
		now_guide_type = NewGuidelines.NG_BoxCopy;
		if(now_guide_1) {
			now_guide_type = NewGuidelines.NG_BuyPet;
			guide_label.text = Localization.Localize("shop get 0");
		}
		now_guide_2 = Guide_Model.GetHasGuide(NewGuidelines.NG_7DaysFashion);
		if(now_guide_2) {
			now_guide_type = NewGuidelines.NG_7DaysFashion;
			guide_label.text = Localization.Localize("shop get 1");
		}

		null_obj = transform.Find("Label").gameObject;

		panel = transform.GetComponent<UIPanel>();
		shop_model = ModelManager.GetModelManager ().GetModelByName(Model_Type.Model_Shop);
		if(shop_model == null) {
			Helper.LogError("shop_listen.cs in shop_model error");
			return;
		}
		// Registers this GameObject with the shop model under the handler name onShopObjectChange.
		shop_model.RegisterViewObject("onShopObjectChange", gameObject);
	}

	void Update() {
		// A label showing the shop 26 text means the item is available, so only a running
		// countdown is updated here.
		if(fuhuobi_label != null && !fuhuobi_label.text.Equals(Localization.Localize("shop 26"))) {
			string time_str = CountDownTime();
			// An empty string means the timer ran out: restock to one, restart the timer from now,
			// and reload the hot shop with the same refresh request LoadNowType_Shop sends.
			if(time_str == string.Empty) {
				m_fuhuo_kind.m_mount=1;
				m_fuhuo_kind.time=Time.time;
				m_fuhuo_kind.m_lefttime = m_fuhuo_kind.m_roundtime;
				fuhuobi_label = null;
				now_type = ShopType.HotShop;
				fuhuobi_label = null;
				task_obj.SetActive(false);
				table.gameObject.SetActive(true);
				RemoveAllObject();
				FlashShopObject dataS = new FlashShopObject((int)now_type, 0, 20);
				shop_model.notifyfunction("flashKind", dataS);
			}
			else {
				fuhuobi_label.text = Localization.Localize("shop 27")+time_str;
			}
		}
	}

	public void LoadNowType_Shop(ShopType type) {
		Init();
		// Reselecting the current tab does nothing, so no duplicate refresh is sent.
		if(type == now_type) {
			return;
		}
		task_obj.SetActive(false);
		table.gameObject.SetActive(true);
		RemoveAllObject();
		now_type = type;
		// Requests this kind with arguments 0 and 20; rows are built when onShopObjectChange
		// receives the kind.
		FlashShopObject dataS=new FlashShopObject((int)now_type,0,20);
		shop_model.notifyfunction("flashKind",dataS);
		
	}

	void onShopObjectChange(ShopKind kind) {
		if(kind == null) {
			return ;
		}
		// A parent kind may be delivered, so look up the child for the current tab; if it is
		// missing or has no objects, show the empty label.
		if(kind.m_KindID != (int)now_type) {
			kind =kind.getShopKindByID((int)now_type);
		}
		if(kind == null || kind.getShopObjectCount() <= 0) {
			null_obj.SetActive(true);
			return ;
		}
		UIDraggablePanel draggle_panel = transform.GetComponent<UIDraggablePanel>();
		// Stops any scrolling and resets the position before rebuilding.
		draggle_panel.currentMomentum = Vector3.zero;
		draggle_panel.ResetPosition();
		null_obj.SetActive(false);
		for(int i=0; i < kind.getShopObjectCount(); i++) {
			ShopObject objs=kind.getShopObjectByIndex(i);
			// Guide items are skipped without renumbering, so i stays the index into kind.
			if(objs.m_type == 2 && !now_guide_1) {
				if(objs.m_itemtypeid == PetItemID) {
					continue;
				}
			}
			if(objs.m_type == 2 && !now_guide_2) {
				if(objs.m_itemtypeid == SevenFashionItemID) {
					continue;
				}
			}
			GameObject obj = Instantiate(template_obj) as GameObject; 
			obj.SetActive(true);
			// The row name is the zero-padded index, so 7 becomes 0000000007. ClickBuy parses it
			// back to fetch the ShopObject, and the padding keeps string order equal to numeric
			// order.
			obj.name =i.ToString("D10");
			obj.transform.parent = template_obj.transform.parent;
			obj.transform.position = template_obj.transform.position;
			obj.transform.localScale = template_obj.transform.localScale;
			UILabel goodsNname = obj.transform.Find("name").GetComponent<UILabel>();
			goodsNname.text = objs.s_color+objs.goodsName;
			//价格
			UILabel price_obj =obj.transform.Find("money/Label").GetComponent<UILabel>();
			price_obj.text = objs.m_price.ToString();
			
			//Button
			GTUIImageButton btn = obj.transform.Find("buy_btn").GetComponent<GTUIImageButton>();
			// The buy button's name sprite. It is set to compound below for fashion with no day-0
			// price, and ClickBuy checks for it to route to the dress compose UI.
			UISprite jewel = btn.transform.Find("name").GetComponent<UISprite>();
			btn.name =objs.m_id.ToString();
			//时装
			if(objs.m_kindid == 8) {
				price_obj.text = objs.m_scoreprise.ToString();
			}else if(objs.m_kindid <= 5)
			{	
				GameObject fashion_flag = obj.transform.Find("flag").gameObject;
				fashion_flag.SetActive(true);
				uint day_prise = 0;
				foreach(GM_FashionPrise fash in objs.m_fashionprise)
				{
					if(fash.day == 0) {
						day_prise = fash.prise;
						break;
					}
				}
				price_obj.text = day_prise.ToString();
				// With no day-0 entry or a zero price, day_prise stays 0 and the row shows shop 24
				// with the compound sprite instead of a price.
				if(day_prise == 0){
					jewel.spriteName = "compound";
					jewel.MakePixelPerfect();
					price_obj.text = Localization.Localize("shop 24");
				}
			//复活币
			}else if(objs.m_kindid == 12 && objs.m_type == 1) {
				// The timed item, remembered for CountDownTime and Update.
				m_fuhuo_kind = objs;
				fuhuobi_label = null;
				string bg_btn_name="get_1";
				GameObject detail_obj = obj.transform.Find("money/detail").gameObject;
				detail_obj.SetActive(true);
				UILabel detail_lab = detail_obj.GetComponent<UILabel>();
				detail_lab.text = Localization.Localize("shop 26");
				// Out of stock: disabling the collider stops clicks, the get_2 sprite is shown,
				// and the label starts the countdown.
				if(objs.m_mount <= 0) {
					detail_lab.text=Localization.Localize("shop 27")+CountDownTime();
					BoxCollider collider = btn.GetComponent<BoxCollider>();
					collider.enabled=false;
					bg_btn_name="get_2";
				}
				fuhuobi_label = detail_lab;
				btn.target.spriteName=bg_btn_name;
				btn.normalSprite = bg_btn_name;
				btn.normalSprite = bg_btn_name;
				btn.normalSprite=bg_btn_name;
				price_obj.gameObject.SetActive(false);
				jewel.gameObject.SetActive(false);

			}else if(objs.m_kindid == 12 && objs.m_type == 2 && now_guide_type == NewGuidelines.NG_BuyPet) {
				// Kind-12 type-2 rows under the pet guide get the same get_1/get_2 button styling
				// as the timed item but no countdown; the price and currency sprites are hidden.
				string bg_btn_name="get_1";
				GameObject detail_obj = obj.transform.Find("money/detail").gameObject;
				detail_obj.SetActive(true);
				UILabel detail_lab = detail_obj.GetComponent<UILabel>();
				detail_lab.text = Localization.Localize("shop 26");
				if(objs.m_mount <= 0) {
					BoxCollider collider = btn.GetComponent<BoxCollider>();
					collider.enabled=false;
					bg_btn_name="get_2";
				}
				btn.target.spriteName=bg_btn_name;
				btn.normalSprite = bg_btn_name;
				btn.normalSprite = bg_btn_name;
				btn.normalSprite=bg_btn_name;
				price_obj.gameObject.SetActive(false);
				jewel.gameObject.SetActive(false);

			}else if(objs.m_kindid == 12 && objs.m_type == 2 && now_guide_type == NewGuidelines.NG_7DaysFashion) {
				// Same styling for rows under the seven-day fashion guide.
				string bg_btn_name="get_1";
				GameObject detail_obj = obj.transform.Find("money/detail").gameObject;
				detail_obj.SetActive(true);
				UILabel detail_lab = detail_obj.GetComponent<UILabel>();
				detail_lab.text = Localization.Localize("shop 26");
				if(objs.m_mount <= 0) {
					BoxCollider collider = btn.GetComponent<BoxCollider>();
					collider.enabled=false;
					bg_btn_name="get_2";
				}
				btn.target.spriteName=bg_btn_name;
				btn.normalSprite = bg_btn_name;
				btn.normalSprite = bg_btn_name;
				btn.normalSprite=bg_btn_name;

				price_obj.gameObject.SetActive(false);
				jewel.gameObject.SetActive(false);

			}


			UILabel limit = obj.transform.Find("limit").GetComponent<UILabel>();
			// A limit above 1 shows on both labels: limit 3 gives x3 on the limit label and X3
			// appended to the name.
			if(objs.m_limit > 1) {
				limit.text="x"+objs.m_limit;
				goodsNname.text = goodsNname.text+"X"+objs.m_limit;
			}else {
				limit.text=string.Empty;
			}
			//购买类型

			string jewel_kind = now_type==ShopType.Preferential?"2":"gold";
			UISprite jewel_icon = obj.transform.Find("money/icon").GetComponent<UISprite>();
			jewel_icon.spriteName=jewel_kind;
			if(objs.m_kindid == 12 && objs.m_price == 0) {
				jewel_icon.gameObject.SetActive(false);
			}
			//iconPNG名字
			UITexture btn_png = obj.transform.Find("icon").GetComponent<UITexture>();
			UIButtonMessage btn_msg = btn_png.gameObject.AddComponent<UIButtonMessage>();
			// Fashion tabs name the icon with the tab offset and item type id and forward clicks
			// to PublicResult's ClickFashioin. Other tabs name it with the item type id alone,
			// which ClickLookGoods parses.
			if(now_type <= ShopType.Fashion) {
				btn_png.name=((int)now_type-2)+"_"+objs.m_itemtypeid;
				btn_msg.target = publicResult.gameObject;
				btn_msg.functionName = "ClickFashioin";
			}else {
				btn_png.name=objs.m_itemtypeid.ToString();
				btn_msg.target = transform.gameObject;
				btn_msg.functionName = "ClickLookGoods";
			}
			// The icon texture loads in a coroutine; the row goes into shop_list so
			// RemoveAllObject can destroy it later.
			StartCoroutine(setTexture("icon/"+objs.m_iconcurl,btn_png));
			shop_list.Add(obj);
		}

		table.repositionNow = true;
		// Destroys the panels under the table and places the table at x 440, the start point of
		// the slide-in tweens.
		RemovePanel();
		table.transform.localPosition = new Vector3(440, 153, 0);
		panel.transform.localPosition = Vector3.zero;
		panel.clipRange = new Vector4(0f, -41, 878, 400);
		// Tabs up to Fashion+1 use a narrower clip, the fashion slide and a 3D model preview built
		// once. Other tabs slide the full width and may show the task guide afterwards.
		if(now_type <= ShopType.Fashion + 1) {
			panel.clipRange = new Vector4(180f, -41, 518, 400);
			FashionMoveFrom();
			if(!is_loadTexture) {
				StartCoroutine(setFashionTexture());
			}
		}else {
			ShopListMoveFrom();
		}
	}

	void RemoveAllObject() {
		foreach(GameObject obj in shop_list) {
			Destroy(obj);
		}
		shop_list.Clear();
	}

	/// <summary>
	/// The flag is set before yielding, so later rebuilds don't start a second load. Switches the
	/// model to the local player's profession, renders it into the preview texture, then sets up
	/// the fashion camera.
	/// </summary>
	IEnumerator setFashionTexture() {
		is_loadTexture = true;
		UITexture texture = publicResult.transform.Find("Camera/Anchor/Body/Fashion/Hero/3DModel").GetComponent<UITexture>();
		Crate3DShopTexture crateTextrue = publicResult.transform.Find("Crate3DModel").GetComponent<Crate3DShopTexture>();
		yield return StartCoroutine(crateTextrue.ChangeModel((Profession)FallenTitan.FTPlayerLocal.roleInfo.m_profession));
		yield return StartCoroutine(crateTextrue.setTexture(texture));
		publicResult.setFashionCamera();
	}

	/// <summary>
	/// Reverse slide from -435 to 440 on the existing TweenPosition, with no finish callback.
	/// </summary>
	void ShopListMoveTo() {
		TweenPosition tp = transform.Find("table").GetComponent<TweenPosition>();
		tp.enabled=true;
		tp.from=new Vector3(-435,153,0);
		tp.to = new Vector3(440,153,0);
		tp.duration=1f;
		tp.style =UITweener.Style.Once;
		tp.animationCurve = mTweenCurve;
	}

	void ShopListMoveFrom() {
		TweenPosition tp = transform.Find("table").GetComponent<TweenPosition>();
		if(tp != null) {
			// The old tween is destroyed and a fresh one added, so from, to and onFinished start
			// clean on every rebuild.
			Destroy(tp);
		}

		tp = transform.Find("table").gameObject.AddComponent<TweenPosition>();
		tp.from=new Vector3(440,153,0);
		tp.to = new Vector3(-435,153,0);
		tp.duration=1f;
		tp.style =UITweener.Style.Once;
		tp.animationCurve = mTweenCurve;
		tp.onFinished = MoveFinish;
	}

	void MoveFinish(UITweener tweener) {
		// The task guide appears only after the hot shop slide finishes while a guide is active.
		if(now_guide_1 || now_guide_2) {
			if(now_type == ShopType.HotShop) {
				task_obj.SetActive(true);
			}
		}
	}

	void FashionMoveFrom() {
		TweenPosition tp = transform.Find("table").GetComponent<TweenPosition>();
		if(tp != null) {
			Destroy(tp);
		}

		tp = transform.Find("table").gameObject.AddComponent<TweenPosition>();
		tp.from=new Vector3(440,153,0);
		tp.to = new Vector3(-80,153,0);
		tp.duration=1f;
		tp.style =UITweener.Style.Once;
		tp.animationCurve = mTweenCurve;
	}

	void RemovePanel() {
		UIPanel [] panels = transform.Find("table").GetComponentsInChildren<UIPanel>();
		foreach(UIPanel plane in panels) {
			if(plane != null) {
				Destroy(plane);
			}
		}
	}

	/// <summary>
	/// The pak manager's coroutine fills a TextureHolder; its texture is then assigned with an
	/// unlit transparent shader.
	/// </summary>
	public IEnumerator setTexture(string texturename,UITexture texture)
	{
		PakFileManager pFileManger = PakFileManager.getInstance();
		if(pFileManger==null) 
			yield return 0;
		TextureHolder holder=new TextureHolder();
		yield return StartCoroutine(pFileManger.getTextureFromPak(texturename,holder));
		texture.mainTexture = holder.m_Texture;
		texture.shader = Shader.Find("Unlit/Transparent Colored");
	}
	
	void ClickLookGoods(GameObject btn_obj) {
		// Fashion tab icons route to PublicResult instead; here the icon name is parsed as the
		// item type id.
		if(now_type <= ShopType.Fashion) return;
		uint _id = uint.Parse(btn_obj.name);
		UtilityDialogFactory.pos = Vector3.zero;
		UtilityDialogFactory.ShowGoodsDialog(_id,1,null,false);
	}

	void PlayAudio(bool isOpen) {
		if(isOpen) {
			StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
		}else {
			StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
		}
	}

	void ClickBuy(GameObject btn_obj) {
		PlayAudio(true);

		// Called with the buy button; its name sprite is compound for rows set up that way in
		// onShopObjectChange.
		UISprite buy_type = btn_obj.transform.Find("name").GetComponent<UISprite>();
		GTScene curveDialogScene = FTCharacterManager.GetManager().GetScene();
		if(buy_type != null && buy_type.spriteName.Equals("compound")) {
			ShopShowWindow win = NGUITools.FindInParents<ShopShowWindow>(gameObject);
			if(win != null) {
				win.CloseWin();
			}
			ResultManager.GetInstance().OpenDressComposeUI();
			return ;
		}
		// The parent's name is the padded row index, used to look up the object in the current
		// tab's kind in ShopModle.m_Kinds. The object is stored in ShoppingManager for the
		// purchase callbacks.
		int index=int.Parse(btn_obj.transform.parent.name);
		ShopKind kind = ShopModle.m_Kinds.getShopKindByID((int)now_type);
		ShopObject obj = kind.getShopObjectByIndex(index);
		ShoppingManager.GetInterface()._OneObj=obj;
		// Timed item: restart its timer, buy one at once without a dialog, then disable the button
		// and show the countdown.
		if(now_type == ShopType.HotShop && obj.m_type == 1) {
			obj.time = Time.time;
			obj.m_lefttime = obj.m_roundtime;
			PullDownResurrection();
			//复活币
			GTUIImageButton btn_res = btn_obj.GetComponent<GTUIImageButton>();
			btn_res.normalSprite = "get_2";
			btn_res.target.spriteName="get_2";
			btn_res.hoverSprite = "get_2";
			btn_res.pressedSprite = "get_2";
			BoxCollider collider = btn_obj.GetComponent<BoxCollider>();
			collider.enabled = false;
			if(fuhuobi_label!=null) {
				fuhuobi_label.text = Localization.Localize("shop 27")+CountDownTime();
			}
			return ;
		}else if(now_type == ShopType.HotShop && obj.m_type == 2) {
			// Guide item: buy one, report the active guide finished, and remove its row from the
			// table.
			PullDownResurrection();
			if(now_guide_1 || now_guide_2) {
				now_guide_1 = false;
				now_guide_2 = false;
				task_obj.SetActive(false);
				NewGuidanceManage.GetInterface().nofityFinishGuide(now_guide_type);
			}
			GameObject shop_grid_obj=btn_obj.transform.parent.gameObject;
			Destroy(shop_grid_obj);
			table.repositionNow = true;
			return ;
		}
		// Other items open a confirm dialog; non-fashion tabs let the player pick up to 99, and
		// BuyOne sends the order on OK.
		if(now_type <= ShopType.Fashion) {
			GTWindowManager.DialogBoxShoping(curveDialogScene,false,GTDialog.DialogStyle.OKCancel,BuyOne);
		}else {
			GTWindowManager.DialogBoxSelectNum(curveDialogScene,obj,99,GTDialog.DialogStyle.OKCancel,BuyOne);
		}
		
	}

	/// <summary>
	/// Ignores any action but OK. The quantity comes from the dialog; fashion kinds also send the
	/// day and, with is_voucher set, the exchange object from ShoppingManager.fashion_prise.
	/// </summary>
	void BuyOne(GTDialog dialog, GTDialog.Action action, object obj) {
		if(action == GTDialog.Action.OK) {
			GM_Buy request=new GM_Buy();
			request.m_roleID = (uint)FTPlayerLocal.Instance().id;
			GM_SingleBuy buy = new GM_SingleBuy();
			buy.id = ShoppingManager.GetInterface()._OneObj.m_id;

			buy.mount =(uint)dialog.selectNumber;
			buy.kindid = ShoppingManager.GetInterface()._OneObj.m_kindid;
			if(buy.kindid <= (int)ShopType.Fashion) {
				buy.day = ShoppingManager.GetInterface().fashion_prise.day;
				if(ShoppingManager.GetInterface().is_voucher) {
					buy.exchangeobject = (uint)ShoppingManager.GetInterface().fashion_prise.exchangeobjectid;
				}
			}
			request.m_buy.Add(buy);
			publicResult.SeendMessage(request);
		}
	}

	/// <summary>
	/// Sends a quantity of one for the selected object, with no confirmation.
	/// </summary>
	void PullDownResurrection() {
		GM_Buy request=new GM_Buy();
		request.m_roleID = (uint)FTPlayerLocal.Instance().id;
		GM_SingleBuy buy = new GM_SingleBuy();
		buy.id = ShoppingManager.GetInterface()._OneObj.m_id;
		
		buy.mount = 1;
		buy.kindid = ShoppingManager.GetInterface()._OneObj.m_kindid;
		request.m_buy.Add(buy);
		publicResult.SeendMessage(request);
	}

	private string CountDownTime() {
		if(m_fuhuo_kind == null) {
			return string.Empty;
		}
		// Whole seconds elapsed since the timer start are subtracted from m_lefttime. For example,
		// m_lefttime 7265 with 0 elapsed gives 2 h, 1 min and 5 s, formatted 02:01:05; each part
		// below 10 gets a leading zero.
		int ten_tick = (int)(Time.time - m_fuhuo_kind.time);
		int time_count = m_fuhuo_kind.m_lefttime - ten_tick;
		// Zero or less returns empty, which Update treats as expired.
		if(time_count <= 0) {
			return string.Empty;
		}
		int hour = (time_count - time_count%3600)/3600;
		int min = (time_count%3600)/60;
		time_count%=60;
		string count_str = string.Empty;
		if(hour < 10) {
			count_str = count_str+"0"+hour;
		}else {
			count_str = count_str + hour;
		}
		count_str+=":";
		//分
		if(min <10) {
			count_str = count_str+"0"+min;
		}else {
			count_str = count_str + min;
		}
		count_str+=":";
		if(time_count <10) {
			count_str = count_str+"0"+time_count;
		}else {
			count_str = count_str + time_count;
		}
		return count_str;
	}
}
