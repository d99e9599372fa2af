/*
 * Runs the player's own side of an auction screen: it lists the player's current sales with live
 * countdowns and puts one chosen item up for sale. In Awake it registers three reply names with
 * the AuctionModel, and OnDestroy removes the same names. Every enable, sale result and cancel
 * result sends a fresh "SendMineMsg" query. ReceiveAuctionMine turns the reply into cloned rows
 * plus a CountTime ticker that repeats every second through Invoke. Selling runs through
 * ClickPutIn, the sale view's CloseSale handler, ClickSale's checks and confirmation dialog, and
 * finally SureSaleGood, which sends the listing to the model.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ZalveFen;
using FallenTitan;
using PBMessage;

public class UI_AuctionGround : MonoBehaviour
{

    /// <summary>
    /// Pairs a row's time label with its remaining seconds; -1 marks a row whose expiry has already
    /// been shown and handled.
    /// </summary>
    private class LabelTime
    {
        public UILabel label;
        public int seconds;
    }

    public UIInput priceInput;
    public UITexture chooseTexture;

    private AuctionModel model = null;
    private List<BagObject> boList;
    private BagObject saleObj;
    private int saleCount;
    private int salePrice;
    /// <summary>
    /// Listings from the last non-empty reply; row names are indexes into this list for
    /// ClickSoldOut and ClickGoods.
    /// </summary>
    private List<GM_AuctionMineItem> myGoodsList;
    /// <summary>
    /// Seconds per hour, set in Start; SureSaleGood multiplies it by 24 or 48.
    /// </summary>
    private int HourSeconds;

    private Transform panelTrans;
    private GTScene scene;
    /// <summary>
    /// The 24-hour checkbox, looked up and labelled lazily by the first valid ClickSale.
    /// </summary>
    private UICheckbox hourCk;

    private List<LabelTime> timeList;
    private string hourStr;

    void Awake()
    {
        // Each registered name is also the name of a handler method below.
        model = (AuctionModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Action);
        if (model != null)
        {
            model.RegisterViewObject("ReceiveAuctionMine", gameObject);
            model.RegisterViewObject("ReceiveSaleMultyResult", gameObject);
            model.RegisterViewObject("ReceiveCancelSaleResult", gameObject);
        }
    }

    // Use this for initialization
    void Start()
    {
        HourSeconds = 3600;

        string str = Localization.Localize("click input price");
        if (priceInput != null)
        {
            priceInput.defaultText = str;
        }

        panelTrans = transform.Find("right/Panel");

        hourStr = Localization.Localize("more than hour");
    }

    void OnEnable()
    {
        // OnEnable runs each time the window is shown again, so the list is queried again every
        // time.
        RequestMySale();
    }

    // when this window is close
    void OnDestroy()
    {
        if (model != null)
        {
            model.UngisterViewObject("ReceiveAuctionMine", gameObject);
            model.UngisterViewObject("ReceiveSaleMultyResult", gameObject);
            model.UngisterViewObject("ReceiveCancelSaleResult", gameObject);
        }
    }

    private void ClickPutIn(GameObject go)
    {
        if (scene == null)
        {
            // The current scene is fetched once and reused for later windows.
            scene = GTSceneManager.GetManager().GetCurrentScene();
        }

        GTWindowManager.OpenWindow(scene, "ui/scene_auction/saleUi", 
		                           GTWindow.WindowLayer.GrandsonWindow, 
		                           typeof(SaleWindow), OpenSaleCallback);
    }

    private void OpenSaleCallback(GTWindow ui)
    {
        if (ui == null)
        {
            return;
        }

        AcutionSaleView sv = ui.transform.GetComponent<AcutionSaleView>();
        if (sv != null)
        {
            // Registers CloseSale as the sale view's handler; it reads the view's chosen item and
            // count into this class.
            sv.RegistHanlder(new EventHandler(CloseSale));
        }
    }

    private void CloseSale(GameObject go)
    {
        if (go != null)
        {
            AcutionSaleView sv = go.GetComponent<AcutionSaleView>();
            saleObj = sv.selectBo;
            saleCount = sv.selectNum;

            if (chooseTexture == null)
            {
                return;
            }

            // A null choice clears and hides the preview. Otherwise the frame sprite is chosen by
            // the item's colour: "kuang-" followed by the text of m_color.
            if (saleObj == null)
            {
                UI_Smithy_Common.EmptyTexture(chooseTexture);
                chooseTexture.transform.parent.gameObject.SetActive(false);
            }
            else
            {
                Type_Object to = Local_Type_Object.getInstance().GetObj(saleObj.ObjetType);
                Transform parentTrans = chooseTexture.transform.parent;

                UISprite sp = parentTrans.Find("kuang").GetComponent<UISprite>();
                if (sp != null)
                {
                    sp.spriteName = "kuang-" + to.m_color.ToString();
                    sp.MakePixelPerfect();
                    sp.enabled = true;
                }

                UI_Smithy_Common.SetTexture(to, chooseTexture);
                parentTrans.gameObject.SetActive(true);
            }
        }
    }

    private void ClickCancle(GameObject go)
    {
        // Also runs with a null argument after every sale result, clearing the chosen item and the
        // typed price.
        saleObj = null;

        if (chooseTexture != null)
        {
            UI_Smithy_Common.EmptyTexture(chooseTexture);
            chooseTexture.transform.parent.gameObject.SetActive(false);
        }

        if (priceInput != null)
        {
            priceInput.text = null;
        }
    }

    // Click sale button
    private void ClickSale(GameObject go)
    {
        if (saleObj == null)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("auction sale gold result1"));
            return;
        }

        int val;
        // Text that is not an integer, including empty or null text, is rejected before the sign
        // check below; zero and negative prices each get their own message.
        if (!int.TryParse(priceInput.text, out val))
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("input price error"));
            return;
        }

        if (val > 0)
        {
            salePrice = val;

            Type_Object to = Local_Type_Object.getInstance().GetObj(saleObj.ObjetType);
            string goodsName = string.Empty;
            if (to != null)
            {
                goodsName = to.m_name.Insert(0, Utility.GetEquipColor(to));
            }
            string str = string.Format(Localization.Localize("sure sale good"), val, goodsName);
            FTFunctionClass.ChangeLabeText(transform, "dialog/Label", str);

            Transform hourTrans = transform.Find("dialog/Checkbox2");
            // The first valid sale click fills the duration labels by putting "24" and "48" in
            // front of the localized hour text, and defaults to 24 hours. Later clicks keep
            // whatever the player last chose.
            if (hourCk == null)
            {
                hourCk = transform.Find("dialog/Checkbox1").GetComponent<UICheckbox>();
                string lineStr = Localization.Localize("anhour");
                FTFunctionClass.ChangeLabeText(hourCk.transform, "Label", lineStr.Insert(0, "24"));
                FTFunctionClass.ChangeLabeText(hourTrans, "Label", lineStr.Insert(0, "48"));
                hourCk.isChecked = true;
            }

            Transform tranBk = hourTrans.Find("Background");
            PlayerVip pv = PlayerVipMessage.getInterface().getVip();
            // The 48-hour option only accepts clicks for a VIP level above 0; otherwise its
            // collider is off and it shows the other background.
            if (pv != null && pv.m_viplv > 0)
            {
                hourTrans.collider.enabled = true;
                FTFunctionClass.ChangeSprite(tranBk.gameObject, "bk");
            }
            else
            {
                hourTrans.collider.enabled = false;
                FTFunctionClass.ChangeSprite(tranBk.gameObject, "bk2");
            }

            ShowSaleDialog(true);
        }
        else
        {
            string param = string.Empty;
            if (val < 0)
            {
                param = "auction input txt-1";
            }
            else
            {
                param = "auction input txt2";
            }

            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize(param));
        }
    }

    // Click soldout
    private void ClickSoldOut(GameObject go)
    {
        if (go == null)
        {
            return;
        }

        int idx;
        // The row index is the parent's name, set to its position when ReceiveAuctionMine built
        // the rows: "2" cancels myGoodsList[2].
        if (int.TryParse(go.transform.parent.name, out idx))
        {
            if (idx < 0 || idx >= myGoodsList.Count)
            {
                return;
            }

            long gm = myGoodsList[idx].gmid;
            model.notifyfunction("SendCancelSaleMsg", gm);
        }
    }

    // Click auction goods
    private void ClickGoods(GameObject go)
    {
        if (go == null)
        {
            return;
        }

        int idx;
        // Here the clicked object is the row itself, named by its index.
        if (int.TryParse(go.name, out idx))
        {
            if (idx < 0 || idx >= myGoodsList.Count)
            {
                return;
            }

            GM_AuctionMineItem item = myGoodsList[idx];
            if (item != null)
            {
                Type_Object to = Local_Type_Object.getInstance().GetObj( (uint)item.type );
                UtilityDialogFactory.CloseOpenDialog();
                UtilityDialogFactory.ShowGoodsDialog(to, item.count, null, false);
            }
        }
    }

    // Receive sale resukt
    private void ReceiveSaleMultyResult(GM_AuctionSaleMultiResult pdata)
    {
        if (pdata == null)
        {
            return;
        }

        // The prompt key is the base text with "0" added for result 0 and "1" for any other
        // result.
        string str = "auction sale result";
        if (pdata.result == 0)
        {
            str = "0".Insert(0, str);
        }
        else
        {
            str = "1".Insert(0, str);
        }

        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize(str));

        // Refreshes the listing, then clears the chosen item and price.
        RequestMySale();
        ClickCancle(null);
    }

    // Recive my sale result
    private void ReceiveAuctionMine(GM_AuctionQueryMineResult pdata)
    {
        Transform tabTrans = panelTrans.Find("Table");
        if (tabTrans != null && tabTrans.childCount > 0)
        {
            // destroy cache gameobject
            for (int i = 0; i < tabTrans.childCount; i++)
            {
                Transform t = tabTrans.GetChild(i);
                // Only active rows are destroyed, so the inactive "item" template stays for
                // cloning. Destroy takes effect after the frame, so childCount does not change
                // during this loop.
                if (t != null && t.gameObject.activeSelf)
                {
                    Destroy(t.gameObject);
                }
            }
        }

        if (timeList != null)
        {
            timeList.Clear();
        }
        // Stops the running ticker, so the rebuilt rows start a single fresh countdown chain.
        CancelInvoke("CountTime");

        if (pdata == null)
        {
            return;
        }

        List<GM_AuctionMineItem> itemList = pdata.items;
        // An empty reply leaves no rows and no ticker.
        if (itemList == null || itemList.Count == 0)
        {
            return;
        }

        myGoodsList = itemList;

        if (timeList == null) {
			timeList = new List<LabelTime>();
        }

        Transform clone = tabTrans.Find("item");
        int i2 = 0;

        string goodsStr = Localization.Localize("goods");
        string priceStr = " : ".Insert(0, Localization.Localize("sale price"));
        string numStr = Localization.Localize("num");
        string dueTimeStr = " : ".Insert(0, Localization.Localize("time down"));

        foreach (GM_AuctionMineItem item in itemList)
        {
            Transform obj = MathOperation.Clone(clone, tabTrans).transform;
            obj.name = i2.ToString() ;
            // Rows stack downward 95 units apart, so row 2 sits 190 below the template.
            obj.localPosition -= 95 * i2 * Vector3.up;

            Type_Object to = Local_Type_Object.getInstance().GetObj( (uint)item.type );

            UITexture goodsIcon = obj.Find("icon/Texture").GetComponent<UITexture>();
            UI_Smithy_Common.SetTexture(to, goodsIcon);

            string toName = to == null ? string.Empty : to.m_name;
            // The name goes through ReplaceStrByDots with a limit of 8. The goods label and a
            // colour string are then put in front of it.
            toName = FTFunctionClass.ReplaceStrByDots(toName, 8);
            string color = Utility.GetEquipColor(to);
            toName = goodsStr + " : " + color + (toName);

            FTFunctionClass.ChangeLabeText(obj, "Label1", toName);
            FTFunctionClass.ChangeLabeText(obj, "Label2", numStr + " : " + item.count.ToString());
            FTFunctionClass.ChangeLabeText(obj, "Label3", dueTimeStr);
            FTFunctionClass.ChangeLabeText(obj, "currency/Label1", priceStr);
            FTFunctionClass.ChangeLabeText(obj, "currency/Label", item.cost.ToString());

            Transform trans = obj.Find("Label (time)");
            if (trans != null)
            {
                UILabel label = trans.GetComponent<UILabel>();
                if (label != null)
                {
                    // calculate time
                    DateTime desDt = MathOperation.GetUnixTimestamp( item.duetime.ToString() );
                    TimeSpan ts = MathOperation.TimeInterval(DateTime.Now, desDt);
                    LabelTime lt = new LabelTime();
                    lt.label = label;
                    lt.seconds = (int)ts.TotalSeconds;
                    // A listing already due on arrival shows zero without triggering another query.
                    if (lt.seconds <= 0)
                    {
                        lt.seconds = -1;
                    }
                    timeList.Add(lt);
                }
            }

            ++i2;
        }

        if (i2 > 0)
        {
            // The first tick runs at once; CountTime schedules each later tick itself.
            CountTime();
        }
    }

    private void CountTime()
    {
        if (timeList == null || timeList.Count == 0)
        {
            return;
        }

        bool expired = false;
        for (int i = 0; i < timeList.Count; ++i)
        {
            LabelTime lt = timeList[i];
            if (lt == null)
            {
                continue;
            }

            int dtime = lt.seconds;
            if (dtime <= 0)
            {
                // An expired listing shows zero; a countdown that has just reached zero triggers
                // one fresh query, and the reply's rebuild restarts the ticker.
                lt.label.text = "00:00:00";
                if (dtime == 0)
                {
                    expired = true;
                    lt.seconds = -1;
                }
                continue;
            }

            TimeSpan ts = MathOperation.SecondToTime(dtime);

            // A remaining time of an hour or more shows only whole hours through hourStr, so 5400
            // seconds shows 1. Under an hour, it shows "00:" followed by the minutes and seconds
            // from CalculateTime.
            int hour = ts.Days * 24 + ts.Hours;
            if (hour > 0)
            {
                lt.label.text = string.Format(hourStr, hour);
            }
            else
            {
                string minute = MathOperation.CalculateTime(ts.Minutes);
                string second = MathOperation.CalculateTime(ts.Seconds);

                string str = "00" + ":" + minute + ":" + second;
                lt.label.text = str;
            }

            // Each tick removes one second, so a row showing "00:00:01" reaches 0 and expires on
            // the next tick.
            lt.seconds = dtime - 1;
        }

        // The next tick is scheduled before the fresh query is sent, and it keeps running until
        // the reply's CancelInvoke replaces it.
        Invoke("CountTime", 1.0f);
        if (expired)
        {
            RequestMySale();
        }
    }

    // Receive cancle sale result
    private void ReceiveCancelSaleResult(GM_AuctionCancelSaleResult pdata)
    {
        if (pdata == null)
        {
            return;
        }

        // Uses the same key scheme as the sale result: the base text plus "0" or "1".
        string str = "auction cancel result";
        if (pdata.result == 0)
        {
            str = "0".Insert(0, str);
        }
        else
        {
            str = "1".Insert(0, str);
        }

        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize(str));

        RequestMySale();
    }

    // Request my sale goods
    private void RequestMySale()
    {
        if (model != null)
        {
            // Sends the query with no payload; nothing is sent when no model was found in Awake.
            model.notifyfunction("SendMineMsg", null);
        }
    }

    // show sale goods dialog
    private void ShowSaleDialog(bool enable)
    {
        Transform t = transform.Find("dialog");
        if (t != null)
        {
            t.gameObject.SetActive(enable);
        }
    }

    // click sure sale dialog
    private void SureSaleGood(GameObject go)
    {
        CAuctionObj caution = new CAuctionObj();
        // 24 hours is 86400 seconds and 48 hours is 172800; a checked 24-hour box picks the first,
        // and an unchecked box means 48.
        if (hourCk.isChecked)
        {
            caution.Time_Seconds = 24 * HourSeconds;
        }
        else
        {
            caution.Time_Seconds = 48 * HourSeconds;
        }
        // Price and count come from ClickSale and CloseSale; the item's identity, type and source
        // bag come from the chosen BagObject.
        caution.price = salePrice;
        caution.gmid = saleObj.GMID;
        caution.typeid = saleObj.ObjetType;
        caution.bag_type = saleObj.CurBagType;
        caution.count = saleCount;
        model.notifyfunction("SendSaleMultiMsg", caution);

        // Only the dialog closes here; the chosen item stays until the sale result's ClickCancle
        // clears it.
        ShowSaleDialog(false);
    }

    // click cancel button of dialog
    private void CancleSaleGood(GameObject go)
    {
        // Closes the dialog but keeps the chosen item and price for another try.
        ShowSaleDialog(false);
    }

}
