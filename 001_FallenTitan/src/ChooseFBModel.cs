/*
 * Loads the dungeon map configuration into FBManage, requests unlock and fatigue-purchase state
 * from the logic server, and turns the server's replies into FBManage updates, prompts and view
 * notifications. Start begins the XML load only while FBManage.city_list is still empty, and it
 * registers OnRecvMessage for the ids in COMMANDS. Once parsing finishes, or on a later login with
 * the list already filled, the model requests the purchase count and the chapter 1 unlock state.
 * The outgoing request methods record the chapter and dungeon in chapterId and FBId, and the reply
 * handlers read those fields back, so each reply is applied to the most recent request.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using FallenTitan;
using ZalveFen;
using System.Xml;
using PBMessage;

public class ChooseFBModel : BaseModel
{
    /// <summary>
    /// Id of the dungeon named in the latest unlock notice; CallbackForNotifyUnlock looks it up
    /// later in the local table, and getUnlockfb lets other code read or reset it.
    /// </summary>
    private int Notify_Unlockfbid;

	/// <summary>
	/// Dungeon id of the last battle, box or event request, shared by all instances; when a battle
	/// reply carries an error code, it is read back to find that dungeon's minimum level.
	/// </summary>
	public static int FBId = 0;

    /// <summary>
    /// Set when an unlock notice arrives during a battle instead of opening the window; nothing in
    /// this class clears it.
    /// </summary>
    private bool m_UnlockElitefb;

    /// <summary>
    /// Chapter of the most recent request; the unlock replies below are filed under this value, not
    /// under a chapter taken from the reply.
    /// </summary>
    private int chapterId = 1;

    public ChooseFBModel()
        : base(Model_Type.Model_ChooseFB)
    {
    }

    /// <summary>
    /// Message ids that RegisterChatMessageHandler routes to OnRecvMessage; a reply whose id is not
    /// listed here never reaches the switch.
    /// </summary>
    private static int[] COMMANDS = new int[]{
        (int)GameMessage.GM_RETURN_FBUNLOCKINFO,
        (int)GameMessage.GM_FBSERVERINFO_RETURN,
        (int)GameMessage.GM_RETURN_TIREDVALUELOW,
        (int)GameMessage.GM_RETURN_BUY_TIREDVALUE,
        (int)GameMessage.GM_NOVIP_ATTACK_VIPBOX_NOTIFY,
        (int)GameMessage.GM_NOTIFY_FB_UNLOCK,
        (int)GameMessage.GM_NEW_FB_UNLOCK_NOTIFY,
        (int)GameMessage.GM_TIRED_VALUE_BUY_DATA_RETURN,
    };

    public bool Unlock
    {
        get { return m_UnlockElitefb; }
        set { m_UnlockElitefb = value; }
    }

    public int getUnlockfb
    {
        get { return Notify_Unlockfbid; }
        set { Notify_Unlockfbid = value; }
    }

    void Start()
    {
        base.Start();
        ModelID = Model_Type.Model_ChooseFB;
        // Parsing appends to city_list, so the load is skipped once cities are present to avoid
        // adding them twice.
        if (FBManage.getInitialize().city_list == null || FBManage.getInitialize().city_list.Count == 0)
            StartCoroutine(loadFBXml("copychoose.txt"));
        RegisterChatMessageHandler();
    }

    public override void OnPlayerLogin()
    {
        // Before the XML is parsed there is no chapter data for the unlock reply to update, so the
        // requests are left to the end of loadFBXml; both paths send the same two requests.
        if (FBManage.getInitialize().city_list == null || FBManage.getInitialize().city_list.Count <= 0)
            return;
        requestNowBuyNum();
        RequestAllFBState(1);
    }

    public override void OnPlayerLogout()
    {
        FBManage.getInitialize().ClearDetail();
    }

    public void RegisterChatMessageHandler()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.RegisterMessageHandler(COMMANDS, new OnRecvMessageDelegate(OnRecvMessage));
        }
    }

    /// <summary>
    /// ChooseFB_Listen reaches this by name through notifyfunction. The chapter is stored before
    /// sending because the GM_RETURN_FBUNLOCKINFO handler files the reply under chapterId; if two
    /// requests are sent before either reply arrives, both replies land in the later chapter.
    /// </summary>
    private void RequestAllFBState(uint chapterid)   //chapterid 1指第一章
    {
        chapterId = (int)chapterid;
		GM_RequestFBUnlock pve = new GM_RequestFBUnlock();
		pve.chapterid = chapterid;
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
			client.SendProtoBuf<GM_RequestFBUnlock>((int)GameMessage.GM_REQUEST_FBUNLOCKINFO, pve);
        }
    }

    private void RequestBattlePVE(GM_BattlePVE_Request pve)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
			client.SendProtoBuf<GM_BattlePVE_Request>((int)GameMessage.GM_REQUEST_PVEBATTLE, pve);
            // FBId and chapterId are written only when a client exists, so they always match a
            // request that was actually sent.
            FBId = pve.PVESceneID;
			chapterId = pve.chapterid;
        }
    }

    public void RequestOpenBoxCopy(GM_BattlePVE_Request pve)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<GM_BattlePVE_Request>((int)GameMessage.GM_Activeness_BoxOpen, pve);
            FBId = pve.PVESceneID;
            chapterId = pve.chapterid;
        }
    }

    //请求参加活动副本
    private void SendEnterFbMsg(GM_BattlePVE_Request pve)
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
            client.SendProtoBuf<GM_BattlePVE_Request>((int)GameMessage.GM_JOININ_ELITEBOSS_REQUEST, pve);
            FBId = pve.PVESceneID;
			chapterId = pve.chapterid;
        }
    }

    private void requestBuyTiredValue()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
			client.SendMessageEmpty((int)GameMessage.GM_REQUEST_BUY_TIREDVALUE);
        }
    }

    private void requestNowBuyNum()
    {
        FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (client != null)
        {
			client.SendMessageEmpty((int)GameMessage.GM_TIRED_VALUE_BUY_DATA_REQUEST);
        }
    }

    private void OnRecvMessage(FTGameClient client, GTNetPacket pack)
    {
		GameMessage cmd = (GameMessage)pack.command;
		// scenceId stays 10 on every path through this method, so every FBManage lookup here uses
		// dungeon type 10.
		int scenceId = 10;  //默认获得主场景数据
		if (FTCharacterManager.GetManager ().GetScene () != null)
			scenceId = 10;    //当前场景所对应的副本类型  
		switch (cmd)
		{
		    case GameMessage.GM_RETURN_FBUNLOCKINFO:
			    {
				    GM_FBUnlockReturn ret = FTGameClient.DeserializeProtoBuf<GM_FBUnlockReturn>(pack);
				    //客户端模拟化数据 判断当前用的场景 bosswar team 为11 ,copy1 2 3 4 为10
				    if(scenceId == 11)
					    scenceId = 10;
				    // When UpdateFBDetail returns false, the method stops here without notifying
				    // the view, so the map is not rebuilt.
				    bool state = FBManage.getInitialize().UpdateFBDetail(scenceId,chapterId,ret.unlockstate);
				    if(!state) 
					    return;
				    updateView("returnAllUnlockFb",null);
			    }
			    break;
		    case GameMessage.GM_FBSERVERINFO_RETURN:
			    {
				    GM_BattleFBServerInfo ret = FTGameClient.DeserializeProtoBuf<GM_BattleFBServerInfo>(pack);
				    if (ret == null) {
					    Helper.LogError("ChooseFBModel result is null");
					    return;
				    }
				    if(chapterId == 4)  //测试英雄副本
				    {
					    // Chapter 4 replies skip error-code handling entirely and go straight to
					    // the view.
					    updateView("requestFBReturn",ret);
					    return;
				    }
				    int errorCode = ret.result;
				    if (errorCode != 0) {
					    // The detail is found through FBId, which the battle request stored; it is
					    // used only to put the level into the error text.
					    FBDetail now_detail = FBManage.getInitialize().getNowChooseFBDetail(scenceId,chapterId,FBId);
					    string text = Localization.Localize("dungeon ret " + errorCode.ToString());
					    if(errorCode == 2 && now_detail != null)   //等级不够
					    {
						    // For code 2 the minimum level is spliced in at character index 5 of
						    // the localized string; for example, a min_lv of 30 starts at the
						    // sixth character.
						    text = text.Insert(5,now_detail.min_lv.ToString());
					    }
					    if(errorCode == 4)  //错误码为4 疲劳值不足
					    {
						    // Code 4 goes to "returnfatigue" and returns, so neither the prompt
						    // nor "requestFBReturn" fires for it.
						    updateView("returnfatigue",null);
						    return;
					    }
					    // Every other nonzero code shows its text and then still reaches
					    // "requestFBReturn"; code 0 goes to the view with no prompt.
					    PromptMessage.GetInterface().notifyOneEvent(Vector3.one,text);
				    }
				    updateView("requestFBReturn",ret);
			    }
			    break;
    		
		    case GameMessage.GM_RETURN_TIREDVALUELOW:
			    {
				    GM_Notify_FBNotired notired = FTGameClient.DeserializeProtoBuf<GM_Notify_FBNotired>(pack);
				    updateView("returnFBNotired",notired);
			    }
			    break;
		    case GameMessage.GM_RETURN_BUY_TIREDVALUE:
			    {
				    GM_BuyTiredResult ret = FTGameClient.DeserializeProtoBuf<GM_BuyTiredResult>(pack);
				    // The purchase count and the next diamond cost are cached in FBManage before
				    // the view is told, so the view's handler can read the new values there.
				    FBManage.getInitialize().now_num = ret.hasbuy_times;
				    FBManage.getInitialize().now_diamond = ret.nextneedgold;
				    updateView("returnBuyId",ret);
			    }
			    break;
		
		    case GameMessage.GM_NOVIP_ATTACK_VIPBOX_NOTIFY:
			    {
				    string msg =  Localization.Localize("box fb 1");
				    PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,msg);
			    }
			    break;
    		
		    case GameMessage.GM_NOTIFY_FB_UNLOCK:
			    {
				    GM_FBUnlock ret = FTGameClient.DeserializeProtoBuf<GM_FBUnlock>(pack);
				    // The id is kept in the field because CallbackForNotifyUnlock runs once the
				    // window exists and reads it from there.
				    Notify_Unlockfbid = ret.fbtypeid;
                    if (BattleBase.singleton() != null)   //战斗中的解锁特殊通知等退出战斗时候进行
                    {
						// While BattleBase.singleton() exists, only the flag is set and no window
						// opens.
						m_UnlockElitefb = true;
                    }
                    else
                    {
						GTScene scene = FTCharacterManager.GetManager().GetScene();
						GTWindowManager.OpenWindow(scene, "ui/scene_fb_battle/UnlockElite", GTWindow.WindowLayer.Dialog, typeof(FTWindowNPCShop), CallbackForNotifyUnlock);
                    }
			    }
			    break;

		    //此处始终返回10 == default ID
		    case GameMessage.GM_NEW_FB_UNLOCK_NOTIFY:
			    {
				    GM_UnlockState ret = FTGameClient.DeserializeProtoBuf<GM_UnlockState>(pack);
				    // Unlike the full chapter reply, a failed single-dungeon update only logs the
				    // id and notifies no view.
				    bool state = FBManage.getInitialize().UpdateOneFBDetail(scenceId,chapterId,ret);
				    if(!state)
					    Helper.LogError("fb unlockID" + ret.fbtypeid.ToString());
			    }
			    break;
		    
		    case GameMessage.GM_TIRED_VALUE_BUY_DATA_RETURN:
		        {
		            GM_BuyTiredResult ret = FTGameClient.DeserializeProtoBuf<GM_BuyTiredResult>(pack);
		            // These are the same fields as the purchase reply, but this answer to
		            // requestNowBuyNum updates FBManage without telling any view.
		            FBManage.getInitialize().now_num = ret.hasbuy_times;
		            FBManage.getInitialize().now_diamond = ret.nextneedgold;
		        }
		        break;
	    }
    }

	//开启新的副本
	private void CallbackForNotifyUnlock(GTWindow wind)
	{
		UnlockElite unlock = wind.GetComponent<UnlockElite>();
		if(unlock != null)
		{
			localItem chapter_local;
			// Reads the "type_copy" row keyed by the unlocked id; the row is used only if it
			// exists and read() succeeds.
			LocalConifg.getInstance().getLocalItem("type_copy",(uint)Notify_Unlockfbid,out chapter_local);
			if(chapter_local != null && chapter_local.read())
			{
				// This local chapterId shadows the field, so showing an unlock leaves the model's
				// current chapter unchanged.
				int chapterId = chapter_local.getByColumnName("chapter",0);
				string fbname = chapter_local.getByColumnName("name","0");
				unlock.ShowUnlock(chapterId,fbname);
			}
		}
	}

    //加载副本配置文件
    IEnumerator loadFBXml(string name)
    {
        GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();
        // The load runs on FTSceneManager's coroutine runner while this coroutine waits, and the
        // loaded object comes back through holder.
        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.ResourcesLoadAsync(holder, "text/scene xml/" + name, typeof(TextAsset)));

        // If the asset is missing, the coroutine ends before parsing, so city_list stays empty and
        // the follow-up requests at the end are never sent.
        if (holder.obj == null)
        {
            Helper.LogError("failed load text/" + name);
            yield break;
        }
        TextAsset ta = holder.obj as TextAsset;

        XmlDocument doc = new XmlDocument();
        doc.LoadXml(ta.text);
        // The root's children are read as cities, their children as chapters, and the chapter
        // children as dungeons.
        XmlNodeList citys = doc.DocumentElement.ChildNodes;

        foreach(XmlNode city in citys)
        {
            XmlElement city_ele = city as XmlElement;
            CityDetail city_detail = new CityDetail();
            city_detail.chapterDetail = new List<ChapterDetail>();
            city_detail.Id = int.Parse(city_ele.GetAttribute("id"));
            city_detail.name = city_ele.GetAttribute("name");
            city_detail.description = city_ele.GetAttribute("description");
            city_detail.sceneId = city_ele.GetAttribute("sceneId");
            // level holds "min,max"; getOneNumber cuts off the min part and leaves the max in
            // lv_range, so "10,20" gives 10 and 20. A value without an inner comma makes
            // getOneNumber return an empty string, and int.Parse then throws.
            string lv_range = city_ele.GetAttribute("level");
            int min_lv = int.Parse(getOneNumber(ref lv_range));
            int max_lv = int.Parse(lv_range);
            city_detail.min_lv = min_lv;
            city_detail.max_lv = max_lv;

            XmlNodeList chater_list = city_ele.ChildNodes;
            
            foreach(XmlNode chapter in chater_list)
            {
                XmlElement chapter_ele = chapter as XmlElement;
                ChapterDetail chapter_detail = new ChapterDetail();
                chapter_detail.fbDetail = new List<FBDetail>();
                chapter_detail.Id = int.Parse(chapter_ele.GetAttribute("id"));
                chapter_detail.name = chapter_ele.GetAttribute("name");

                XmlNodeList fb_list = chapter_ele.ChildNodes;
                foreach(XmlNode fb in fb_list)
                {
                    XmlElement fb_ele = fb as XmlElement;
                    FBDetail fb_detail = new FBDetail();
                    fb_detail.Id = int.Parse(fb_ele.GetAttribute("id"));
                    fb_detail.name = fb_ele.GetAttribute("name");
                    fb_detail.sceneId = fb_ele.GetAttribute("sceneId");
                    fb_detail.description = fb_ele.GetAttribute("description");
                    fb_detail.bossName = fb_ele.GetAttribute("boss");
                    fb_detail.copytype = int.Parse(fb_ele.GetAttribute("copytype"));
                    fb_detail.copygroup = int.Parse(fb_ele.GetAttribute("copygroup"));
					fb_detail.copyrank = int.Parse(fb_ele.GetAttribute("copyrank"));
                    string pos_str = fb_ele.GetAttribute("pos");
                    //坐标转换PISE
                    int x = int.Parse(getOneNumber(ref pos_str)) - 1024;
                    int y = 512 - int.Parse(pos_str);
                    fb_detail.x = x;
                    fb_detail.y = y;

                    lv_range = fb_ele.GetAttribute("level");
                    min_lv = int.Parse(getOneNumber(ref lv_range));
                    max_lv = int.Parse(lv_range);
                    fb_detail.min_lv = min_lv;
                    fb_detail.max_lv = max_lv;
                    chapter_detail.fbDetail.Add(fb_detail);
                }

                city_detail.chapterDetail.Add(chapter_detail);
            }

            // Each city is appended as soon as it is built, so an exception partway through leaves
            // the earlier cities in city_list.
            FBManage.getInitialize().city_list.Add(city_detail);
        }

        // These are the same two requests OnPlayerLogin sends; sending them here covers a login
        // that happened before the data was ready.
        requestNowBuyNum();
        RequestAllFBState(1);
    }

    /// <summary>
    /// Splits at the first comma, returning the text before it and removing that text and the comma
    /// from str; "5,12" returns "5" and leaves "12". With no comma, a comma at index 0, or a comma
    /// as the last character, it returns an empty string and leaves str unchanged.
    /// </summary>
    private string getOneNumber(ref string str)
    {
        string ret = string.Empty;
        int  index = str.IndexOf(",");
        if (index <= 0 || index + 1 >= str.Length)
            return ret;
        else
        {
            ret = str.Substring(0, index);
            str = str.Remove(0, index + 1);
        }

        return ret;
    }
}
