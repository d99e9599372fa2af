/*
 * Builds the dungeon map for one chapter from FBManage data and handles clicks on its nodes. Start
 * gathers child objects, copies the chapter and dungeon selection from the enclosing
 * FTWindowsChooseFB, registers with the ChooseFB model for "returnAllUnlockFb" and asks it for
 * that chapter's unlock state. When the model reports back, returnAllUnlockFb clones one node per
 * dungeon, joins unlocked nodes with lines, highlights a starting node and can jump straight into
 * ClickChooseFB. A node click then drives ChooseStage_Listen to show and update the stage menu.
 */
using UnityEngine;
using System.Collections;
using FallenTitan;
using System.Collections.Generic;
using PBMessage;

public class ChooseFB_Listen : MonoBehaviour
{
    GameObject template_obj;
    public int chapterId;   //选择和选中的章节ID
    public int nowFB_Id; // choose fb Id
    public int sceneId; //副本类型
    public bool is_go = false;
    /// <summary>
    /// Holds the window's value plus 1, as set in Start.
    /// </summary>
    public int diffcultLv; //副本的文字描述难度等级
    private BaseModel fb_model;
    UISprite template_line;
    public FBDetail now_choose;
    public GameObject chooseStage_obj;
    ChooseStage_Listen chooseStage_listen;
    FBMove_Listen fbmove_listen;
    GameObject select_obj;
    GameObject taskGuide;
    /// <summary>
    /// Factor that converts radians to degrees for the line angles.
    /// </summary>
    float def = 180f / Mathf.PI;
    
    void Start()
    {
        template_obj = transform.Find("MapList/template").gameObject;
        if(template_obj == null)
        {
            Helper.LogError("ChooseFB_Listen.cs in template_obj is null....");
            return;
        }
        // The templates are hidden so only the clones made in returnAllUnlockFb appear.
        template_obj.SetActive(false);
        template_line = transform.Find("MapList/Lines/line").GetComponent<UISprite>();
        if(template_line == null)
        {
            Helper.LogError("ChooseFB_Listen.cs in template_line is null....");
            return;
        }
        template_line.gameObject.SetActive(false);
        select_obj = transform.Find("MapList/select").gameObject;
        if(select_obj == null)
        {
            Helper.LogError("ChooseFB_Listen.cs in select_obj is null....");
            return;
        }

        FTWindowsChooseFB fb_win = NGUITools.FindInParents<FTWindowsChooseFB>(gameObject);
        if(fb_win == null)
        {
            Helper.LogError("ChooseFB_Listen.cs win is null.........");
            return;
        }
        chapterId = fb_win.chapterId;
        nowFB_Id = fb_win.nowFB_Id;
        is_go = fb_win.is_go;
        diffcultLv = fb_win.diffcultLv + 1;

        // Without a current scene, Start stops here, before sceneId is set and before the model
        // registration, so no map is requested.
        if (FTCharacterManager.GetManager().GetScene() == null)   //判断场景类型
            return;
        sceneId = 10;
        
        if(chooseStage_obj == null)
        {
            Helper.LogError("chooseStage_obj is null``");
            return;
        }
        chooseStage_listen = chooseStage_obj.GetComponent<ChooseStage_Listen>();
        if(chooseStage_listen == null)
        {
            Helper.LogError("chooseStage_listen is null``");
            return;
        }

        fbmove_listen = transform.Find("MapList").GetComponent<FBMove_Listen>();
        if(fbmove_listen == null)
        {
            Helper.LogError("fbmove_listen is null``");
            return;
        }

        taskGuide = transform.Find("MapList/TaskGuide").gameObject;
        if(taskGuide == null)
        {
            Helper.LogError("taskGuide is null``");
            return;
        }

        fb_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ChooseFB);
        if(fb_model == null)
        {
            Helper.LogError("ChooseFB_Listen.cs fb_model is null.....");
            return;
        }
        // The view is registered before the request is sent, so it is listening when the reply is
        // dispatched; the loading indicator shown next is closed at the start of
        // returnAllUnlockFb.
        fb_model.RegisterViewObject("returnAllUnlockFb",gameObject);
        fb_model.notifyfunction("RequestAllFBState",(uint)chapterId);
        Wait.showLoad("ui/scene_chooseFB/ui",Vector2.zero);
    }

    IEnumerator openMap()
    {
        yield return new WaitForSeconds(0.2f);
        returnAllUnlockFb();
    }

    void Update()
    {

    }

    /// <summary>
    /// Called with a map node's dungeon id. If the dungeon is found with unlockstate 0, the locked
    /// prompt is shown and nothing else happens; an id with no detail still goes ahead. The marker
    /// moves to the MapList child named by the id, which returnAllUnlockFb created.
    /// </summary>
    public void ClickChooseFB(int nowFB_Id)
    {
        taskGuide.SetActive(false);
        now_choose = null;
        this.nowFB_Id = nowFB_Id;

        now_choose = FBManage.getInitialize().getNowChooseFBDetail(sceneId, chapterId, nowFB_Id);
        if (now_choose != null && now_choose.unlockstate == 0)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("dungeon ret 5"));
            return;
        }
        GameObject target = transform.Find("MapList/" + nowFB_Id.ToString()).gameObject;
        if(target != null)
            select_obj.transform.position = target.transform.position;
        chooseStage_listen.DisplayChooseMenu();
        chooseStage_listen.UpdateChoose();
    }

    //所有章节里的副本新状态， 
	//复杂bug部分(80%<复杂度>90%) 
	//用于设置副本地图界面里dialog的每一项描述是否解锁
    private void returnAllUnlockFb()
    {
        // Runs when the model reports the chapter's unlock state. Each call clones a fresh set of
        // nodes and lines from the templates and does not remove earlier clones.
        Wait.stopWait("ui/scene_chooseFB/ui");
		if (FBManage.getInitialize().city_list == null || FBManage.getInitialize().city_list.Count == 0)
			return;
		List<FBDetail> detail_list = FBManage.getInitialize().getNowSceneDetail(sceneId , chapterId);
        
        if(detail_list == null || detail_list.Count <= 0)
        {
            return;
        }
        GameObject targe_obj = null;
        GameObject now_choose_obj = null;
        //初始化界面的地图节点
        int detailCount = detail_list.Count;
        for(int i = 0; i < detailCount ; ++ i)
        {
            FBDetail now_detail = detail_list[i];
            // Each clone is named by its dungeon id so that ClickChooseFB and the line pass can
            // find it with transform.Find; it sits at the x and y computed in loadFBXml, at z -10.
            GameObject temp_map = UnityEngine.Object.Instantiate(template_obj) as GameObject;
            temp_map.SetActive(true);
            temp_map.name = now_detail.Id.ToString();
            temp_map.transform.parent = template_obj.transform.parent;
            temp_map.transform.localScale = Vector3.one;
            temp_map.transform.localPosition = new Vector3(now_detail.x , now_detail.y , -10f);
            GameObject btn = temp_map.transform.Find("btn").gameObject;
            UISprite star_sprite = temp_map.transform.Find("score").GetComponent<UISprite>();
            UISprite name_sprite = temp_map.transform.Find("name").GetComponent<UISprite>();

            //判断解锁状态不为0 并且 副本ID不小于10
            if (now_detail.unlockstate != 0 && now_detail.Id >= 10)
            {
                if (nowFB_Id == now_detail.Id)
                {
                    now_choose_obj = btn;
                }
                name_sprite.spriteName = now_detail.Id.ToString();
                name_sprite.MakePixelPerfect();
                // targe_obj ends up as the last unlocked node in list order; it is the starting
                // selection when the requested dungeon is not shown.
                targe_obj = btn;
                // The star sprite shows the best recorded score; with no record, the template
                // sprite is kept.
                int score = getMaxScore(now_detail.rankcord);
                if(score >= 0)
                {
                    star_sprite.spriteName = "record_" + score.ToString();
                    star_sprite.MakePixelPerfect();
                    star_sprite.transform.localScale = star_sprite.transform.localScale * 0.6f;
                }
            }
            else
            {
				// Locked nodes keep their clone but hide the button, name and stars, and they skip
				// the border setup.
				name_sprite.gameObject.SetActive (false);
				star_sprite.gameObject.SetActive (false);
				btn.SetActive (false);
				continue;
            }

            UISprite background = btn.transform.Find("Background").GetComponent<UISprite>();
            UISprite checkmark = btn.transform.Find("Checkmark").GetComponent<UISprite>();
            if (now_detail.copytype == 2)
            {
                //普通副本白边
                background.spriteName = "icon_2";
                checkmark.spriteName = "icon_22";
            }
            else
            {
                //精英副本金边
                background.spriteName = "icon_1";
                checkmark.spriteName = "icon_11";
            }
        }
        
        //计算图片连接的坐标
        int now_num = 0;
        // Links each unlocked dungeon whose copygroup is not 1 to the next entry that is also not
        // in group 1, skipping any group-1 entries in between. With groups [2,1,1,2], at i 0
        // now_num moves to 1, 2 and 3, so a line joins entries 0 and 3. No line is drawn when the
        // target is past the end or either end is locked.
        for(int i = 0; i < detailCount ; ++ i)
        {
            FBDetail next_detail = detail_list[i];
            if(next_detail.copygroup == 1 || next_detail.unlockstate == 0)   //普通地图
                continue;
            now_num = i + 1;
            for(int next_num = now_num ; next_num < detailCount ; ++ next_num)
            {
                if((next_detail.copygroup != 1) && (detail_list[next_num].copygroup == 1))
                    now_num ++;
                else
                    break;
            }

            if((now_num >= detailCount) || (next_detail.unlockstate == 0) || (detail_list[now_num].unlockstate == 0))
                continue;

            Transform tra = transform.Find("MapList/" + next_detail.Id.ToString());
            Transform next_tra = transform.Find("MapList/" + detail_list[now_num].Id.ToString());
            if(tra == null || next_tra == null) continue;
            Vector3 point_1 = tra.localPosition;
            Vector3 point_2 = next_tra.localPosition;

            // point runs from the next node to this one; a is its length, and angle is its slope
            // in degrees from asin, which lies between -90 and 90. For example, point (-30, 40)
            // gives a 50 and an angle of about 53.
            Vector3 point = point_1 - point_2;
            float a = point.magnitude;
            float high = point.y;
            float angle = Mathf.Asin(high / a) * def;
            UISprite tem_line = UnityEngine.Object.Instantiate(template_line) as UISprite;
            tem_line.gameObject.SetActive(true);
            tem_line.transform.parent = template_line.transform.parent;
            // The line sprite is stretched along x to the distance a, made 9 units thick and
            // anchored at the current node.
            tem_line.transform.localScale = new Vector3(a , 9f , 1f);
            tem_line.transform.localPosition = point_1;
            if (point.x > 0)
            {
                if (point.y > 0)
                    tem_line.transform.localRotation = Quaternion.AngleAxis(angle, Vector3.forward);
                else
                    tem_line.transform.localRotation = Quaternion.AngleAxis(angle, Vector3.forward);
            }
            else
            {
                // When point.x is not positive, the asin angle is mirrored, because asin alone
                // cannot tell left from right.
                if (point.y > 0)
                    tem_line.transform.localRotation = Quaternion.AngleAxis(180 - angle, Vector3.forward);
                else
                    tem_line.transform.localRotation = Quaternion.AngleAxis(180 + angle, Vector3.back);
            }
        }

        // If no node is unlocked, nothing is selected, and the guide, the is_go jump and the map
        // move are all skipped.
        if (targe_obj == null)
        {
            Helper.LogError("ChooseFB_Listen.cs targe_obj is null...");
            return;
        }
        // The dungeon requested by the window takes priority over the fallback when it is unlocked
        // and shown.
        if(now_choose_obj != null)
        {
            targe_obj = null;
            targe_obj = now_choose_obj;
        }
        UICheckbox checkbox = targe_obj.GetComponent<UICheckbox>();
        checkbox.isChecked = true;
        select_obj.SetActive(true);
        select_obj.transform.position = targe_obj.transform.position;

        // Players below level 10 get the guide placed 80 units to the right of the selected node.
        if (FTPlayerLocal.roleInfo.m_Level < 10)
        {
            taskGuide.SetActive(true);
            taskGuide.transform.position = targe_obj.transform.position;
            taskGuide.transform.localPosition += Vector3.right*80f;
        }

        //是否直接进入副本
        if(is_go == true)
        {
            ClickChooseFB(nowFB_Id);
        }
        
        fbmove_listen.moveMap(targe_obj);
    }

    /// <summary>
    /// Returns the highest entry, or -1 for a null or empty list; a list whose entries are all
    /// below -1 also gives -1. For example, [1,3,2] gives 3, which is shown as sprite record_3.
    /// </summary>
    private int getMaxScore(List<int> score_list)
    {
        if (score_list == null || score_list.Count <= 0)
            return -1;
        int score = -1;

        for (int i = 0; i < score_list.Count; ++i)
        {
            if (score_list[i] > score)
                score = score_list[i];
        }
        return score;
    }
}
