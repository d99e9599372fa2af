/*
 * Drives the tower-climbing screen. On Start it registers with the tower model and the role-info
 * model, then requests tower data. The model's replies come back through the private handlers
 * whose names are registered here, and each handler redraws floors, costs, odds, the piece count
 * and the player's currencies. Button handlers send numbered requests back through
 * model.notifyfunction("SendMessages", n). A multi-floor climb is a loop: each successful climb
 * result with curfloor below tower_num sends the next climb request, until the target floor, a
 * failure or a cancel ends it. is_fengmo, tower_num and now_floor carry that loop's state between
 * calls.
 */
using UnityEngine;

using FallenTitan;
using PBMessage;

public class MoTa_Listen : MonoBehaviour
{
    /// <summary>
    /// Tower model that receives every request sent from this screen; it stays null if its lookup
    /// fails in Start.
    /// </summary>
    private BaseModel model = null;
    private BaseModel role_model = null;

    /// <summary>
    /// Last floor reported by the server; FilterButton and the extract-button placement read it.
    /// </summary>
    private int now_floor = 0;    //当前第几层

    /// <summary>
    /// Nothing shown here sets this to true, so the VIP branch in OnClickStar shows its prompt and
    /// returns.
    /// </summary>
    private bool is_vip = false;    //是否开启vip开关
    /// <summary>
    /// True while a climb loop is running; FengMoClick ignores clicks and OnClickStar treats a
    /// click as a cancel while it is set.
    /// </summary>
    private bool is_fengmo = false;

    private moveFont m_font = null;

    /// <summary>
    /// Gold cost per floor index 0..8, read by ChangeLeftText; success_rate uses the same index.
    /// </summary>
    private int[] consume_gold = {2000, 3000, 4000, 5000, 6000, 8000, 10000, 12000, 14000};
    private int[] success_rate = { 100, 90, 80, 70, 55, 45, 35, 25, 15 };
    /// <summary>
    /// Each row belongs to a floor index and holds up to four (key, percent) pairs. The key is
    /// appended to "mota " for localization and a 0 key or percent is skipped. Row 1
    /// {2,45,3,25,1,30,0,0}, for example, becomes the text for "mota 2" followed by "45%", then
    /// "mota 3" with "25%", then "mota 1" with "30%".
    /// </summary>
    private int[,] jennys =     //概率恩泽
    {
        {0, 0, 0, 0, 0, 0, 0, 0}, //0
        {2, 45, 3, 25, 1, 30, 0, 0},
        {2, 35, 3, 40, 1, 25, 0, 0},
        {2, 25, 3, 55, 4, 10, 1, 20},
        {3, 60, 4, 25, 1, 15, 0, 0},
        {3, 50, 4, 40, 1, 10, 0, 0},
        {3, 30, 4, 60, 5, 10, 0, 0},
        {4, 75, 5, 25, 0, 0, 0, 0},   //7
        {4, 60, 5, 40, 0, 0, 0, 0},
        {4, 30, 5, 60, 6, 10, 0, 0}
    };
    /// <summary>
    /// Local y of the extract button for floors 1..9, indexed by now_floor-1; at floor 3 the button
    /// moves to y = 290.
    /// </summary>
    private int[] ceng = { 150, 230, 290, 335, 380, 410, 440, 462, 492 };

    /// <summary>
    /// Floor a climb loop stops at; returnClimBtowerResult keeps requesting climbs while curfloor
    /// is below it.
    /// </summary>
    private int tower_num = 2;   //默认两层
    void Start()
    {
        // If either model or the moveFont child is missing, Start returns before registering
        // anything, so the screen then gets no server updates.
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_MoTa);
        if (model == null)
        {
            return;
        }
        
        //个人属性窗口
        role_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_RoleBaseInfo);
        if (role_model == null)
            return;

        m_font = transform.GetComponentInChildren<moveFont>();
        if (m_font == null)
        {
            Helper.LogError("Mota_Listen.cs in error!!!");
            return;
        }
        // Each name registered here matches a private handler below that takes that reply's data.
        role_model.RegisterViewObject("RoleBaseInfoChange", gameObject);

        model.RegisterViewObject("returnMagicTowerInfo", gameObject);
        model.RegisterViewObject("returnClimBtowerResult", gameObject);
        model.RegisterViewObject("returnGetThings", gameObject);
        model.RegisterViewObject("returnSellResult", gameObject);
        model.RegisterViewObject("returnVipJump", gameObject);
        //请求魔塔信息
        model.notifyfunction("SendMessages", 0);
        // Fills the gold and diamond labels at once instead of waiting for a role-info change.
        RetrunVip();
    }

    void Update()
    {
        
    }

    private void RetrunVip()
    {
        updateHeroDetail();
    }

    void RoleBaseInfoChange(Role_BaseInfo role_)
    {//roll信息发生改变
        updateHeroDetail();
    }

    //返回魔塔信息
    private void returnMagicTowerInfo(GM_MagicTowerInfo magicTowerInfo)
    {
        // FengmoUpdate calls updateFloor again with the same floor, so the floor display ends up
        // the same either way.
        updateFloor(magicTowerInfo.curfloor);
        FengmoUpdate(magicTowerInfo.curfloor, magicTowerInfo.nowpiece);
    }

    //更新自己信息
    private void updateHeroDetail()
    {
        //金币
        UILabel gold = transform.Find("Camera/Panel/PlayerDeatil/gold/gold_label").GetComponentInChildren<UILabel>();
        gold.text = FTPlayerLocal.roleInfo.m_money.ToString();
        
        //钻石
        UILabel moio = transform.Find("Camera/Panel/PlayerDeatil/money/miamod_label").GetComponentInChildren<UILabel>();
        moio.text = FTPlayerLocal.roleInfo.m_gold.ToString();
    }

    //更新层数
    private void updateFloor(int floor)
    {
        float one_alpha = 0.1f;
        GameObject floor_game = transform.Find("Camera/Panel/Left_Anthor/floor").gameObject;
        GameObject top_up = transform.Find("Camera/Panel/Body/moTa/top").gameObject;
        if (floor <= 0)
        {
            top_up.SetActive(false);
            floor_game.SetActive(false);
        }
        else
        {
            top_up.SetActive(true);
            UISprite sprite = top_up.GetComponent<UISprite>();
            // Top sprite alpha grows by 0.1 per floor: floor 4 gives 0.5 and floor 9 gives 1.0.
            sprite.alpha = one_alpha * (floor+1);

            floor_game.SetActive(true);
            UISprite sprFloor = transform.Find("Camera/Panel/Left_Anthor/floor/num").GetComponent<UISprite>();
            sprFloor.spriteName = floor.ToString();
            sprFloor.MakePixelPerfect();
        }
    }

    private void FengmoUpdate(int floor, int piece)
    {
        now_floor = floor;
        // Shows the found_1..found_9 markers up to and including the current floor; floor 0 hides
        // all nine.
        for (int i = 1; i < 10; ++i)
        {
            GameObject gameObj = transform.Find("Camera/Panel/Body/moTa/found_" + i.ToString()).gameObject;
            if (i <= floor)
            {   //floor
                gameObj.SetActive(true);
            }
            else
            {
                gameObj.SetActive(false);
            }
        }
        updateFloor(floor);

        if (floor > 0)
        {
            ChangeLeftText(floor);
        }
        else
        {
            ChangeLeftText(0);
        }

        //extract_button
        GameObject extract_button = transform.Find("Camera/Panel/Bottom_Anthor/offset/tiqu_button").gameObject;
        extract_button.SetActive(true);
        if (now_floor == 0)
        {
            extract_button.SetActive(false);
        }
        else
        {
            Vector3 pos = extract_button.transform.localPosition;
            // Floor 0 was handled above, so now_floor-1 is at least 0 here; floors above 9 would
            // go past the end of ceng.
            pos.y = ceng[now_floor-1];
            extract_button.transform.localPosition = pos;
        }

        //piece num
        UILabel numText = transform.Find("Camera/Panel/Right_Bottom_Anchor/offset/residue/num").GetComponentInChildren<UILabel>();
        numText.text = piece.ToString();

        //疯魔的按钮
        GameObject fengmo_button = transform.Find("Camera/Panel/Bottom_Anthor/offset/fengmo_button").gameObject;
        // The climb button is hidden from floor 9 upward, matching the check in FilterButton.
        if (floor >= 9)
            fengmo_button.SetActive(false);
        else
            fengmo_button.SetActive(true);
    }

    //返回疯魔塔结果
    private void returnClimBtowerResult(GM_ClimbResult result)
    {
        TextGlitter();
        FengmoUpdate(result.curfloor, result.nowpiece);
        // A result of 0 below the target floor continues the loop by requesting the next climb.
        // Any other result, or reaching tower_num, ends the loop: the diamond flash stops, the
        // star button resets and the result code is turned into a prompt.
        if(result.result == 0 && result.curfloor < tower_num)
        {
            model.notifyfunction("SendMessages", 1);
        }
        else
        {
            is_fengmo = false;
            Is_Close();
            setButtonState("mota_star");
            //更新
            ChangeLeftText(result.curfloor);

            resultChuli(result.result);
        }
    }

    //一星疯魔
    void OnActivate()
    {
        // The two checkboxes act as a pair: checking one unchecks the other, and the star button
        // is shown only while the checkbox that fired is checked.
        UICheckbox checkbox = transform.Find("Camera/Panel/Right_Bottom_Anchor/offset/fengmo/checkList/Checkbox_1").GetComponentInChildren<UICheckbox>();
        GameObject button = transform.Find("Camera/Panel/Right_Bottom_Anchor/offset/fengmo/star_button").gameObject;
        if (checkbox.isChecked)
        {
            button.SetActive(true);
        }
        else
        {
            button.SetActive(false);
        }

        UICheckbox checkbox_other = transform.Find("Camera/Panel/Right_Bottom_Anchor/offset/fengmo/checkList/Checkbox_2").GetComponentInChildren<UICheckbox>();
        checkbox_other.isChecked = false;
    }

    //vip 疯魔
    void OnActivate_vip()
    {
        UICheckbox checkbox = transform.Find("Camera/Panel/Right_Bottom_Anchor/offset/fengmo/checkList/Checkbox_2").GetComponentInChildren<UICheckbox>();
        GameObject button = transform.Find("Camera/Panel/Right_Bottom_Anchor/offset/fengmo/star_button").gameObject;
        if (checkbox.isChecked)
        {
            button.SetActive(true);
        }
        else
        {
            button.SetActive(false);
        }

        UICheckbox checkbox_other = transform.Find("Camera/Panel/Right_Bottom_Anchor/offset/fengmo/checkList/Checkbox_1").GetComponentInChildren<UICheckbox>();
        checkbox_other.isChecked = false;
    }

    //结果处理
    private void resultChuli(int result)
    {
        // Result 0 only clears is_fengmo. Each listed nonzero code shows its own localized prompt,
        // and codes not listed are ignored.
        if(result == 0)
        {
            is_fengmo = false;
        }
        else if (result == 1)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("mota 8"));
        }
        else if (result == 2)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("mota 9"));
        }
        else if (result == 3)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("mota 16"));
        }
        else if (result == 4)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("mota 10"));
        }
        else if (result == 5)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("mota 11"));
        }
        else if (result == 6)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("mota 17"));
        }
        else if (result == 13)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("mota 18"));
        }
    }

    //返回获得的东西
    private void returnGetThings(GM_GetThings things)
    {
        // A successful extraction that returned an item appends one colored line to the extract
        // log. Every other reply, including result 0 with no item, goes through resultChuli.
        if(things.result == 0 && things.objectgot != 0)
        {
            Type_Object type = Local_Type_Object.getInstance().GetObj(things.objectgot);
            UILabel list = transform.Find("Camera/Panel/Left_Anthor/extract_record/panel/text_label").GetComponentInChildren<UILabel>();
            // The item's color prefix opens a colored span that the trailing "[-]" closes, so each
            // log line has its own color.
            list.text += type.s_color + Localization.Localize("mota 12") + type.m_name + "[-]\n";
        }
        else
        {
            resultChuli(things.result);
        }
    }

    //返回出售结果
    private void returnSellResult(int result)
    {
        if(result == 0)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("mota 14"));
        }
    }

    private void returnVipJump(int result)
    {
        resultChuli(result);
    }

    /// <summary>
    /// Extracting during a climb loop first cancels the loop (tower_num 0, button reset); the
    /// extract request is then sent in either case.
    /// </summary>
    private void TiQuClick()
    {
        if(is_fengmo)
        {
            tower_num = 0;
            is_fengmo = false;
            setButtonState("mota_star");
        }
        //直接提取
        model.notifyfunction("SendMessages", 2);
    }

    private void FengMoClick()
    {
        // Starts a one-floor loop: tower_num 1 means the loop stops after the first result.
        if (is_fengmo)
            return;

        tower_num = 1;
        is_fengmo = true;
        //开始疯魔
        model.notifyfunction("SendMessages", 1);
    }

    /// <summary>
    /// Returns true, after showing a prompt, when the climb must not start: already at floor 9, or
    /// already at or above the requested floor num.
    /// </summary>
    private bool FilterButton(int num)
    {
        if(now_floor >= 9)
        {
            //已是第九层，不可疯魔
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("mota 17"));
            return true;
        }

        if (now_floor >= num)
        {
            //已超过该层不可使用
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("mota 13"));
            return true;
        }
        return false;
    }

    //出售
    private void SellOnClick()
    {
        UILabel num = transform.Find("Camera/Panel/Right_Bottom_Anchor/offset/residue/num").GetComponentInChildren<UILabel>();
        // Trusts the piece-count label that FengmoUpdate last filled, so no request is sent when
        // it shows zero.
        if (int.Parse(num.text) <= 0)
        {
            //该层还没有碎片可出售
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("mota 10"));
            return;
        }

        //发送消息
        model.notifyfunction("SendMessages", 3);
    }

    //星级确认开始魔塔
    private void OnClickStar()
    {
        // The star button toggles: pressing it during a loop cancels the loop, and the loop stops
        // at the next result because curfloor can no longer be below tower_num 0.
        if(is_fengmo)
        {   //已经在疯魔时点击中断疯魔
            tower_num = 0;
            is_fengmo = false;
            setButtonState("mota_star");
            return;
        }

        UICheckbox checkbox_fengmo_1 = transform.Find("Camera/Panel/Right_Bottom_Anchor/offset/fengmo/checkList/Checkbox_1").GetComponentInChildren<UICheckbox>();
        if(checkbox_fengmo_1.isChecked)
        {   //疯魔X层
            // The target floor comes from the moveFont scroller; with select_num 2 the loop climbs
            // until curfloor reaches 2.
            tower_num = m_font.select_num;
            if (FilterButton(tower_num))
                return;
            is_fengmo = true;
            setButtonState("mota_end");
            model.notifyfunction("SendMessages", 1);
            return;
        }

        UICheckbox vip_fengmo_2 = transform.Find("Camera/Panel/Right_Bottom_Anchor/offset/fengmo/checkList/Checkbox_2").GetComponentInChildren<UICheckbox>();
        if (vip_fengmo_2.isChecked)
        {   //vip 疯魔
            if (!is_vip)
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("mota 11"));
                return;
            }
            // The VIP option checks against floor 6 but sends request 4 instead of starting the
            // climb loop.
            if (FilterButton(6))
                return;
            is_fengmo = true;
            model.notifyfunction("SendMessages", 4);
        }
        else
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("mota 15"));
        }
    }

    //涨经验左边的文字描述更改
    private void ChangeLeftText(int index)
    {
        UILabel attribute_text = transform.Find("Camera/Panel/Right_Bottom_Anchor/offset/probability/goods_label_1").GetComponentInChildren<UILabel>();
        UILabel needGold = transform.Find("Camera/Panel/Left_Anthor/conditions/gold_label").GetComponentInChildren<UILabel>();
        UILabel odds = transform.Find("Camera/Panel/Left_Anthor/conditions/odds").GetComponentInChildren<UILabel>();
        // Indexes below 0 are raised to 0 without updating the gold and odds labels. Indexes above
        // 8 are lowered to 8 and those labels show a "- %" placeholder, so the pair text for index
        // 9 and up comes from row 8.
        if(index < 0)
        {
            index = 0;
        }else if(index > 8)
        {
            index = 8;
            needGold.text = "- % [ff0000]" + Localization.Localize("mota 19");
            odds.text = "- % [ff0000]" + Localization.Localize("mota 19");
        }
        else
        {            
            needGold.text = consume_gold[index].ToString();
            odds.text = success_rate[index].ToString() + "%";
        }
        string strText = string.Empty;
        for(int i=0; i<8; ++i)
        {
            int attribute = jennys[index, i];
            if (attribute == 0)
                continue;

            // Even columns (i = 0, 2, 4, 6) are localization keys and odd columns are their
            // percentages, which end each line.
            if((i+1) % 2 == 0)
            {
                strText += attribute.ToString() + "%\n";
            }
            else
            {
                string strWord = Localization.Localize("mota " + attribute.ToString());
                strText += strWord;
            }
        }
        attribute_text.text = strText;
    }

    /// <summary>
    /// The tangent of 3 at the first keyframe makes the color change start quickly and then level
    /// off toward the end of each half cycle.
    /// </summary>
    private static readonly AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 3f), new Keyframe(1f, 1f, 0f, 0f));
    private void TextGlitter()
    {
        GameObject dia = transform.Find("Camera/Panel/PlayerDeatil/money/miamod_label").gameObject;
        TweenColor col = dia.GetComponent<TweenColor>();
        // A TweenColor already on the label means the flash is running, so a second one is not
        // added.
        if (col != null)
            return;

        col = dia.AddComponent<TweenColor>();
        col.duration = 0.5f;
        col.method = UITweener.Method.EaseIn;
        col.style = UITweener.Style.PingPong;
        col.from = Color.white;
        col.to = Color.red;
        col.animationCurve = mTweenCurve;
    }

    private void Is_Close()
    {
        GameObject dia = transform.Find("Camera/Panel/PlayerDeatil/money/miamod_label").gameObject;
        UILabel label = dia.GetComponent<UILabel>();
        label.color = Color.white;
        TweenColor col = dia.GetComponent<TweenColor>();        
        // Resets the label to white before removing the tween, because removing the tween on its
        // own would keep whatever color the tween last set.
        Destroy(col);
    }

    /// <summary>
    /// The sprite is switched between "mota_star" and "mota_end" to show whether pressing the star
    /// button starts or stops a loop.
    /// </summary>
    private void setButtonState(string name)
    {
        UISprite sprite = transform.Find("Camera/Panel/Right_Bottom_Anchor/offset/fengmo/star_button/star").GetComponent<UISprite>();
        sprite.spriteName = name;
        sprite.MakePixelPerfect();
    }
}
