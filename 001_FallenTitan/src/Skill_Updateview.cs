/*
 * Runs the skill upgrade window. It builds one row per active skill, and one row per passive skill
 * under the selected active skill, from PlayerSkillManager data. It also shows the remaining skill
 * points and renders the player's character off-screen into a RenderTexture shown in the UI. Start
 * creates the collections and finds the guide anchors, then InitData picks the pending tutorial
 * step, registers this GameObject with the skill model so the model can call its refresh methods
 * by name, builds the camera rig and loads the character asynchronously. Button handlers read
 * skill ids back from row names of the form "skill"+id, send upgrade or reset requests through
 * skillmodel.notifyfunction, and play a timed preview animation on the character. OnDestroy
 * unregisters from the model, destroys the off-screen rig and releases the temporary texture.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

/************************************
 * 技能升级界面脚本
 **********************************/

public class Skill_Updateview : MonoBehaviour
{
    private Dictionary<int,SkillInfo> m_mainskilldic;                  //主动技能集合  key是技能的ID
    /// <summary>
    /// Filled from GetExtraSkillInfo; ShowExtraSkillInfo takes only the inner dictionary belonging
    /// to the currently selected active skill.
    /// </summary>
    private Dictionary<int,Dictionary<int,SkillInfo>> m_extraskilldic; //被动技能集合  key是主动技能的ID  value里的key是被动技能的ID
    /// <summary>
    /// Every object here is destroyed with DestroyImmediate before the passive list is rebuilt, so
    /// the list only ever holds the rows currently on screen.
    /// </summary>
    private List<GameObject> m_extraskillobj;                          //被动生成出来的UI界面缓冲
    /// <summary>
    /// Rebuilt from scratch on every ShowMainSkillInfo call, after ClearMainSkillItems empties it.
    /// </summary>
    private List<GameObject> m_mainskillobj;                           //主动技能生成出来的UI界面缓冲
    private Transform m_skillinfodialog;                               //技能详细信息框界面
    /// <summary>
    /// Zero means no active skill is selected; MainSkillIconOnclicked and Btn_viewmainskill both
    /// check for zero.
    /// </summary>
    private int m_current_mainskill;                                   //记录现在的主动技能
    private Character m_mycharacter;                                   //技能主角role
    private Transform roleparent;                                      //技能主角摆放位置
    private Transform showskillparent;                                 //临时记录技能布置位置 
    private Camera m_effectCamera;                                     //特效相机         
    private Transform m_effectclone;                                   //主动技能播放特效的克隆体
    private Transform passive_effectclone;                             //被动技能播放特效的克隆体
    private bool f_water;                                              //标示重置技能是否有遗忘的清水
    private BaseModel skillmodel;                                      //模型脚本指针
    /// <summary>
    /// Keyed by active skill id. PlayerRoleAnimotion moves the model to rolepos and waits playtime
    /// seconds before resetting it.
    /// </summary>
    private Dictionary<int, SkillAnimationPlay> m_skillplayinfo;       //对每一个主动技能动画播放时间进行检测
    /// <summary>
    /// Zero means no active-skill guide step is pending; SkillIsNeedGuide resets it to zero on
    /// every call before choosing a step.
    /// </summary>
    private int skillguideID = 0;                                      //用作引导功能用的技能ID
    private Transform SkillGuide;                                      //用作引导点，主动技能指向位置用的特效挂载点
    private Transform tran_PasiiveGuide;                               //用作引导点，被动技能指向位置用的特效挂载点
    /// <summary>
    /// True while a guide step is pending. When it is still true at OnDestroy, the guidance manager
    /// is told to show the skill effect again.
    /// </summary>
    private bool IsExistGuide = false;
    private int Guide_PassiveID = 0;                                   //用作引导功能用的的技能ID，专用来指向关闭
    private int Guide_ParentID = 0;                                    //用作被动技能引导功能用的的技能ID，专用来指向，指向一个主动技能，然后指向这个主动技能下面的被动技能
    /// <summary>
    /// Maps a skill id to the guide step it completes. FinishSkillGuide looks the clicked skill id
    /// up here.
    /// </summary>
    private Dictionary<int, NewGuidelines> AllGuide;                   //跟引导管理器要技能id。检查技能指向退出 
    /// <summary>
    /// Despite the trailing note, this and the next two strings are child paths of UILabels under
    /// this window, passed to FindTextInput.
    /// </summary>
    private string m_path_gold = "silver_coin";                        //当前拥有的银币数
    private string m_path_money = "gold_coin";                         //当前拥有的金币数
    private string m_path_skillpoint = "skill_point";                  //当前拥有的技能点数
    /// <summary>
    /// Resolved in InitData, and resolved again lazily by OpenCloseSkillInfoDialog if the cached
    /// transform is null.
    /// </summary>
    private string m_path_skilldialog = "SkillInofDialog";
    /// <summary>
    /// Assigned to a learn button's background only when the level requirement is met.
    /// Btn_ActiveSkillOnclicked compares against this name and the passive one to decide whether to
    /// send an upgrade.
    /// </summary>
    private string m_main_activepic = "11";                            //主动技能激活小图
    private string m_passive_activepic = "jineng-jihuo";               //被动技能激活
    /// <summary>
    /// Item type id counted in the consumable bag by HaveForgetWater.
    /// </summary>
    private uint typeid = 1306530016;                                  //清水针管typeid
    /// <summary>
    /// Resting local position and rotation of the model under roleparent; PlayerSkillPlaySet
    /// returns the model here after each preview.
    /// </summary>
    private Vector3 m_rolepos = Vector3.zero;
    private Vector3 m_rolerot = Vector3.zero;
    /// <summary>
    /// Tween target for MainSkillParent. It stays zero unless guide flag 23 or 24 selects a step,
    /// which sets it to (0,430,0).
    /// </summary>
    private Vector3 m_tweenpos = Vector3.zero;
    /// <summary>
    /// Obtained with GetTemporary and returned with ReleaseTemporary in OnDestroy after the camera
    /// is detached from it.
    /// </summary>
    private RenderTexture m_rolerendertexture;                         //角色相机使用的临时RenderTexture


	// Use this for initialization
	void Start () 
    {
        // The collections must exist before InitData runs, because SkillIsNeedGuide writes
        // AllGuide and ShowMainSkillInfo fills the row lists.
        m_skillplayinfo = new Dictionary<int, SkillAnimationPlay>();
        m_extraskillobj = new List<GameObject>();
        m_mainskillobj = new List<GameObject>();
        m_mainskilldic = new Dictionary<int,SkillInfo>();
        m_extraskilldic = new Dictionary<int,Dictionary<int,SkillInfo>>();
        AllGuide = new Dictionary<int, NewGuidelines>();
        // Both anchors are found before InitData because ShowExtraSkillInfo, which can run during
        // InitData, hides tran_PasiiveGuide.
        SkillGuide = this.transform.Find("MainSkillPanel/TaskGuide");
        tran_PasiiveGuide = this.transform.Find("Passive Skills/TaskGuide");
        InitData();
        // Hides the skill guide effect while this window is open; OnDestroy shows it again if a
        // guide step is still pending.
        NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_SKILL);
	}
    //====================================================private==================================================== 
    //初始化界面
    private void InitData()
    {    
        // Runs first so Guide_ParentID and m_tweenpos are set before RegisterModelCallback
        // triggers ShowMainSkillInfo.
        SkillIsNeedGuide();
        UpdateLeaveSkillPoint();
        RegisterModelCallback();
        m_skillinfodialog = this.transform.Find(m_path_skilldialog);
        // Must run before the role coroutine, because CreatePlayerCallback parents the character
        // to roleparent and does nothing further if roleparent is null.
        CreateRenderTextrue();
        // The "loadrole" wait is stopped in CreatePlayerCallback, or in OnDestroy if the window
        // closes before the character arrives.
        Wait.showLoad("loadrole");
        SetSkillPlayInfo();
        // UiRole.getRole runs as a coroutine and hands the loaded Character to
        // CreatePlayerCallback.
        StartCoroutine(UiRole.getRole(CreatePlayerCallback));
    }
    //创建特效容器
    void CreateEffectRenderTexture()
    {
        // Looks three levels up the hierarchy for an "effectCamera" node and points its camera at
        // a new 150x150 temporary texture with a 24-bit depth buffer.
        Transform effectcom = this.transform.parent.parent.parent.Find("effectCamera");
        if (effectcom != null)
        {
            m_effectCamera = effectcom.GetComponent<Camera>();
            if (m_effectCamera != null)
            {
                RenderTexture rt = RenderTexture.GetTemporary(150, 150, 24);
                rt.name = "CameraTexture";
                m_effectCamera.targetTexture = rt;
            }
        }
    }
    //设置技能播放动画
    void SetSkillPlayInfo()
    {
        //第一属性
        SkillplayInfoSet(13002, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), 0f, 2f);
        SkillplayInfoSet(13004, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), 0f, 2f);
        SkillplayInfoSet(13005, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), 0f, 2f);
        SkillplayInfoSet(13006, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), 0f, 2.5f);
        SkillplayInfoSet(13007, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), 0f, 2.5f);
       ///剑士系
        SkillplayInfoSet(11002, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), 0f, 2f);
        SkillplayInfoSet(11004, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), 0f, 2f );
        SkillplayInfoSet(11005, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), 0f, 1f);
        SkillplayInfoSet(11006, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), 0f, 2.5f);
        SkillplayInfoSet(11007, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), 0f, 4.7f);
        //圣骑系
        SkillplayInfoSet(12002, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), 0f, 2f);
        SkillplayInfoSet(12004, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), 0f, 4f);
        SkillplayInfoSet(12005, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), 0f,2f);
        SkillplayInfoSet(12006, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), 0f, 2f);
        // A rolepos of (0,0,2), as here and for 14005–14007, shifts the model 2 units along local
        // z while the preview plays.
        SkillplayInfoSet(12007, new Vector3(0f, 0f, 2f), new Vector3(0f, 0f, 0f), 0f, 4f);
        ////弓箭手系
        SkillplayInfoSet(14002, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), 0f, 2f);
        SkillplayInfoSet(14004, new Vector3(0f, 0f, 0f), new Vector3(0f, 0f, 0f), 0f, 2f);
        SkillplayInfoSet(14005, new Vector3(0f, 0f, 2f), new Vector3(0f, 0f, 0f), 0f, 3f);
        SkillplayInfoSet(14006, new Vector3(0f, 0f, 2f), new Vector3(0f, 0f, 0f), 0f, 4f);
        SkillplayInfoSet(14007, new Vector3(0f, 0f, 2f), new Vector3(0f, 0f, 0f), 0f, 6f);
    }
    //设置对应的技能播放动画
    void SkillplayInfoSet(int skillid,Vector3 rolepos,Vector3 rolerota ,float movespeed,float playtime)
    {
        SkillAnimationPlay m_play = new SkillAnimationPlay();
        m_play.rolepos = rolepos;
        m_play.rolerotation = rolerota;
        m_play.movespeed = movespeed;
        m_play.playtime = playtime;
        // The first registration for an id wins; a repeated id is ignored rather than overwritten.
        if (!m_skillplayinfo.ContainsKey(skillid))
        {
            m_skillplayinfo.Add(skillid, m_play);
        }
    }
    //创建RenderTexture
    void CreateRenderTextrue()
    {
        // Builds the off-screen rig: a root object placed at (10000,10000,10000), holding a child
        // camera, the backdrop, the character and a light.
        GameObject showskillcom = new GameObject("skillobj");
        showskillcom.transform.localPosition = new Vector3(10000f, 10000f, 10000f);
        showskillcom.transform.localScale = Vector3.one;
        showskillcom.transform.localEulerAngles = Vector3.zero;
        showskillparent = showskillcom.transform;
        GameObject temp = new GameObject();
        temp.name = "RoleCamera";
        temp.transform.parent = showskillcom.transform;
        temp.transform.localScale = Vector3.one;
        // Camera offset and angle relative to the rig origin, where the character will stand.
        temp.transform.localPosition = new Vector3(1.8f, 3f, -2.4f);
        temp.transform.localEulerAngles = new Vector3(18.4f, 329f, 0f);
        // 505x430 with a 24-bit depth buffer, matching the scale given to the skillbg backdrop
        // below.
        RenderTexture rt = RenderTexture.GetTemporary(505, 430, 24);
        rt.name = "CameraTexture";
        m_rolerendertexture = rt;
        Camera tmp_camera = temp.AddComponent<Camera>();
        if (tmp_camera != null)
        {
            // Background colour with alpha 5/255.
            tmp_camera.backgroundColor = new Color(0.043137256f, 0.03137255f, 0.07058824f, (5f / 255f));
            tmp_camera.targetTexture = rt;
            tmp_camera.fieldOfView = 70f;
            tmp_camera.aspect = 1;
        }
        Transform t = this.transform.Find("skillbg");
        if (t != null)
        {
            // The window's skillbg sprite is moved under the role camera at z 307 and scaled to
            // 505x430, so it renders as the backdrop behind the character in the texture.
            t.parent = temp.transform;
            t.localPosition = new Vector3(0f, 0f, 307f);
            t.localScale = new Vector3(505f, 430f, 1f);
            t.transform.localEulerAngles = new Vector3(0, 0, 0);
            UISprite skillbg = t.GetComponent<UISprite>();
            if (skillbg != null)
            {
                skillbg.MakePixelPerfect();
            }
            t.gameObject.SetActive(true);
        }
        Transform roleTextureNode = this.transform.Find("Role_texture");
        if (roleTextureNode != null)
        {
            UITexture roletexture = roleTextureNode.GetComponent<UITexture>();
            if (roletexture != null)
            {
                // The UI's Role_texture displays whatever the role camera renders.
                roletexture.mainTexture = tmp_camera.targetTexture;
            }
        }

        // roleparent and showskillparent are the same transform; the character is parented here in
        // CreatePlayerCallback, and OnDestroy destroys the whole rig through showskillparent.
        roleparent = showskillcom.transform;
        GameObject modellight = new GameObject("ModelLight");
        modellight.transform.parent = roleparent;
        modellight.transform.localPosition = Vector3.zero;
        modellight.transform.localScale = Vector3.one;
        // Point light at the rig origin with range 50, lighting the character.
        Light light = modellight.AddComponent<Light>();
        light.range = 50;
    }
    //注册事件
    private void RegisterModelCallback()
    {
        skillmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.New_skill);
        if (skillmodel != null)
        {
            // Registers the names of this script's refresh methods so the skill model can call
            // them on this GameObject.
            skillmodel.RegisterViewObject("ShowMainSkillInfo",gameObject);
            skillmodel.RegisterViewObject("UpdateShowSomeoneSkillState", gameObject);
            skillmodel.RegisterViewObject("UpdateLeaveSkillPoint", gameObject);
            // Fills the lists once at open; if the model is missing, the lists stay empty and no
            // refresh names are registered.
            ShowMainSkillInfo();
        }
    }
    //是否需要技能引导
    private void SkillIsNeedGuide()
    {
        // Guide steps are considered only when the unlock system returned for type 10 is open.
        UnLockSystem m_system = Guide_Model.m_unLock.GetNowTypeSystem(10);//10技能
        bool temp = m_system.is_open;
        // Cleared on every call so that the re-evaluation in FinishSkillGuide drops a finished
        // step. Guide_ParentID and Guide_PassiveID are not cleared here and keep their earlier
        // values when no passive branch matches.
        skillguideID = 0;
        if (temp)
        {

            // Only the first set flag, in the order 8, 22, 23, 24, 26, 27, picks a step. Flags 8
            // and 22–24 target the active skill at positions 0–3; flags 26 and 27 target passive
            // index 1 of the active skill at position 0 or 1.
            if (Guide_Model.guide_num[8])//如果主动技能开启
            {
                skillguideID = PlayerSkillManager.GetManager().GetSkillIDBypos(0);
                // The ContainsKey guard matters because FinishSkillGuide calls this method again,
                // and Add would throw on a repeated key.
                if (!AllGuide.ContainsKey(skillguideID))
                {
                    AllGuide.Add(skillguideID, NewGuidelines.NG_SkillUpgrade);
                }
                IsExistGuide = true;
            }
            else if (Guide_Model.guide_num[22])//如果主动技能开启
            {
                skillguideID = PlayerSkillManager.GetManager().GetSkillIDBypos(1);

                if (!AllGuide.ContainsKey(skillguideID))
                {
                    AllGuide.Add(skillguideID, NewGuidelines.NG_SkillUpgrade2);
                }
                IsExistGuide = true;
            }
            else if (Guide_Model.guide_num[23])//如果主动技能开启
            {
                skillguideID = PlayerSkillManager.GetManager().GetSkillIDBypos(2);

                if (!AllGuide.ContainsKey(skillguideID))
                {
                    AllGuide.Add(skillguideID, NewGuidelines.NG_SkillUpgrade3);
                }
                IsExistGuide = true;
                // Steps 23 and 24 also change the tween target, so ShowMainSkillInfo slides the
                // active list to (0,430,0).
                m_tweenpos = new Vector3(0f, 430f, 0f);
            }
            else if (Guide_Model.guide_num[24])//如果主动技能开启
            {
                skillguideID = PlayerSkillManager.GetManager().GetSkillIDBypos(3);

                if (!AllGuide.ContainsKey(skillguideID))
                {
                    AllGuide.Add(skillguideID, NewGuidelines.NG_SkillUpgrade4);
                }
                IsExistGuide = true;
                m_tweenpos = new Vector3(0f, 430f, 0f);
            }
            else if (Guide_Model.guide_num[26])//如果被动技能开启
            {
                Guide_ParentID = PlayerSkillManager.GetManager().GetSkillIDBypos(0);
                Guide_PassiveID = PlayerSkillManager.GetManager().GetPassiveSkill(Guide_ParentID, 1);

                // A zero passive id is never registered, but IsExistGuide is still set to true.
                if (!AllGuide.ContainsKey(Guide_PassiveID) && Guide_PassiveID != 0)
                {
                    AllGuide.Add(Guide_PassiveID, NewGuidelines.NG_PassiveSkillFrist);
                }
                IsExistGuide = true;
            }
            else if (Guide_Model.guide_num[27])//如果被动技能开启
            {
                Guide_ParentID = PlayerSkillManager.GetManager().GetSkillIDBypos(1);
                Guide_PassiveID = PlayerSkillManager.GetManager().GetPassiveSkill(Guide_ParentID, 1);

                if (!AllGuide.ContainsKey(Guide_PassiveID) && Guide_PassiveID != 0)
                {
                    AllGuide.Add(Guide_PassiveID, NewGuidelines.NG_PassiveSkillSecond);
                }
                IsExistGuide = true;
            }
        }
    }
    //关闭技能指引
    private void FinishSkillGuide(int skillid)
    {
        if (AllGuide != null)
        {
            NewGuidelines getguide;
            // Only skill ids registered by SkillIsNeedGuide end a guide step; other skills go
            // straight to the re-evaluation at the end.
            bool temp = AllGuide.TryGetValue(skillid, out getguide);//如果该技能是引导技能，则关闭指引
            if (temp)
            {
                // Tells the guidance manager the step is done, sends HiddenHalleGuide with
                // UnlockSystemType(26), and passes the skill id to SetSkillposByID.
                NewGuidanceManage.GetInterface().nofityFinishGuide(getguide);
                ClientEvent.singleton().sendEvent(EventId.HiddenHalleGuide, new UnlockSystemType(26));
                PlayerSkillManager.GetManager().SetSkillposByID(skillid);
                // Only the first upgrade step turns on the "TaskGuide" child directly under this
                // window, which is a different node from the two anchors cached in Start.
                if (getguide == NewGuidelines.NG_SkillUpgrade)//如果是主动技能。开启被动技能
                {
                    //开启被动指引功能
                    Transform temptran = this.transform.Find("TaskGuide");
                    if (temptran != null)
                    {
                        temptran.gameObject.SetActive(true);
                    }
                }
                if (tran_PasiiveGuide != null)
                {
                    tran_PasiiveGuide.gameObject.SetActive(false);
                }
                if (SkillGuide != null)
                {
                    SkillGuide.gameObject.SetActive(false);
                }
                IsExistGuide = false;
            }
        }
        // Runs even when nothing was finished, so the next pending step, if any, becomes current.
        SkillIsNeedGuide();
    }
    //被动技能开启指引
    private void PassiveSkillGuide()
    {
        // When flag 26 is set, clears the passive target id and marks a guide step as pending.
        if (Guide_Model.guide_num[26])
        {
            Guide_PassiveID = 0;
            IsExistGuide = true;
        }
    }
    //技能指向性比列
    private void LearnsSkill()
    {
        if (skillguideID != 0 && SkillGuide != null)
        {
            // The anchor sits under MainSkillPanel while rows sit under
            // MainSkillPanel/MainSkillParent, so the row's position plus its parent's position
            // gives the row's place in the anchor's space.
            Transform target = SkillGuide.parent.Find("MainSkillParent/skill" + skillguideID);
            if (target != null)
            {
                SkillGuide.localPosition = target.localPosition+target.parent.localPosition;
                SkillGuide.gameObject.SetActive(true);
            }
        }
    }
    //技能引导，被动指向
    private void passiveguidelearn()
    {
        // The passive pointer appears only while the active skill on display is the guide's parent
        // skill.
        if (IsExistGuide && (m_current_mainskill == Guide_ParentID) && (tran_PasiiveGuide != null))
        {
            Transform target = this.transform.Find("Passive Skills/PassiveSkillParent/skill" + Guide_PassiveID);
            if (target != null) 
            {
                tran_PasiiveGuide.localPosition = target.localPosition;
                tran_PasiiveGuide.gameObject.SetActive(true);
            }
        }

    }
    //重置dragpanel
    private void ResetDragpanel()
    {
        Transform tmp_tran = this.transform.Find("MainSkillPanel");
        if (tmp_tran != null)
        {
            UIDraggablePanel temp = tmp_tran.GetComponent<UIDraggablePanel>();
            if (temp!=null)
            {
                // Scrolls the panel back to zero and sets repositionClipping so the clipping is
                // recalculated for the rebuilt list.
                tmp_tran.localPosition = Vector3.zero;
                temp.repositionClipping = true;
            }
        }
    }
    //显示主动技能信息
    private void ShowMainSkillInfo()
    {
        // Rebuilds the whole active list each time the model calls it, so it also refreshes the
        // display after an upgrade or reset.
        this.ClearMainSkillItems();
        this.ResetDragpanel();
        m_mainskilldic = PlayerSkillManager.GetManager().GetMainSkillInfo();
        if (m_mainskilldic == null)
        {
            return;
        }
        Transform m_skillclone = this.transform.Find("MainSkillPanel/MainSkillParent/skillclone");
        if (m_skillclone == null)
        {
            Helper.LogError("mainskill clone notfind!");
            return;
        }
        int k = 0;
        foreach (KeyValuePair<int, SkillInfo> p in m_mainskilldic)
        {
            // skillpos -3 hides the skill, and -1 and -2 map to rows 5 and 4. Each row sits 225
            // units below the previous one: skillpos 2 gives y -450, and -1 gives row 5 at y
            // -1125.
            int posy = p.Value.skillpos;
            if (posy == -3)
            {
                continue;
            }
            if (posy == -1 || posy == -2)
            {
                posy += 6;
            }
            // The template stays inactive; only the copies are switched on.
            GameObject info_item = Instantiate(m_skillclone.gameObject) as GameObject;
            info_item.transform.parent = m_skillclone.parent;
            // The "skill"+id name is the contract the click handlers rely on when they strip the
            // first five characters, and that guide and update lookups use with Find.
            info_item.name = "skill" + p.Key;
            info_item.transform.localScale = Vector3.one;
            info_item.transform.localPosition = new Vector3(0, posy * (-225), 0);
            info_item.SetActive(true);
            this.m_mainskillobj.Add(info_item);
            this.SetMainSkillInfo(info_item.transform, p.Value);
            // The row at position 0 is selected by default only when no passive guide step names a
            // parent skill.
            if (posy == 0 && Guide_ParentID == 0)//默认选中第一个技能里面的1
            {
                this.m_current_mainskill = p.Value.skillid;
                this.ShowExtraSkillInfo(p.Value.skillid);
                this.SetMainSkillDescribview(p.Value.skillid);
                Transform m_check = info_item.transform.Find("Checkbox");
                if (m_check != null)
                {
                    UICheckbox uicheck = m_check.GetComponent<UICheckbox>();
                    if (uicheck != null)
                    {
                        uicheck.isChecked = true;
                    }
                    SetRedLightFollowMove(info_item.transform);
                }
            }
            // When a passive guide step is pending, its parent skill becomes the selection
            // instead. This runs on every loop pass, so the passive list is rebuilt once per
            // active row.
            if (Guide_ParentID!=0)
            {
                m_current_mainskill = Guide_ParentID;
                ShowExtraSkillInfo(Guide_ParentID);
            }
            ++k;
        }
        // Second pass: checks the guide parent's row and moves the highlight onto it, stopping at
        // the first match that has a Checkbox.
        foreach (GameObject temp_obj in this.m_mainskillobj)
        {
            if (temp_obj.name == "skill" + Guide_ParentID)
            {
                Transform m_check = temp_obj.transform.Find("Checkbox");
                if (m_check != null)
                {
                    UICheckbox uicheck = m_check.GetComponent<UICheckbox>();
                    if (uicheck != null)
                    {
                        uicheck.isChecked = true;
                    }
                    SetRedLightFollowMove(temp_obj.transform);
                    break;
                }
            }
        }
        // Slides the list to m_tweenpos, which is zero unless guide step 23 or 24 set it.
        Transform tran = this.transform.Find("MainSkillPanel/MainSkillParent");
        if (tran != null)
        {
            TweenPosition myTween = tran.GetComponent<TweenPosition>();
            if (myTween != null)
            {
                myTween.to = m_tweenpos;
                myTween.Reset();
                myTween.Play(true);
            }
        }
    }
    //显示被动技能信息
    private void ShowExtraSkillInfo(int mainskillid)
    {
        // Clears the previous rows first and fetches the full passive map again on every call.
        this.ClearExtraSkillItems();
        m_extraskilldic = PlayerSkillManager.GetManager().GetExtraSkillInfo();
        if (m_extraskilldic == null)
        {
            return;
        }
        Dictionary<int, SkillInfo> m_dic;
        // If the active skill has no passive entry, the passive list is left empty.
        bool istrue = m_extraskilldic.TryGetValue(mainskillid,out m_dic);
        if (!istrue)
        {
            return;
        }
        int k = 0;
        Transform m_skillclone = this.transform.Find("Passive Skills/PassiveSkillParent/skillclone");
        if (m_skillclone == null)
        {
            Helper.LogError("mainskill clone notfind!");
            return;
        }
        foreach (KeyValuePair<int,SkillInfo> p in m_dic)
        {
            GameObject info_item = Instantiate(m_skillclone.gameObject) as GameObject;
            info_item.transform.parent = m_skillclone.parent;
            info_item.name = "skill" + p.Key;
            info_item.transform.localScale = Vector3.one;
            // Rows stack 97 units apart: the third row (k = 2) sits at y -194.
            info_item.transform.localPosition = new Vector3(0, k * (-97), 0);
            info_item.SetActive(true);
            this.m_extraskillobj.Add(info_item);
            this.SetPassiveSkillInfo(info_item.transform,p.Value);
            ++k;
        }
        Transform m_parent = this.transform.Find("Passive Skills/PassiveSkillParent");
        if (m_parent != null)
        {
            TweenPosition tmp_tran = m_parent.GetComponent<TweenPosition>();
            if (tmp_tran != null)
            {
                tmp_tran.Reset();
                tmp_tran.Play(true);
            }
        }

        // Hides the passive pointer after every rebuild; passiveguidelearn has to position and
        // show it again.
        if (tran_PasiiveGuide != null)
        {
            tran_PasiiveGuide.gameObject.SetActive(false);
        }
    }
    //更新某个技能状态
    private void UpdateShowSomeoneSkillState(int skillid)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/10013.mp3"));
        // Called by the model after a skill changes. The active list is searched first by row
        // name, and the passive list only if no active row matches.
        Transform m_temptran = this.transform.Find("MainSkillPanel/MainSkillParent/skill"+skillid.ToString());
        if (m_temptran != null)//主动
        {
            SkillShowActive(m_temptran, skillid);
            StartPlayMainSkillActiveEffect(m_temptran);
            PlayerRoleAnimotion(skillid);
        }
        else
        {
            Transform m_passiveskill = this.transform.Find("Passive Skills/PassiveSkillParent/skill" + skillid.ToString());
            if (m_passiveskill != null)
            {
                SkillShowActive(m_passiveskill, skillid);
                StartPlayPassiveSkillActiveEffect(m_passiveskill);
                // For a passive skill, the preview replays the currently selected active skill.
                PlayerRoleAnimotion(this.m_current_mainskill);
            }
        }
    }
    //播放主动技能激活特效
    private void StartPlayMainSkillActiveEffect(Transform parent)
    {
        if (parent == null)
        {
            return;
        }
        // The effect template is looked up once and cached; every call then adds a new copy at the
        // row.
        if (this.m_effectclone == null)
        {
            this.m_effectclone = this.transform.Find("MainSkillPanel/effectclone");
        }
        if (this.m_effectclone != null)
        {
            GameObject temp = Instantiate(this.m_effectclone.gameObject) as GameObject;
            temp.transform.parent = this.m_effectclone.parent;
            // Adds the parent's offset for the same reason as in LearnsSkill, because the effect
            // template sits beside MainSkillParent.
            temp.transform.localPosition = parent.localPosition+parent.parent.localPosition;
            temp.transform.localScale = Vector3.one;
            temp.SetActive(true);
        }
    }
    //播放被动技能激活特效
    private void StartPlayPassiveSkillActiveEffect(Transform parent)
    {
        if (parent == null)
        {
            return;
        }
        if (this.passive_effectclone == null)
        {
            this.passive_effectclone = this.transform.Find("Passive Skills/effectclone");
        }
        if (this.passive_effectclone != null)
        {
            GameObject temp = Instantiate(this.passive_effectclone.gameObject) as GameObject;
            temp.transform.parent = this.passive_effectclone.parent;
            // Uses only the row's local position, with no parent offset.
            temp.transform.localPosition = parent.localPosition;
            temp.transform.localScale = Vector3.one;
            temp.SetActive(true);
        }
    }
    //技能激活
    private void SkillShowActive(Transform tran,int skillid)
    {
        Transform m_show_light = tran.Find("IsActive");
        Transform m_btn_studyskill = tran.Find("Btn_learnskill");
        Transform icon = tran.Find("skillicon");
        if (icon != null)
        {
            UITexture tmp = icon.GetComponent<UITexture>();
            if (tmp != null)
            {
                // Reloads the icon texture and switches it to the colour shader, replacing the
                // gray shader that SetMainSkillInfo and SetPassiveSkillInfo use for inactive
                // skills.
                tmp.material = null;
                string path = "icon/" + skillid.ToString() + ".png";
                tmp.mainTexture = PakFileManager.getInstance().getTextureFromPak(path);
                tmp.shader = Shader.Find("Unlit/Transparent Colored");
            }
        }
        if (m_show_light != null && m_btn_studyskill != null)
        {
            // Both the button and the IsActive marker must exist; otherwise the button state is
            // left unchanged.
            m_btn_studyskill.gameObject.SetActive(false);
            m_show_light.gameObject.SetActive(true);
        }
    }
    //清除技能详细信息
    private void ClearExtraSkillItems()
    {
        if (m_extraskillobj.Count == 0)
        {
            return;
        }
        for (int k = 0; k < m_extraskillobj.Count; k++)
        {
            // DestroyImmediate removes the old rows at once, so a Find for "skill"+id in the same
            // frame cannot hit a row that is about to be replaced.
            DestroyImmediate(this.m_extraskillobj[k]);
        }
        this.m_extraskillobj.Clear();
    }
    //清除技能背景信息
    private void ClearMainSkillItems()
    {
        if (m_mainskillobj.Count == 0)
        {
            return;
        }
        for (int k = 0; k < m_mainskillobj.Count;k++)
        {
            // Immediate destruction here has the same purpose as in ClearExtraSkillItems.
            DestroyImmediate(this.m_mainskillobj[k]);
        }
        m_mainskillobj.Clear();
    }
    //设置被动技能信息
    private void SetPassiveSkillInfo(Transform m_tran, SkillInfo m_info)
    {
        //加技能名称
        Transform temp_transform = m_tran.Find("Btn_learnskill");
        Transform show_transform = m_tran.Find("IsActive");
        Transform skillname = m_tran.Find("skillname");
        if (skillname != null)
        {
            UILabel skll_name = skillname.GetComponent<UILabel>();
            if (skll_name != null)
            {
                skll_name.text = m_info.skillname;
            }
        }
        if (temp_transform != null)
        {
            // A learned skill hides its learn button and shows the IsActive marker instead.
            if (m_info.isactive)
            {
                temp_transform.gameObject.SetActive(false);
                if (show_transform != null)
                {
                    show_transform.gameObject.SetActive(true);
                }
            }
            else
            {
                UILabel tmp = temp_transform.Find("count").GetComponent<UILabel>();
                // When the player's level meets need_level, the button gets the active background
                // sprite that Btn_ActiveSkillOnclicked checks for, and the cost label gets one
                // colour prefix. Otherwise the cost gets another prefix and the sprite is left
                // unchanged.
                if (m_info.need_level <= FallenTitan.FTPlayerLocal.roleInfo.m_Level)
                {
                    UISprite tmp_sprite = temp_transform.Find("Background").GetComponent<UISprite>();
                    if (tmp_sprite != null)
                    {
                        tmp_sprite.spriteName = m_passive_activepic;
                    }
                    UISprite tmp1_sprite = temp_transform.Find("icon").GetComponent<UISprite>();
                    if (tmp1_sprite != null)
                    {
                        tmp1_sprite.spriteName = "012";
                    }
                    if (tmp != null)
                    {
                        tmp.text = "[e0861a]" + m_info.spend_point.ToString();
                    }

                }
                else
                {
                    if (tmp != null)
                    {
                        tmp.text = "[888888]" + m_info.spend_point.ToString();
                    }
                }
            }
        }
        Transform icon = m_tran.Find("skillicon");
        if (icon != null)
        {
            UITexture tmp = icon.GetComponent<UITexture>();
            if (tmp != null)
            {
                string path = "icon/" + m_info.skillid.ToString() + ".png";
                tmp.mainTexture = PakFileManager.getInstance().getTextureFromPak(path);
                // Unlearned skills draw their icon with a gray shader; learned ones use the colour
                // shader.
                if (!m_info.isactive)
                {
                    tmp.shader = Shader.Find("ZalveFen/__GTIcon_Gray");
                }
                else
                {
                    tmp.shader = Shader.Find("Unlit/Transparent Colored");
                }
            }
        }
    }
    //设置技能信息
    private void SetMainSkillInfo(Transform m_tran, SkillInfo m_info)
    {
        //加技能名称
        Transform skillname = m_tran.Find("skillname");
        if (skillname != null) 
        {
            UILabel skll_name = skillname.GetComponent<UILabel>();
            if (skll_name != null) 
            {
                skll_name.text = m_info.skillname;
            }
        }
        Transform temp_transform=m_tran.Find("Btn_learnskill");
        if (temp_transform != null) 
        {
            if (m_info.isactive)
            {
                temp_transform.gameObject.SetActive(false);
                Transform m_show_light = m_tran.Find("IsActive");
                m_show_light.gameObject.SetActive(true);
            }
            else
            {
                UILabel tmp = temp_transform.Find("count").GetComponent<UILabel>();
                // Same level test as for passives. In addition, the button's BoxCollider is
                // enabled only when the skill can be learned.
                if (m_info.need_level <= FallenTitan.FTPlayerLocal.roleInfo.m_Level)
                {
                    UISprite tmp_sprite = temp_transform.Find("Background").GetComponent<UISprite>();
                    if (tmp_sprite != null)
                    {
                        tmp_sprite.spriteName = m_main_activepic;
                    }
                    UISprite tmp1_sprite = temp_transform.Find("icon").GetComponent<UISprite>();
                    if (tmp1_sprite != null)
                    {
                        tmp1_sprite.spriteName = "012";
                    }
                    if (tmp != null)
                    {
                        tmp.text = "[e0861a]" + m_info.spend_point.ToString();
                    }
                    BoxCollider boxCollider = temp_transform.GetComponent<BoxCollider>();
                    if (boxCollider != null)
                    {
                        boxCollider.enabled = true;
                    }
                }
                else
                {
                    if (tmp != null)
                    {
                        tmp.text = "[888888]" + m_info.spend_point.ToString();
                    }
                }
            }
        }
        Transform icon = m_tran.Find("skillicon");
        if (icon != null)
        {
            UITexture tmp = icon.GetComponent<UITexture>();
            if (tmp != null)
            {
                string path = "icon/" + m_info.skillid.ToString() + ".png";
                tmp.mainTexture = PakFileManager.getInstance().getTextureFromPak(path);
                if (!m_info.isactive)
                {
                    tmp.shader = Shader.Find("ZalveFen/__GTIcon_Gray");
                }
                else
                {
                    tmp.shader = Shader.Find("Unlit/Transparent Colored");
                }
                // Active skill icons are forced to a 70x70 scale after the texture is set.
                icon.localScale = new Vector3(70, 70, 1);
            }
        }
    }
    //显示玩家货币信息
    private void ShowPlayerCurrencyInfo()
    {
        // m_gold is written to the label at m_path_gold and m_money to the label at m_path_money;
        // a missing label is logged and skipped.
        long temp_gold = FallenTitan.FTPlayerLocal.roleInfo.m_gold;
        long temp_money = FallenTitan.FTPlayerLocal.roleInfo.m_money;
        bool istrue;
        istrue = this.FindTextInput(this.m_path_gold, temp_gold.ToString());
        if (!istrue)
        {
            Helper.LogError("update playergoldfailed!");
        }
        istrue = this.FindTextInput(this.m_path_money, temp_money.ToString());
        if (!istrue)
        {
            Helper.LogError("update playerdiamond failed!");
        }
    }
    //更新剩余的技能点数
    private void UpdateLeaveSkillPoint()
    {
        // Called at open and by the skill model after changes.
        int temp_point = PlayerSkillManager.GetManager().GetSkillPoint;
        bool istrue;
        istrue = this.FindTextInput(this.m_path_skillpoint, temp_point.ToString());
        if (!istrue)
        {
            Helper.LogError("update skillpoint failed");
        }
    }
    //设置具体文字
    private bool FindTextInput(string path,string input)
    {
        // Returns false when either the node or its UILabel is missing, so callers can log the
        // failure.
        Transform tran = this.transform.Find(path);
        if (tran != null) 
        {
            UILabel Compverlbl = tran.GetComponent<UILabel>();
            if(Compverlbl!=null)
            {
                Compverlbl.text=input.ToString();
                return true;
            }
            return false;
        }
        return false;
    }
    //设置技能信息详情
    private void SetMainSkillDescribview(int mainskill)
    {
        // Fills the description label under the list with the selected active skill's text; an
        // unknown id leaves the label unchanged.
        SkillInfo m_info = PlayerSkillManager.GetManager().GetSkillInfoByID(mainskill);
        if (m_info != null) 
        {
            bool tmp = this.FindTextInput("viewpanel/mainskill_describ", m_info.skilldescrib);
            if(!tmp)
            {
                Helper.LogError("skill deccrib input error");
            }
        }
    }

    private void OpenSkillInfoDialog(int skillid)
    {
        SkillInfo m_info = PlayerSkillManager.GetManager().GetSkillInfoByID(skillid);
        int playerlv = FallenTitan.FTPlayerLocal.roleInfo.m_Level;
        // Builds a local table query for the skill id at the player's current level. For an active
        // skill, the dialog text comes from that row's "skillremark" column.
        string msg = "select * from type_skill_attribute where skill_id = " + skillid.ToString() + " and skill_lv = " + playerlv.ToString() + ";";
        string divider = "";
        string skilltext = "";
        if (PlayerSkillManager.GetManager().IsMainSkill(skillid))
        {
            localItem m_item = PlayerSkillManager.GetManager().ReadItemFromLocalTable(msg);
            if (m_item != null)
            {
                if (m_item.read())
                {
                    divider = m_item.getByColumnName("skillremark", "null");
                    m_item.close();
                }
            }
            // If the table item is null or read() fails, divider stays empty and the dialog shows
            // no remark.
            skilltext = divider;
        }
        else if (m_info != null)
        {
            // Passive skills use the description stored in their SkillInfo instead.
            skilltext = m_info.skilldescrib;
        }
        // The dialog opens only when SkillInfo is found for the id.
        if (m_info != null)
        {
             bool nameSet = FindTextInput("SkillInofDialog/name", m_info.skillname);
             if (!nameSet)
             {
                 Helper.LogError("skill name putin error!");
             }
             bool remarkSet = FindTextInput("SkillInofDialog/skillinfo/skillremark",skilltext);
             if (!remarkSet)
             {
                 Helper.LogError("skill describ putin error!");
             } 
             this.OpenCloseSkillInfoDialog(true);
        }
    }
    #region ================================UI=====================================
    //激活主动技能
    private void Btn_ActiveSkillOnclicked(GameObject item)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        int skillid = 0;
        // The clicked button's parent is the row, so dropping the first five characters of
        // "skill"+id leaves the numeric id.
        bool istrue = int.TryParse(item.transform.parent.name.Substring(5),out skillid);
        if (!istrue)
        {
            Helper.LogError("skill id error");
            return;
        }
        if (skillmodel != null)
        {
            if (SkillGuide != null)
            {
                SkillGuide.gameObject.SetActive(false);
            }
            Transform bg = item.transform.Find("Background");
            if (bg != null)
            {
                UISprite m_sprite = bg.GetComponent<UISprite>();
                if (m_sprite != null)
                {
                    // The background sprite name is the learnability signal set by
                    // SetMainSkillInfo and SetPassiveSkillInfo; only that sprite sends the upgrade
                    // request.
                    if (m_sprite.spriteName == m_main_activepic || m_sprite.spriteName == m_passive_activepic)
                    {
                        skillmodel.notifyfunction("SendUpgradeMsg", skillid);
                        // The guide step is checked right after the request is sent, whatever the
                        // server's answer turns out to be.
                        FinishSkillGuide(skillid);
                    }
                    else
                    {
                        int reqlv = 0;
                        SkillInfo m_info = PlayerSkillManager.GetManager().GetSkillInfoByID(skillid);
                        if (m_info != null)
                        {
                          reqlv = m_info.need_level;
                        }
                        string s_title = Localization.Localize("skill level less");
                        // Puts the required level into the localized text at character 14; a
                        // need_level of 25 inserts "25" there. An unknown skill inserts 0.
                        s_title = s_title.Insert(14, reqlv.ToString());
                        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, s_title);
                    }
                }
            }
        }
    }
    //选中主动技能，响应技能详情
    private void MainSkillIconOnclicked(GameObject item)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        int skillid = 0;
        bool istrue = int.TryParse(item.transform.parent.name.Substring(5), out skillid);
        if (!istrue)
        {
            Helper.LogError("skill id error");
            return;
        }
        // The passive list and description reload only when the selection changes; clicking the
        // selected skill again just replays the preview.
        if (m_current_mainskill == 0||(m_current_mainskill != 0 && m_current_mainskill != skillid))
        {
            m_current_mainskill = skillid;
            ShowExtraSkillInfo(m_current_mainskill);
            SetMainSkillDescribview(skillid);
        }
        PlayerRoleAnimotion(m_current_mainskill);
        // Closes the detail dialog and moves the highlight to the clicked row.
        this.OpenCloseSkillInfoDialog(false);
        SetRedLightFollowMove(item.transform.parent);
    }
    //改变光块跟随
    private void SetRedLightFollowMove(Transform target)
    {
        Transform tmp_tran = this.transform.Find("LightParent");
        if (tmp_tran != null) 
        {
            // FollowTargetMove on LightParent takes the row as its new target.
            FollowTargetMove tmp_ctrl = tmp_tran.GetComponent<FollowTargetMove>();
            if (tmp_ctrl!=null)
            {
                tmp_ctrl.SetTarget(target);
            }
        }
    }
    //选中被动技能，响应技能详情
    private void PassiveSkillIconOnclicked(GameObject item)
    { 
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        int skillid = 0;
        bool istrue = int.TryParse(item.transform.parent.name.Substring(5), out skillid);
        if (!istrue)
        {
            Helper.LogError("skill id error");
            return;
        }
        // A passive icon click opens the detail dialog for that skill.
        OpenSkillInfoDialog(skillid);
    }
    //重置技能资源
    private void BtnResetSkillOnclicked(GameObject m_obj)
    {
        this.OpenCloseSkillInfoDialog(false);
        // The item check is stored here because OnClickedOk reuses it instead of checking the bag
        // again.
        this.f_water = HaveForgetWater();
        string temp_str = string.Empty;
        // Level 30 and below uses prompt 2; above 30, prompt 0 if the item is in the bag,
        // otherwise prompt 1.
        if (FallenTitan.FTPlayerLocal.roleInfo.m_Level <= 30)
        {
            temp_str = Localization.Localize("skill reset skill 2");
        }
        else if(f_water)
        {
            temp_str = Localization.Localize("skill reset skill 0");
        }
        else
        {
            temp_str = Localization.Localize("skill reset skill 1");
        }
        OpenRetsetSkillDialog(temp_str);
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }
    //打开重置技能提示
    private void OpenRetsetSkillDialog(string words)
    {
        // 获取技能界面的窗口对象。
        GTScene m_scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
        // OnClickedOk receives the player's choice from this OK/Cancel box.
        ZalveFen.GTWindowManager.DialogBox(m_scene, words, GTDialog.DialogStyle.OKCancel,OnClickedOk);
    }
    //重置技能回调
    private void OnClickedOk(GTDialog dialog, GTDialog.Action action)
    {

        // Cancel sends nothing. OK sends 1 at level 30 or below or without the item, and 0 above
        // level 30 with the item; the level is read again here, at confirm time.
        if (action == GTDialog.Action.OK)
        {
            if (FallenTitan.FTPlayerLocal.roleInfo.m_Level <= 30)
            {
                this.skillmodel.notifyfunction("SendSkillReset", 1);
            }
            else if (f_water)
            {
                this.skillmodel.notifyfunction("SendSkillReset", 0);
            }
            else
            {
                this.skillmodel.notifyfunction("SendSkillReset", 1);
            }
        }

    }
    //是否有遗忘的清水
    private bool HaveForgetWater()
    {
        Bag mybag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Consumable);
        if (mybag != null)
        {
            // Counts every stack of the item's type id in the consumable bag; any count above zero
            // returns true.
            int count = mybag.getAllcountBytypeid(typeid);
            if (count > 0)
            {
                return true;
            }
        }
        return false;
    }


    //关闭技能界面
    private void BtnExitOnclicked(GameObject m_obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        // Plays the close sound, then closes this window through the window manager.
        ZalveFen.GTWindowManager.closeWindow(gameObject);
    }
    private void OnDestroy()
    {
        // Stops the loading indicator in case the character never arrived.
        Wait.stopWait("loadrole");
        if (skillmodel != null)
        {
            skillmodel.UngisterViewObject(this.gameObject);
        }
        if (showskillparent != null)
        {
            Camera rolecamera = showskillparent.GetComponentInChildren<Camera>();
            if (rolecamera != null)
            {
                // The camera is detached from the texture before the texture is released below.
                rolecamera.targetTexture = null;
            }
            Destroy(showskillparent.gameObject);
        }
        if (m_rolerendertexture != null)
        {
            RenderTexture.ReleaseTemporary(m_rolerendertexture);
            m_rolerendertexture = null;
        }
        if (IsExistGuide)
        {
            // Shows the skill guide effect that Start hid, but only when a step is still pending.
            NewGuidanceManage.GetInterface().notifyDisplayEffect(SYSTEM_UNLOCK_LIST.NPG_SKILL, true);
        }
        PlayerSkillManager.GetManager().NotifyAllIsLearnSkillID();
    }
    private void Btn_viewmainskill(GameObject m_obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        // Does nothing until an active skill has been selected.
        if (m_current_mainskill != 0)
        {
            this.OpenSkillInfoDialog(m_current_mainskill);
        }
    }
    //开启和关闭技能详情
    private void OpenCloseSkillInfoDialog(bool isopen)
    {
        // The dialog may not exist yet; the lookup is retried on every call until it succeeds.
        if (m_skillinfodialog == null)
        {
            m_skillinfodialog = this.transform.Find(m_path_skilldialog);
        }
        if (m_skillinfodialog != null)
        {
            m_skillinfodialog.gameObject.SetActive(isopen);
        }
    }
    //关闭技能详情界面
    private void Btn_SkillDialogExitOncliced(GameObject m_obj)
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        this.OpenCloseSkillInfoDialog(false);
    }
    #endregion
    #region===============================玩家动画=========================================
    //玩家模型动画播放

    private void PlayerRoleAnimotion(int mainskill)
    {
        if (m_mycharacter == null)
        {
            return;
        }
        CharacterCommand m_commad = Helper.GetSkillCommandByID(mainskill);
        // Only one preview runs at a time. A pending PlayerSkillPlaySet invoke means a preview is
        // still playing, and the player gets a prompt instead.
        if (!IsInvoking("PlayerSkillPlaySet"))
        {
            SkillAnimationPlay m_play = null;
            float temp_float = 2.5f;//如果没找到默认播2.5秒就返回播放初始化
            if (m_skillplayinfo.TryGetValue(mainskill, out m_play))
            {
                // The model moves to the entry's rolepos. For 14007 it stands at (0,0,2) for 6 s;
                // ids without an entry play for 2.5 s without moving.
                m_mycharacter.obj.transform.localPosition = m_play.rolepos;
                temp_float = m_play.playtime;
            }
            // The reset is scheduled before the command runs, so it fires even while the skill
            // animation is still playing.
            Invoke("PlayerSkillPlaySet", temp_float);  
            m_mycharacter.exeCommand(m_commad);
        }
        else 
        {
            string temp_str = Localization.Localize("someoneskillisplaying");
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, temp_str);
        }
    }
    private void PlayerSkillPlaySet()
    {
        if (m_mycharacter == null)
        {
            return;
        }
        // Returns the model to idle and to its resting position at the end of each preview and
        // after loading.
        m_mycharacter.toIdle();
        m_mycharacter.obj.transform.localPosition = m_rolepos;
    }
    private void CreatePlayerCallback(Character m_character)
    {
        if (m_character == null)
        {
            Helper.LogError("skill role is null");
            return;
        }
        SkinnedMeshRenderer rend = m_character.obj.GetComponentInChildren<SkinnedMeshRenderer>();
        if (rend != null)
        {
            // Only the first skinned mesh found in the children gets the unlit texture shader.
            rend.material.shader = Shader.Find("Unlit/Texture");
        }
        this.m_mycharacter = m_character;
        // The character is stored even when the rig is missing, but then it is not parented and
        // the wait indicator is not stopped here.
        if (this.roleparent == null)
        {
            return;
        }
        m_character.obj.transform.parent = this.roleparent;
        m_character.obj.transform.localPosition = m_rolepos;
        m_character.obj.transform.localEulerAngles = m_rolerot;
        Wait.stopWait("loadrole");
        // Puts the freshly loaded model in idle at its resting position.
        PlayerSkillPlaySet();
    }
    //help
    private void Btn_helpOnclicked()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        // Opens the skill help page at the GrandsonWindow layer.
        HelpManager.GetInstance().OpenHelpWindow(Help_Layer.Skill, GTWindow.WindowLayer.GrandsonWindow);
    }
    #endregion
}
