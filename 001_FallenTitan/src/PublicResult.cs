/*
 * Drives the shop main panel. At Start it finds its child objects, gets the shop model, registers
 * itself so the model can call returnResult, and opens the window on ShopModle.type. openShopwin
 * sets the title sprite and uses pull_down to collapse or expand the top sub-menu with a scale
 * tween. It then switches between the VIP panel and the general panel, which loads items through
 * Shop_Listen. Fashion clicks change slots in Crate3DShopTexture's fashion_list and rebuild the
 * preview model. Buy requests from child lists go out through SeendMessage, and their results come
 * back as localized prompts.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PBMessage;
using ZalveFen;
using FallenTitan;

//奇货堂主面板
public class PublicResult : MonoBehaviour {
    /// <summary>
    /// Shop model from ModelManager; it stays null if Model_Shop is not registered, and then Start
    /// returns before registering or opening anything.
    /// </summary>
    private BaseModel  model;
    private GameObject scale_obj;
    private UISprite   title;
    private GameObject hero_obj;
    private GameObject room_obj;
    private GameObject table;
    /// <summary>
    /// Set once setFashionTexture finishes, so later fitting-room opens reuse the rendered texture
    /// instead of rebuilding the model.
    /// </summary>
    private bool       is_loadTexture=false;
    /// <summary>
    /// Shared curve for the sub-menu scale tweens: it leaves 0 with slope 3 and flattens to slope 0
    /// at 1, so the motion is fast first and then settles.
    /// </summary>
    private static readonly AnimationCurve mTweenCurve = new AnimationCurve(
     new Keyframe(0f, 0f, 0f, 3f),
     new Keyframe(1f, 1f, 0f, 0f));
    public  GameObject integral_obj;
   
    /// <summary>
    /// Last type applied by pull_down; it starts at type_count so the first call with a real type
    /// is not skipped.
    /// </summary>
    private ShopType now_type = ShopType.type_count;
    private GameObject vip_panel;
    private GameObject public_panel;
    private Shop_Listen shop_listen;
    private Crate3DShopTexture crateTextrue;
    /// <summary>
    /// Model id of the last fashion button clicked; ClickFashioin ignores a repeat click on the
    /// same id.
    /// </summary>
    private int        choose_type = 0;
    // Use this for initialization
    void Start () {
        hero_obj    = transform.Find("Camera/Anchor/Body/Fashion/Hero").gameObject;
        room_obj    = transform.Find("Camera/Anchor/Body/Fashion/fitting_room").gameObject;
        scale_obj   = transform.Find("Camera/Anchor/TopMenu/kind_1/tween").gameObject;
        title       = this.transform.Find("Camera/Anchor/public_title/title").GetComponent<UISprite>();
        table       = transform.Find("Camera/Anchor/Body/public/table").gameObject;
        vip_panel   = transform.Find("Camera/Anchor/Body/vip").gameObject;
        public_panel= transform.Find("Camera/Anchor/Body/public").gameObject;
        integral_obj= transform.Find("Camera/Anchor/Body/integral").gameObject;   
        // The Find lookups above run before the model check, so these fields are set even if Start
        // returns early; shop_listen and the first openShopwin need both the model and
        // Crate3DShopTexture.
        bool search = ModelManager.GetModelManager().CheckModelByName(Model_Type.Model_Shop);
        if (search)
        {
            model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Shop);
        }
        if (model == null)
        {
            return;
        }
        model.RegisterViewObject("returnResult", gameObject);
        crateTextrue = this.transform.Find("Crate3DModel").GetComponent<Crate3DShopTexture>();
        if (crateTextrue == null)
        {
            return;
        }

        
        shop_listen = public_panel.transform.GetComponent<Shop_Listen>();
        // The first kind shown is the one stored on ShopModle.type.
        openShopwin(ShopModle.type);
    }

    // Update is called once per frame
    void Update () {
	}

    /// <summary>
    /// 右侧商店物品分类。
    /// </summary>
    /// <param name="type"></param>
    public void pull_down(ShopType type)
    {
        // A repeat call with the current type does nothing, so a running tween is not restarted.
        if (now_type == type)
        {
            return; 
        }

        // The integral panel is shown only for the Preferential type.
        bool is_open = type == ShopType.Preferential ? true : false;
        integral_obj.SetActive(is_open);

        // Types with an enum value of 6 or less keep the hero preview and may expand the sub-menu;
        // larger values hide both previews and collapse it.
        if ((int)type <= 6)
        {
            float scale_y = scale_obj.transform.localScale.y;
            // The sub-menu expands only when switching to Fashion_Head while it is collapsed (y
            // scale at or below 0.1); for example, a collapsed y of 0.0001 passes.
            if (type == ShopType.Fashion_Head&& scale_y <= 0.1f)
            {
                TweenScale tweenScale = scale_obj.GetComponent<TweenScale>();
                if (tweenScale != null)
                {
                    // The old tweener is destroyed and a new one added, so from, to and timing
                    // start fresh instead of reusing a finished tween.
                    Destroy(tweenScale);
                }

                tweenScale = scale_obj.AddComponent<TweenScale>();
                tweenScale.enabled = true;
                UICheckbox[] checkButtons = scale_obj.transform.Find("offset").GetComponentsInChildren<UICheckbox>();
                for (int i = 0; i < checkButtons.Length; i++)
                {
                    UICheckbox j = checkButtons[i];
                    // On expand, the sub-menu under offset resets so that only the kind_2 checkbox
                    // is checked.
                    if (j.name.Equals("kind_2"))
                    {
                        j.isChecked = true;
                    }
                    else
                    {
                        j.isChecked = false;
                    }
                }
                tweenScale.from = new Vector3(1f, 0.0001f, 1f);
                tweenScale.to = new Vector3(1f, 1f, 1f);
                tweenScale.duration = 0.5f;
                tweenScale.style = UITweener.Style.Once;
                tweenScale.animationCurve = mTweenCurve;
            }
            hero_obj.SetActive(true);
            room_obj.SetActive(false);
        }
        else
        {
            hero_obj.SetActive(false);
            room_obj.SetActive(false);
            
            float scale_y = scale_obj.transform.localScale.y;
            // It collapses only from a y scale of exactly 1, so a sub-menu that is already
            // collapsed or still tweening is left alone.
            if (scale_y == 1f)
            {
                TweenScale tweenScale = scale_obj.GetComponent<TweenScale>();
                if (tweenScale != null)
                {
                    Destroy(tweenScale);
                }

                tweenScale = scale_obj.AddComponent<TweenScale>();
                tweenScale.enabled = true;
                tweenScale.from = new Vector3(1f, 1f, 1f);
                tweenScale.to = new Vector3(1f, 0.0001f, 1f);
                tweenScale.duration = 0.5f;
                tweenScale.style = UITweener.Style.Once;
                tweenScale.animationCurve = mTweenCurve;
            }
        }
        now_type = type;
    }

    /// <summary>
    /// 右侧商店标题。
    /// </summary>
    /// <param name="type"></param>
    public void varyTitle(ShopType type)
    {
        // Types of 6 or less share title_1; higher types map to title_(type-5), so type 7 gives
        // title_2 and type 9 gives title_4.
        if ((int)type <= 6)
        {
             title.spriteName = "title_1";
        }
        else
        {
                int add = (int)type-5;
            title.spriteName = "title_" + add.ToString();
        }
        // Resizes the sprite to the new image's native size.
        title.MakePixelPerfect();
    }

   

    /// <summary>
    /// Dragging on the panel rotates the 3D preview model by the drag delta.
    /// </summary>
    private void OnDrag(Vector2 vec)
    {
         crateTextrue.RotateMode(vec);
    }

    void OnDrop()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }

    private void openShopwin(ShopType kind)
    {
        varyTitle(kind);
        pull_down(kind);
        // VIP has its own panel; every other kind shows the general panel and asks Shop_Listen to
        // load that kind's items.
        if(kind == ShopType.VIP)
        {
            vip_panel.SetActive(true);
            public_panel.SetActive(false);
        }
        else
        {
            vip_panel.SetActive(false);
            public_panel.SetActive(true);
            shop_listen.LoadNowType_Shop(kind);
        }
        AllCheckboxBtn(kind);
    }
    /// <summary>
    /// 设定左侧按钮状态
    /// </summary>
    /// <param name="kind"></param>
    private void AllCheckboxBtn(ShopType kind)
    {
        // Each checkbox under TopMenu is expected to carry a ShopKindButton; only the one whose
        // kind matches is checked.
        UICheckbox[] checkButtons = transform.Find("Camera/Anchor/TopMenu").GetComponentsInChildren<UICheckbox>();
        for (int i = 0; i < checkButtons.Length; i++)
        {
            UICheckbox j = checkButtons[i];
            ShopKindButton b = j.gameObject.GetComponent<ShopKindButton>();
            if (b.kind == kind)
            {
                j.isChecked = true;
            }
            else
            {
                j.isChecked = false;
            }
        }
    }

    /// <summary>
    /// 左侧充值按钮回调
    /// </summary>
    private void OpenRchargeWindows()
    {
        PlayAudio(true);
        if (model != null)
        {
            // The model is cast to ShopModle to register a callback for when the recharge window
            // opens, and then the window is opened.
            ShopModle time = (ShopModle)model;
            time.RegistChargeCallback(new GTWindowManager.OpenWindowCallback(CellBrackRechargeWindows));
            time.OpenChargeView();
        }
    }

    /// <summary>
    /// Switches to the fitting-room view and hides the hero and item table; the preview texture is
    /// built only on the first open.
    /// </summary>
    private void ClickMaxFashion()
    {
        PlayAudio(true);
        hero_obj.SetActive(false);
        room_obj.SetActive(true);
        table.SetActive(false);
        if (!is_loadTexture)
        {
            StartCoroutine(setFashionTexture());
        }
    }
    IEnumerator setFashionTexture()
    {
        UITexture textrue = transform.Find("Camera/Anchor/Body/Fashion/fitting_room/icon").GetComponent<UITexture>();
        // The model for the player's profession must exist before it is rendered into the icon
        // texture, so the two coroutines are awaited in order.
        yield return StartCoroutine(crateTextrue.ChangeModel((Profession)FTPlayerLocal.roleInfo.m_profession));
        yield return StartCoroutine(crateTextrue.setTexture(textrue));
        setFashionCamera();
        is_loadTexture = true;
    }

    private void ClickMinFashion()
    {
        PlayAudio(true);
        hero_obj.SetActive(true);
        room_obj.SetActive(false);
        table.SetActive(true);
    }
    /// <summary>
    /// Marks the recharge window as opened from the shop.
    /// </summary>
    private void CellBrackRechargeWindows(GTWindow window)
    {
        rechargeWindows time = (rechargeWindows)window;
        time.is_openShop = true;
    }

    /// <summary>
    /// Forwards a buy request built by a child list, such as Public_Listen, to the shop model.
    /// </summary>
    public void SeendMessage(GM_Buy requestBuy)
    {
        model.notifyfunction("requestBuyItem", requestBuy);
    }

    /// <summary>
    /// Only the first result is handled, and its item is looked up in the HotShop kind; if no item
    /// is found, the final branch runs.
    /// </summary>
    private void returnResult(List<GM_SingleResult> singler)
    {
       
        if(singler.Count <= 0)
        {
            return;
        }
        GM_SingleResult a = singler[0];
        ShopKind kind = ShopModle.m_Kinds.getShopKindByID((int)ShopType.HotShop);
        ShopObject item = kind.getShopObjectById((int)a.id);
        string per = "shop " + a.m_result.ToString();
        // For type 1 items, a result of 0 sets the item's m_mount to zero; the prompt key is "shop
        // " plus the result code.
        if (item != null && item.m_type == 1)
        {
            per = "shop " + a.m_result.ToString();
            if (a.m_result == 0)
            {
                item.m_mount = 0;
            }
            
               
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize(per));
        }
        else if(item != null && item.m_type == 2 && item.m_itemtypeid == 1308230044)
        {
            // Type 2 items with this type id are removed from HotShop; after a removal, results 0
            // and 12 pick dedicated keys, and any other case uses the generic "shop <code>" key.
            ShopKind retu = ShopModle.m_Kinds.getShopKindByID((int)ShopType.HotShop);
            bool removed = retu.removeShopById(a.id);
            
            if (removed && a.m_result == 0)
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("shop 100"));
            }
            else if(removed && a.m_result == 12)
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("shop 102"));
            }
            else
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("shop " + a.m_result.ToString()));
            }
           
        }
        else if (item != null && item.m_type == 2 && item.m_itemtypeid == 1308230048)
        {
            // The second type id follows the same pattern with its own keys, 200 and 202.
            ShopKind retu = ShopModle.m_Kinds.getShopKindByID((int)ShopType.HotShop);
            bool removed =retu.removeShopById(a.id);
           
            if (removed && a.m_result == 0)
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("shop 200"));
            }
            else if (removed && a.m_result == 12)
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("shop 202"));
            }
            else
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("shop " + a.m_result.ToString()));
            }
        }
        else
        {
            // Any other item, or no item, shows the generic message for the result code.
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize(per));
        }   
    }

    /// <summary>
    /// 右侧fashion列表的item选择回调。
    /// </summary>
    /// <param name="btn_obj"></param>
    private void ClickFashioin(GameObject btn_obj)
    {
        // Button names take the form "<place>_<modelId>", so "2_1001" gives place 2 and model id
        // 1001; a name without an underscore is ignored, and int.Parse throws on non-numeric
        // parts.
        string obj_name = btn_obj.name;
        int find = obj_name.IndexOf("_");
        if (find == -1)
        {
            return;
        }
        int place = int.Parse(obj_name.Substring(0, find));
        obj_name = obj_name.Remove(0, find + 1);
        int model_id = int.Parse(obj_name);
        if (choose_type == model_id)
        {
            return;
        }
        choose_type = model_id;
        // Place 3 (place + 2 == 5) is a suit from shop kind 5, and its first three suit items each
        // go to their own equip slot; any other place writes the model id straight into
        // fashion_list[place].
        if (place + 2 == 5)
        {
            ShopKind kind =ShopModle.m_Kinds.getShopKindByID(place + 2);
            ShopObject shopOject = kind.getShopObjectByTypeId(model_id);
            if (shopOject != null)
            {
                setFashionDetail(shopOject.m_suititems[0]);
                setFashionDetail(shopOject.m_suititems[1]);
                setFashionDetail(shopOject.m_suititems[2]);
            }
        }
        else
        {
            crateTextrue.fashion_list[place] = choose_type;
        }

        // After fashion_list changes, the preview is rebuilt for the player's profession and the
        // camera is reset.
        StartCoroutine( crateTextrue.ChangeModel((Profession)FTPlayerLocal.roleInfo.m_profession) );
        setFashionCamera();
    }

    /// <summary>
    /// Looks up the equip slot string for a type id in ShopModle.equipPlace_list, parses it, and
    /// writes the type id into that slot of fashion_list; a negative slot is skipped.
    /// </summary>
    private void setFashionDetail(int typeId)
    {
        string index = string.Empty;
        ShopModle.equipPlace_list.TryGetValue(typeId, out index);
        int a = int.Parse(index);
        if (a < 0)
        {
            return;
        }
        crateTextrue.fashion_list[a] = typeId;
    }

    /// <summary>
    /// Sets the preview camera's field of view to 30 degrees after each model change.
    /// </summary>
    public void setFashionCamera()
    {
        Camera camera = crateTextrue.transform.Find("ModelCamera").GetComponent<Camera>();
        camera.fieldOfView = 30f;
    }

    #region  AudioPlay
    /// <summary>
    /// Plays the open or close window sound as a coroutine on this behaviour.
    /// </summary>
    private void PlayAudio(bool isOpen)
    {
        if (isOpen)
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        }
        else
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        }
    }
    #endregion
}
