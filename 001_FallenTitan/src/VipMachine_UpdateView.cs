/*
 * Runs the VIP machine screen: Start registers this GameObject with the model for two updates and
 * requests the machine info. SetVipVendorInfo builds a horizontal strip of reward items and a
 * history list, then starts StartLottery, which scrolls the strip, and TurnShinePoint, which
 * cycles 12 light points; both loop while slide_speed is above 0. A start click asks the model for
 * a result, and SetVipVendorResult picks the target item, speeds up and schedules an automatic
 * stop. Two seconds after a stop, the strip brakes until the target sits at x 146 and then sets
 * slide_speed to 0. StartEffect then resets the buttons and ReStartTurnLottery requests fresh
 * info, which starts the whole cycle again.
 */
using UnityEngine;
using FallenTitan;
using ZalveFen;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Globalization;

/// <summary>
/// One reward on the strip; m_reward_data keys it by the decimal digits of object_id followed by
/// object_number, so id 1205 with count 3 becomes key 12053.
/// </summary>
public class VipVendor_Reward_Info
{
    public int object_id;
    public string object_name;
    public int object_number;
    public string icon_path;
}

/*
 * VipMachine界面数据更新 ，显示聚宝盆数据
 */
public class VipMachine_UpdateView : MonoBehaviour
{
	BaseModel model;

    /// <summary>
    /// Strip items in creation order; each is named "item" plus its key, so Substring(4) recovers
    /// the m_reward_data key from the name.
    /// </summary>
    private List<GameObject> m_item_manager;
    private List<GameObject> m_item_record_manager;
    private Dictionary<long, VipVendor_Reward_Info> m_reward_data;

    private List<UISprite> m_sprite_up_list;
    private List<UISprite> m_sprite_down_list;

    private string m_path_item;
    private string m_path_item_table;

    private string m_sprite_button_true;
    private string m_sprite_button_false;

    /// <summary>
    /// flag_start is true from the arrival of a result until StartEffect finishes; flag_stop is
    /// true once a stop has been requested during that spin.
    /// </summary>
    private bool flag_start;
    private bool flag_stop;
    /// <summary>
    /// Leftward scroll speed of the strip in units per second; it also decides how long both
    /// animation coroutines keep running and how fast the light points step.
    /// </summary>
    private float slide_speed;
    private float m_time_start;
    private float m_time_stop;

    private bool flag_vip;

    /// <summary>
    /// m_result_index is the position in m_item_manager of the won item; m_result_object_id is its
    /// key into m_reward_data.
    /// </summary>
    private int m_result_index;
    private long m_result_object_id;

    private PBMessage.GM_VIPVendorResult m_result_info;

    private int m_coinnum;

	void Start () 
	{
		model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Vip_Machine);
		if (null == model)
        {
            // Without the model nothing is initialised or registered, and the start and stop
            // buttons stay unbound.
            return;
        }
		
		InitializeData();		
		model.RegisterViewObject("SetVipVendorInfo",gameObject);
        model.RegisterViewObject("SetVipVendorResult",gameObject);

        // The reply comes back later through SetVipVendorInfo.
        model.notifyfunction("RequestVipVendorInfo", null);
	}

    void InitializeData()
    {
        m_item_manager = new List<GameObject>();
        m_item_record_manager = new List<GameObject>();
        m_reward_data = new Dictionary<long, VipVendor_Reward_Info>();
        m_sprite_up_list = new List<UISprite>();
        m_sprite_down_list = new List<UISprite>();

        flag_vip = false;

        m_result_index = 0;
        m_result_object_id = 0;

        //获取转盘光点节点
        for (int i = 0; i < 12;++i )
        {
            string temppath = "Anchor/left_panel/reward_area/reward_panel/shinepoint_up/point" + i;
            UISprite tempsprite = transform.Find(temppath).GetComponent<UISprite>();
            m_sprite_up_list.Add(tempsprite);

            temppath = "Anchor/left_panel/reward_area/reward_panel/shinepoint_down/point" + i;
            tempsprite = transform.Find(temppath).GetComponent<UISprite>();
            m_sprite_down_list.Add(tempsprite);
        }

        UILabel templabel_tip = transform.Find("Anchor/background/tip").GetComponent<UILabel>();
        templabel_tip.text = Localization.Localize("vip_machine 0");

        //赋值item节点在界面中的节点名称
        m_path_item = "Anchor/left_panel/reward_area/reward_panel/panel/grid/item";
        m_path_item_table = "Anchor/left_panel/reward_area/reward_panel/panel/grid";

        // Background sprites for the enabled and disabled button looks.
        m_sprite_button_true = "3_0002_-----506------2";
        m_sprite_button_false = "3_0002_-----506------54";

        flag_start = false;
        flag_stop = false;
        // 100 is the idle scroll speed used while no spin is running.
        slide_speed = 100;

        //绑定抽奖和停止抽奖按钮事件
        GameObject start_lottery = GameObject.Find("Anchor/left_panel/button_start");
        UIEventListener.Get(start_lottery).onClick = this.OnStartLotteryClick;

        GameObject stop_lottery = GameObject.Find("Anchor/left_panel/button_stop");
        UIEventListener.Get(stop_lottery).onClick = this.OnStopLotteryClick;
    }

    void SetCoinNum(int num)
    {
        string temppath = "Anchor/left_panel/rest/Label";
        UILabel templabel = transform.Find(temppath).GetComponent<UILabel>();

        templabel.text = Localization.Localize("vip_machine 1") + "  " + num.ToString();
    }

    void SetVipVendorInfo(PBMessage.GM_VIPVendorOpen pdata)
    {
        // Any nonzero isVIP sets the flag; nothing in this class clears it again after
        // InitializeData.
        if (0 != pdata.isVIP)
        {
            flag_vip = true;
        }

        m_coinnum = (int)pdata.coin;
        SetCoinNum(m_coinnum);

        string temppath = string.Empty;
        // With no coins left the start icon becomes "4", which OnStartLotteryClick treats as
        // disabled.
        if (0 == m_coinnum)
        {
            temppath = "Anchor/left_panel/button_start/icon";
            UISprite tempsprite = transform.Find(temppath).GetComponent<UISprite>();
            tempsprite.spriteName = "4";

            temppath = "Anchor/left_panel/button_start/button";
            tempsprite = transform.Find(temppath).GetComponent<UISprite>();
            tempsprite.spriteName = m_sprite_button_false;
        }
        else
        {
            temppath = "Anchor/left_panel/button_start/icon";
            UISprite tempsprite = transform.Find(temppath).GetComponent<UISprite>();
            tempsprite.spriteName = "1";

            temppath = "Anchor/left_panel/button_start/button";
            tempsprite = transform.Find(temppath).GetComponent<UISprite>();
            tempsprite.spriteName = m_sprite_button_true;
        }

        // The strip is rebuilt before the coroutines start, because StartLottery caches the item
        // count when it begins.
        SetRewardInfo(pdata.@object);
        DisplayLotteryRecord(pdata.@record);

        //启动转盘
        StartCoroutine(StartLottery());
        StartCoroutine(TurnShinePoint());
    }

    void SetVipVendorResult(PBMessage.GM_VIPVendorResult pdata)
    {
        // When several items share the won id and count, the last one in the list wins; if none
        // matches, m_result_index keeps its earlier value, which starts at 0.
        int item_count = m_item_manager.Count;

        m_result_info = pdata;

        for (int i = 0; i < item_count; ++i)
        {
            long index = Int64.Parse(m_item_manager[i].name.Substring(4));
            
            if (0 == m_reward_data[index].object_id - pdata.objectid && m_reward_data[index].object_number == pdata.count)
            {
                m_result_index = i;
            }
        }

        // Built the same way as the keys in SetRewardInfo, so SetLotteryResultInfo can look the
        // reward up with it.
        string tempstr = pdata.objectid.ToString() + pdata.count.ToString();

        bool result = Int64.TryParse(tempstr, out m_result_object_id);
        if ( !result )
        {
            Helper.LogError("error!");
        }

        // Only a result that arrives while the wheel is idle switches to speed 600, swaps the
        // button looks and starts the 6-second auto stop; a result arriving during a spin only
        // changes the target and the coin count.
        if ( !flag_start )
        {
            flag_start = true;
            flag_stop = false;
            slide_speed = 600;

            string temppath = "Anchor/left_panel/button_start/icon";
            UISprite tempsprite = transform.Find(temppath).GetComponent<UISprite>();
            tempsprite.spriteName = "4";

            temppath = "Anchor/left_panel/button_start/button";
            tempsprite = transform.Find(temppath).GetComponent<UISprite>();
            tempsprite.spriteName = m_sprite_button_false;

            temppath = "Anchor/left_panel/button_stop/icon";
            tempsprite = transform.Find(temppath).GetComponent<UISprite>();
            tempsprite.spriteName = "2";

            temppath = "Anchor/left_panel/button_stop/button";
            tempsprite = transform.Find(temppath).GetComponent<UISprite>();
            tempsprite.spriteName = m_sprite_button_true;

            m_time_start = Time.time;
            //自动停止抽奖
            StartCoroutine(AutoStopLottery());
        }

        //剩余次数减少一次
        if (m_coinnum > 0)
        {
            m_coinnum--;
        }
        SetCoinNum(m_coinnum);
    }

    void SetRewardInfo(List<PBMessage.GM_VIPObject> objdata)
    {
        //清除数据
        ClearItems();

        int count = objdata.Count;

        for (int i = 0; i < count; ++i )
        {
            // An unknown object id ends the loop through the return below, so no later entries are
            // shown.
            Type_Object t_object = Local_Type_Object.getInstance().GetObj((uint)objdata[i].objectid);
            if (null != t_object)
            {
                VipVendor_Reward_Info tempdata = new VipVendor_Reward_Info(); 
                tempdata.object_id = objdata[i].objectid;
                tempdata.object_number = objdata[i].count;
                tempdata.object_name = t_object.m_name;
                tempdata.icon_path = "icon/" + t_object.m_objecticon;
                long dictionary_index = 0;
                string dictionary_str = tempdata.object_id.ToString() + tempdata.object_number.ToString();

                bool result = Int64.TryParse(dictionary_str, out dictionary_index);
                if ( !result )
                {
                    // A skipped entry still uses up its index i, leaving a gap of 100 in the
                    // strip.
                    continue;
                }

                // For a duplicate key the dictionary keeps the first entry, but a second item with
                // the same name is still created.
                if (!m_reward_data.ContainsKey(dictionary_index))
                {
                    m_reward_data.Add(dictionary_index, tempdata);
                }

                //显示物品
                GameObject tempobj = (GameObject)Instantiate(transform.Find(m_path_item).gameObject);
                tempobj.name = "item" + dictionary_str;
                GameObject tempobj_table = GameObject.Find(m_path_item_table);
                tempobj.transform.parent = tempobj_table.transform;
                // Items start 100 apart, for example at x 0, 100 and 200; StartLottery keeps this
                // spacing when it wraps items.
                tempobj.transform.localPosition = new Vector3(i * 100, 0, 0);
                tempobj.transform.localScale = new Vector3(1, 1, 1);
                tempobj.SetActive(true);

                //保存数据
                m_item_manager.Add(tempobj);

                Texture2D texture = PakFileManager.getInstance().getTextureFromPak(tempdata.icon_path);
                string temppath = "icon";
                UITexture uiTexture = tempobj.transform.Find(temppath).GetComponent<UITexture>();
                uiTexture.mainTexture = texture;
            }
            else
            {
                return;
            }
        }        
    }

    void DisplayLotteryRecord(List<PBMessage.GM_VIPVendorRecord> record_data)
    {
        ClearRecordItems();

        string temp_path_item = "Anchor/right_panel/info_panel/table/item";
        string temp_path_grid = "Anchor/right_panel/info_panel/table";

        int count = 0;
        // Walks the records from last to first, so the last record lands at the top at y 0 and
        // each earlier one sits 66 lower.
        for (int i = record_data.Count - 1; i >= 0; --i)
        {
            Type_Object t_object = Local_Type_Object.getInstance().GetObj((uint)record_data[i].getobjectid);
            if (null != t_object)
            {
                GameObject tempobj = (GameObject)Instantiate(transform.Find(temp_path_item).gameObject);
                tempobj.name = "item" + count;
                GameObject tempobj_table = GameObject.Find(temp_path_grid);
                tempobj.transform.parent = tempobj_table.transform;
                tempobj.transform.localPosition = new Vector3(155, -66 * count, 0);
                tempobj.transform.localScale = new Vector3(1, 1, 1);
                tempobj.SetActive(true);

                m_item_record_manager.Add(tempobj);

                Transform temp_trans_record = tempobj.transform.Find("record");
                if (null != temp_trans_record)
                {
                    UILabel record_label = temp_trans_record.GetComponent<UILabel>();
                    if (null != record_label)
                    {
                        record_label.text = t_object.m_name + " * " + record_data[i].count.ToString();
                    }
                    
                    // The label height is measured after the text is set, so the line and time
                    // shift below wrapped text; a height of 20 puts the line at y -26 and the time
                    // at y -23 - 20 = -43.
                    Vector2 vertical_size = FTFunctionClass.ComputeLabelSize(temp_trans_record);

                    Transform temp_trans_line = tempobj.transform.Find("lines");
                    if (null != temp_trans_line)
                    {
                        temp_trans_line.localPosition = new Vector3(-52, -6 - vertical_size.y, 0);
                    }

                    Transform temp_time = tempobj.transform.Find("time");
                    if (null != temp_time)
                    {
                        temp_time.localPosition = new Vector3(95, -23 - vertical_size.y);
                    }
                }


                temp_trans_record = tempobj.transform.Find("time");
                if (null != temp_trans_record)
                {
                    UILabel time_label = temp_trans_record.GetComponent<UILabel>();
                    if (null != time_label)
                    {
                        // The stored time string is parsed and then written back in the localized
                        // "vip_machine 5" pattern with invariant formatting.
                        DateTime dt1 = DateTime.Parse(record_data[i].gettime);
                        string strTime = dt1.ToString(Localization.Localize("vip_machine 5"), DateTimeFormatInfo.InvariantInfo);
                        time_label.text = strTime;
                    }
                    
                }
            }

            // count also advances for unknown objects, so such a record leaves an empty 66-high
            // slot.
            count++;
        }
    }


    void OnStartLotteryClick(GameObject obj)
    {
        string temppath = "Anchor/left_panel/button_start/icon";
        UISprite tempsprite = transform.Find(temppath).GetComponent<UISprite>();

        // Icon "4" marks the start button as disabled, either because no coins are left or because
        // a spin is running.
        if ("4" != tempsprite.spriteName)
        {  
            if (!flag_vip)
            {
                PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("vip_machine 3"));
                return;
            }

            // This only sends the request; the spin itself begins when the reply reaches
            // SetVipVendorResult.
            model.notifyfunction("RequestVipVendorResult", null);
        }
    }
    
	void OnStopLotteryClick(GameObject obj)
	{
        // A stop is accepted once per spin and only while spinning; a second click or a late auto
        // stop does nothing.
        if (flag_start && !flag_stop)
        {
            flag_stop = true;
            string temppath = "Anchor/left_panel/button_stop/icon";
            UISprite tempsprite = transform.Find(temppath).GetComponent<UISprite>();
            tempsprite.spriteName = "3";

            temppath = "Anchor/left_panel/button_stop/button";
            tempsprite = transform.Find(temppath).GetComponent<UISprite>();
            tempsprite.spriteName = m_sprite_button_false;

            // StartLottery starts braking 2 seconds after this time.
            m_time_stop = Time.time;
        }
	}

    IEnumerator AutoStopLottery()
    {
        // Checked once per frame; it stops the wheel 6 seconds after the result arrived unless the
        // player stopped it first.
        while ((Time.time - m_time_start) < 6)
        {
            yield return 0;
        }

        OnStopLotteryClick(gameObject);
    }

    /**
     * 启动转盘转动 
     */
    IEnumerator StartLottery()
    {
        // The count is read once, so the loop relies on m_item_manager keeping the same items
        // while it runs.
        int item_count = m_item_manager.Count;

        while (slide_speed > 0)
        {
            // Braking begins only once both flags are set and 2 seconds have passed since the
            // stop.
            if (flag_start && flag_stop && (Time.time - m_time_stop) > 2)
            {
                // 146 is the x position the strip treats as the selection point; labels also
                // update for items within 20 of it.
                if (m_item_manager[m_result_index].transform.localPosition.x >= 146)
                {
                    //计算减速距离
                    slide_speed = (m_item_manager[m_result_index].transform.localPosition.x - 146) / (1.5f);

                    if (slide_speed < 200)
                    {
                        slide_speed = 200;
                    }

                    // Once the target is less than 10 past 146, every item shifts left by that
                    // remainder so the target sits exactly at 146. The win then triggers its
                    // label, bag animation and sound.
                    if (m_item_manager[m_result_index].transform.localPosition.x - 146 < 10)
                    {
                        if (m_item_manager[m_result_index].transform.localPosition.x - 146 > 0)
                        {
                            float movedist = m_item_manager[m_result_index].transform.localPosition.x - 146;

                            for (int i = 0; i < item_count; ++i)
                            {
                                Vector3 tempposition = m_item_manager[i].transform.localPosition;
                                m_item_manager[i].transform.localPosition = new Vector3(tempposition.x - movedist, tempposition.y, tempposition.z);

                                if (Math.Abs(m_item_manager[i].transform.localPosition.x - 146) < 20)
                                {
                                    string temp_path = "Anchor/left_panel/reward/name";
                                    UILabel objlabel = transform.Find(temp_path).GetComponent<UILabel>();
                                    long index = Int64.Parse(m_item_manager[i].name.Substring(4));
                                    objlabel.text = m_reward_data[index].object_name + " * " + m_reward_data[index].object_number.ToString();

                                    Utility.MoveToBag(m_item_manager[i].transform.Find("icon"), null, null, (uint)m_reward_data[index].object_id);

                                    //播放音效
                                    StartCoroutine(AudioManager.singleton().playEff("uieffect/10092.mp3"));
                                }
                            }

                            //播放光柱释放效果
                            StartCoroutine(StartEffect());

                            // A speed of 0 ends this loop and TurnShinePoint's loop;
                            // ReStartTurnLottery later brings back the idle speed.
                            slide_speed = 0;

                            RecieveGoodsTips();

                            break;
                        }
                    }
                }
            }

            for (int i = 0; i < item_count; ++i)
            {
                Vector3 tempposition = m_item_manager[i].transform.localPosition;
                // The move scales with frame time: at 600 and 60 frames per second, each item
                // moves 10 per frame.
                m_item_manager[i].transform.localPosition = new Vector3(tempposition.x - Time.deltaTime * slide_speed, tempposition.y, tempposition.z);

                if (Math.Abs(m_item_manager[i].transform.localPosition.x - 146) < 20)
                {
                    string temp_path = "Anchor/left_panel/reward/name";
                    UILabel objlabel = transform.Find(temp_path).GetComponent<UILabel>();
                    long index = Int64.Parse(m_item_manager[i].name.Substring(4));
                    objlabel.text = m_reward_data[index].object_name + " * " + m_reward_data[index].object_number.ToString();
                }
            }

            for (int i = 0; i < item_count; ++i)
            {
                Vector3 tempposition = m_item_manager[i].transform.localPosition;
                // An item that has moved past x -200 goes 100 to the right of its predecessor in
                // the list, and item 0 goes after the last one, so the strip loops with a steady
                // spacing of 100. Other items move only when their predecessor has already wrapped
                // to their right.
                if (tempposition.x < -200)
                {
                    if (i == 0)
                    {
                        m_item_manager[i].transform.localPosition = new Vector3(m_item_manager[item_count - 1].transform.localPosition.x + 100, m_item_manager[item_count - 1].transform.localPosition.y, m_item_manager[item_count - 1].transform.localPosition.z);
                    }
                    else if (m_item_manager[i - 1].transform.localPosition.x > m_item_manager[i].transform.localPosition.x)
                    {
                        m_item_manager[i].transform.localPosition = new Vector3(m_item_manager[i - 1].transform.localPosition.x + 100, m_item_manager[i - 1].transform.localPosition.y, m_item_manager[i - 1].transform.localPosition.z);
                    }
                }
            }

            yield return 0;
        }
    }

    /**
     * 转盘上小光点特效 
     */
    IEnumerator TurnShinePoint()
    {
        while (slide_speed > 0)
        {
            for (int i = 0; i < 12; ++i)
            {
                // Exactly one lit point ("15", scale 28) is advanced per step, and both rows move
                // in step; if no point is lit, nothing changes.
                if ("15" == m_sprite_up_list[i].spriteName)
                {
                    m_sprite_up_list[i].spriteName = "14";
                    m_sprite_up_list[i].transform.localScale = new Vector3(10, 10, 1);

                    m_sprite_down_list[i].spriteName = "14";
                    m_sprite_down_list[i].transform.localScale = new Vector3(10, 10, 1);


                    if (11 == i)
                    {
                        m_sprite_up_list[0].spriteName = "15";
                        m_sprite_up_list[0].transform.localScale = new Vector3(28, 28, 1);

                        m_sprite_down_list[0].spriteName = "15";
                        m_sprite_down_list[0].transform.localScale = new Vector3(28, 28, 1); 
                    }
                    else
                    {
                        m_sprite_up_list[i + 1].spriteName = "15";
                        m_sprite_up_list[i + 1].transform.localScale = new Vector3(28, 28, 1); 

                        m_sprite_down_list[i + 1].spriteName = "15";
                        m_sprite_down_list[i + 1].transform.localScale = new Vector3(28, 28, 1); 
                    }

                    break;
                }
            }

            // The step delay shrinks as the speed rises: 10 / 101 ≈ 0.099 s at 100, and 10 / 601 ≈
            // 0.017 s at 600.
            yield return new WaitForSeconds(10f / (slide_speed + 1));
        }
    }


    /**
     * 大光圈登场特效,3秒过后，开始转盘 
     */
    IEnumerator StartEffect()
    {
        string temppath = string.Empty;
        // The effect camera is taken from two parents up, so this depends on where the screen sits
        // in the hierarchy.
        GameObject obj = transform.parent.parent.Find("effectCamera").gameObject;
        obj.SetActive(true);
        float speed = 4;

        ParticleSystem[] particle_list = obj.transform.Find("effectAnchor/light").GetComponentsInChildren<ParticleSystem>();
        foreach (ParticleSystem rd in particle_list)
        {
            // Playback speeds cycle 4, 5, 6, 7 and then back to 4, so six particle systems get 4,
            // 5, 6, 7, 4, 5.
            if (8 == speed)
            {
                speed = 4;
            }
            rd.playbackSpeed = speed++;
        }

        //三秒后退出
        yield return new WaitForSeconds(3);
        
        obj.SetActive(false);

        flag_start = false;
        flag_stop = false;

        temppath = "Anchor/left_panel/button_start/icon";
        UISprite tempsprite = transform.Find(temppath).GetComponent<UISprite>();
        // The start button is enabled here whatever the coin count; the info reply requested by
        // ReStartTurnLottery sets it back to match the coins.
        tempsprite.spriteName = "1";

        temppath = "Anchor/left_panel/button_start/button";
        tempsprite = transform.Find(temppath).GetComponent<UISprite>();
        tempsprite.spriteName = m_sprite_button_true;

        ReStartTurnLottery();
    }

    void ClearItems()
    {
        int count = m_item_manager.Count;

        for (int i = 0; i < count; ++i )
        {
            // DestroyImmediate removes the old items at once, before new ones with the same names
            // are created.
            DestroyImmediate(m_item_manager[i]);
        }

        m_item_manager.Clear();

        m_reward_data.Clear();

    }

    void ClearRecordItems()
    {
        int count = m_item_record_manager.Count;

        for (int i = 0; i < count; ++i)
        {
            DestroyImmediate(m_item_record_manager[i]);
        }

        m_item_record_manager.Clear();
    }

    void RecieveGoodsTips()
    {
        // Result 3 also prompts "bag full receive error 2", but only after the wheel has stopped.
        if (null != m_result_info && 3 == m_result_info.result)
        {
            string display = Localization.Localize("bag full receive error 2");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, display);
        }
    }

    void OpenLotteryResultWindow()
    {
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        // Opens the result sub-window with SetLotteryResultInfo as its callback, which fills it in
        // once it exists.
        GTWindowManager.OpenWindow(scene, "ui/scene_vip_machine/result", GTWindow.WindowLayer.SubWindow, typeof(FTWindowTitle),SetLotteryResultInfo);
    }


    public void SetLotteryResultInfo(GTWindow wind)
    {
        if (wind == null)
        {
            return;
        }

        Result_UpdeteView UpdateView = wind.gameObject.GetComponentInChildren<Result_UpdeteView>();

        if (UpdateView == null)
        {
            Helper.LogError("Can't find Result_UpdeteView");
            return;
        }

        // The lookup uses m_result_object_id, so the win must already have been set by
        // SetVipVendorResult.
        string temppath = m_reward_data[m_result_object_id].icon_path;

        Texture2D texture = PakFileManager.getInstance().getTextureFromPak(temppath);
        temppath = "result_panel/RecieveGoods/item/icon";
        UITexture uiTexture = UpdateView.transform.Find(temppath).GetComponent<UITexture>();
        uiTexture.mainTexture = texture;

        temppath = "result_panel/RecieveGoods/item/name";
        UILabel templabel = UpdateView.transform.Find(temppath).GetComponent<UILabel>();
        templabel.text = m_reward_data[m_result_object_id].object_name + " * " + m_reward_data[m_result_object_id].object_number.ToString();
    }

    public void ReStartTurnLottery()
    {
        // Restores the idle speed before asking again; the info reply then rebuilds the strip and
        // restarts both coroutines through SetVipVendorInfo.
        slide_speed = 100;

        model.notifyfunction("RequestVipVendorInfo", null);
    }

    void OnDestroy()
	{
		if(null != model)
		{
			// Removes this GameObject from the model so no further updates are sent to it.
			model.UngisterViewObject(gameObject);
		}
	}
}
