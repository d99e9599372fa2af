/*
 * Runs the in-battle heads-up display for a union gang fight. Start hides the normal main-screen
 * panels, shows the gang-fight panel, caches its widgets, and hooks handlers into the ClientEvent
 * bus and into the union model's replies. Those replies set the starting headcounts for each side,
 * the end time and the spectator queue position. Role death and destroy events then lower the
 * counts and their fill bars. When the local player has no details or dies, FightUIChange switches
 * to watch mode, which hides the controls and points the camera at a random player. When the
 * player is recreated, it restores the controls. Update hides the inspected player's panel after a
 * period with no hits and counts down to the automatic return to the city.
 */
using System;
using UnityEngine;
using ZalveFen;
using FallenTitan;

public class UnionFight_Detail : MonoBehaviour
{
    //prefab object.
    private GameObject hero_obj;

    //tag object.
    private UILabel hp_label;
    private UILabel mp_label;
    /// <summary>
    /// Seconds the inspected player's panel stays visible after the last hit.
    /// </summary>
    private float time = 5;

    //sprte
    private UISprite hp_sprite;
    private UISprite mp_sprite;

    private UISprite head_sprite;
    //level
    private UILabel level_label;
    //scene ui object.
    private Main_Listen main_listen;

    //camera scene object.
    private GameObject gangFight_obj;

    //fight ui object.
    private GameObject guard_obj;
    private GameObject Head_obj;
    //time
    private float now_time;
    /// <summary>
    /// Set by onHpChange and cleared by Update once the panel has been shown for the full period.
    /// </summary>
    private bool is_update = false;
    //controller.
    private BaseModel model;

    /// <summary>
    /// Fields for the fight-end countdown: is_endTime enables it, starTime marks the last tick and
    /// endTime holds the seconds left.
    /// </summary>
    private bool is_endTime = false;
    private float starTime;
    private int endTime;
    private UILabel time_label;

    //score.
    private GameObject score_obj;
    private UISprite self_sprite;
    private UISprite enemy_sprite;
    private UILabel self_label;
    private UILabel enemy_label;

    //record current id.
    private int now_id;

    //number.
    private int self_num_max;
    private int enemy_num_max;
    private int now_self_num;
    private int now_enemy_num;

    //bottom object.
    private GameObject direction_obj;
    private GameObject skill_obj;
    private GameObject self_head_obj;

    //description.
    private UILabel hours_label;
    private UILabel wait_label;

    void Start()
    {
        model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union);
        if (model == null)
            return;

        // Every widget below is found under the Main_Listen parent, so this component must sit
        // beneath it.
        main_listen = NGUITools.FindInParents<Main_Listen>(gameObject);
        //hide default object.
        GameObject fight_obj = main_listen.transform.Find("Camera/Panel/fight").gameObject;
        fight_obj.SetActive(false);
        GameObject topright_obj = main_listen.transform.Find("Camera/Panel/Anchor TopRight").gameObject;
        topright_obj.SetActive(false);
        GameObject city_obj = main_listen.transform.Find("Camera/Panel/majorCity").gameObject;
        city_obj.SetActive(false);
        direction_obj = main_listen.transform.Find("Camera/Panel/direction").gameObject;
        direction_obj.SetActive(true);
        skill_obj = main_listen.transform.Find("Camera/Panel/Anchor BottomRight").gameObject;
        skill_obj.SetActive(true);
        GameObject button_obj = main_listen.transform.Find("Camera/Panel/Anchor TopLeft/recharge").gameObject;
        button_obj.SetActive(false);
        
        //enable object.
        gangFight_obj = main_listen.transform.Find("Camera/Panel/GangFight").gameObject;
        gangFight_obj.SetActive(true);
        self_head_obj = main_listen.transform.Find("Camera/Panel/Anchor TopLeft").gameObject;
        if (time_label == null)
            time_label = main_listen.transform.Find("Camera/Panel/GangFight/scoring/offset/time").GetComponent<UILabel>();
        //fight object.
        guard_obj = main_listen.transform.Find("Camera/Panel/GangFight/guard").gameObject;
        Head_obj = main_listen.transform.Find("Camera/Panel/GangFight/Head").gameObject;
        hero_obj = Head_obj.transform.Find("offset/hero").gameObject;
        score_obj = main_listen.transform.Find("Camera/Panel/GangFight/scoring/offset/score").gameObject;
        self_sprite = score_obj.transform.Find("self/hp").GetComponent<UISprite>();
        self_label = score_obj.transform.Find("self/num").GetComponent<UILabel>();
        enemy_sprite = score_obj.transform.Find("enemy/hp").GetComponent<UISprite>();
        enemy_label = score_obj.transform.Find("enemy/num").GetComponent<UILabel>();

        hours_label = main_listen.transform.Find("Camera/Panel/GangFight/scoring/offset/hours").GetComponent<UILabel>();
        
        guard_obj.SetActive(true);

        wait_label = guard_obj.transform.Find("offset/Label").GetComponent<UILabel>();
        guard_obj.SetActive(false);

        string load = string.Empty;
        // The label reads a localized door text chosen by battle type, then fbId and a localized
        // suffix. If the battle is neither gang-fight type, it starts directly with the id.
        if (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_GANGFIGHT_CENTER)
        {
            load = Localization.Localize("union door 0");
        }
        else if (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_GANGFIGHT)
        {
            load = Localization.Localize("union door 1");
        }
        load += BattleBase.singleton().fbId.ToString() + Localization.Localize("union num 0");
        hours_label.text = load;

        // The view starts in alive mode. FightUIChange still switches to watch mode if the local
        // player has no details yet.
        FightUIChange(false);

        ClientEvent.singleton().registerEvent(EventId.RoleCreate, RoleCateDelegate);
        ClientEvent.singleton().registerEvent(EventId.RoleDie, onRoleDieDelegate);
        ClientEvent.singleton().registerEvent(EventId.AttackComplete,onHpChange);
        // RoleDie has two handlers: onRoleDieDelegate reacts to the local player's death and
        // OnRoleDie updates the headcounts.
        ClientEvent.singleton().registerEvent(EventId.RoleDie, OnRoleDie);
        ClientEvent.singleton().registerEvent(EventId.RoleDestroy, RoleDestroy);
        // Each key matches the name of a handler method below, and these are the model replies
        // this view receives.
        model.RegisterViewObject("returnFightPeople", this.gameObject);
        model.RegisterViewObject("returnFBEndTime", this.gameObject);
        model.RegisterViewObject("returnCenterOpen",this.gameObject);
        model.RegisterViewObject("returnViewState", this.gameObject);
    }

    /// <summary>
    /// Removes exactly the five ClientEvent handlers added in Start, so no handler runs against a
    /// destroyed object.
    /// </summary>
    void OnDestroy()
    {
        ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, RoleCateDelegate);
        ClientEvent.singleton().unregisterEvent(EventId.RoleDie, onRoleDieDelegate);
        ClientEvent.singleton().unregisterEvent(EventId.AttackComplete, onHpChange);
        ClientEvent.singleton().unregisterEvent(EventId.RoleDie, OnRoleDie);
        ClientEvent.singleton().unregisterEvent(EventId.RoleDestroy, RoleDestroy);
    }

    void Update()
    {
        if (is_update == true)
        {
            // Each hit resets now_time, so the panel closes only after 5 seconds pass with no
            // further hit.
            if (Time.time - now_time >= time)
            {
                is_update = false;
                hero_obj.SetActive(false);
            }
        }

        if (is_endTime)
        {
            if (Time.time - starTime >= 1f)
            {
                starTime = Time.time;
                if (is_endTime == true)
                {
                    endTime--;
                }
                // Each tick rewrites the label as mm:ss. At zero the countdown stops and the
                // player is sent back to the city.
                time_label.text = getTimeSecond(endTime);
                if (endTime <= 0)
                {
                    is_endTime = false;
                    FTCameraControlManage.GetInstance().getState(1);
                    FTCharacterManager.GetManager().ReturnCity(true);
                }
            }
        }
    }

    /// <summary>
    /// Restarts the countdown with t seconds from now and turns the time label red. Any countdown
    /// already running is replaced.
    /// </summary>
    public void smallTeamEnd(int t)
    {
        is_endTime = false;
        endTime = t;
        starTime = Time.time;
        time_label.color = Color.red;
        is_endTime = true;
    }

    void returnCenterOpen()
    {
        Helper.LogError("center door open.....!");
    }

    void returnViewState(PBMessage.GM_NofifyViewState viewState)
    {
        Helper.LogError("qian mian hai you duoge ge ren" + (viewState.place + 1));
        if (viewState.isview == true && viewState.roleid == FTPlayerLocal.roleInfo.m_RoleID)
        {
            string load = Localization.Localize("union fight wait");
            // The 1-based queue position is inserted at character 11 of the localized text, so
            // place 0 shows as 1. The text must be at least 11 characters long, or Insert throws.
            load = load.Insert(11, (viewState.place + 1).ToString());
            wait_label.text = load;
        }
    }

    void returnFBEndTime(int endTime)
    {
        starTime = Time.time;
        is_endTime = true;
        this.endTime = endTime;
        // The raw seconds shown here are replaced with mm:ss on the first Update tick.
        time_label.text = endTime.ToString();
    }

    void returnFightPeople(PBMessage.GM_GangFightPeople gangPeople)
    {
        for (int i = 0; i < gangPeople.peopledata.Count; i++)
        {
            PBMessage.GM_GangFightPeopleCount count = gangPeople.peopledata[i];
            // The entry for the local player's camp sets our count. Any other camp sets the enemy
            // count, so if several other camps are listed, the last one wins. Both bars refill to
            // 1.
            if (count.camp == FTPlayerLocal.Instance().standPoint)
            {
                if (self_label != null)
                    self_label.text = count.people.ToString();
                self_num_max = count.people;
                now_self_num = count.people;
                self_sprite.fillAmount = 1;
                Helper.LogError("return fight people number!" + self_num_max.ToString());
            }
            else
            {
                if (enemy_label != null)
                    enemy_label.text = count.people.ToString();
                enemy_num_max = count.people;
                now_enemy_num = count.people;
                enemy_sprite.fillAmount = 1;
                Helper.LogError("return fight people number!" + self_num_max.ToString());
            }
        }
    }

    void OnRoleDie(EventId id, EventBase eventBase)
    {
        // Only player deaths count. The count cannot go below 0, and the fill is remaining over
        // maximum, so 7 left of 10 gives 0.7.
        if (id != EventId.RoleDie || eventBase.ch.type != CharacterType.CT_Player)
            return;
        float fill = 0;
        if (FTPlayerLocal.Instance().standPoint == eventBase.ch.standPoint)
        {
            now_self_num = (now_self_num - 1) <= 0 ? 0 : (now_self_num - 1);
            fill = now_self_num / (float)self_num_max;
            self_sprite.fillAmount = fill;
            if (self_label != null)
                self_label.text = now_self_num.ToString();
            Helper.LogError("OnRoleDie people number!" + now_self_num.ToString());
        }
        else
        {
            now_enemy_num = (now_enemy_num - 1 <= 0) ? 0 : (now_enemy_num - 1);
            fill = now_enemy_num / (float)enemy_num_max;
            enemy_sprite.fillAmount = fill;
            if (enemy_label != null)
                enemy_label.text = now_enemy_num.ToString();
            Helper.LogError("OnRoleDie people number!" + now_self_num.ToString());
        }
        // If the dead character is the local player, the wait label switches to the localized
        // death text.
        if (FTPlayerLocal.Instance() == eventBase.ch && wait_label != null)
        {
            wait_label.text = Localization.Localize("union fight die");
        }
    }

    void RoleDestroy(EventId id, EventBase eventBase)
    {
        // Players still in the die body state are skipped because OnRoleDie already subtracted
        // them. This keeps a character that dies and is then destroyed from being counted twice.
        if (id != EventId.RoleDestroy||
            eventBase.ch.hasBodyState(BodyState.BS_Die) == true ||
            eventBase.ch.type != CharacterType.CT_Player)
            return;
        float fill = 0;
        if (FTPlayerLocal.Instance().standPoint == eventBase.ch.standPoint)
        {
            now_self_num = (now_self_num - 1) <= 0 ? 0 : (now_self_num - 1);
            fill = now_self_num / (float)self_num_max;
            self_sprite.fillAmount = fill;
            if (self_label != null)
                self_label.text = now_self_num.ToString();
            Helper.LogError("RoleDestroy people number!" + now_self_num.ToString());
        }
        else
        {
            now_enemy_num = (now_enemy_num - 1 <= 0) ? 0 : (now_enemy_num - 1);
            fill = now_enemy_num / (float)enemy_num_max;
            enemy_sprite.fillAmount = fill;
            if (enemy_label != null)
                enemy_label.text = now_enemy_num.ToString();

            Helper.LogError("RoleDestroy people number!" + now_self_num.ToString());
        }
    }

    void onHpChange(EventId id, EventBase eventBase)
    {
        // The local player and non-players are ignored. The handler also does nothing until
        // FightUIChange has cached hp_label in alive mode.
        if (id != EventId.AttackComplete ||
            eventBase.ch == FTPlayerLocal.Instance() ||
            hp_label == null ||
            eventBase.ch.type != CharacterType.CT_Player)
            return;
        is_update = true;
        now_time = Time.time;
        setHeroHp((int)eventBase.ch.details.hp, (int)eventBase.ch.details.maxHp);
        // Mana above the maximum is shown as max/max, so the text and bar never read over 100%.
        if (eventBase.ch.details.mp > eventBase.ch.details.maxMp)
            mp_label.text = GetMagic((int)eventBase.ch.details.maxMp, (int)eventBase.ch.details.maxMp);
        else
            mp_label.text = GetMagic((int)eventBase.ch.details.mp, (int)eventBase.ch.details.maxMp);

        level_label.text = eventBase.ch.details.level.ToString();
        head_sprite.spriteName = setPlayerHeadImage((int)eventBase.ch.details.professionID);

        if (hero_obj.activeSelf == false)
            hero_obj.SetActive(true);
    }

    void onMpChange(EventId id, EventBase eventBase)
    {
        // Shows the local player's own mana from roleInfo, clamped to its maximum in the same way
        // as onHpChange.
        if (id != EventId.HpChange ||
            eventBase.ch == FTPlayerLocal.Instance() ||
           mp_label == null)
            return;
        if (hero_obj.activeSelf == false)
            hero_obj.SetActive(true);
        now_time = Time.time;
        if (FTPlayerLocal.roleInfo.m_mpnow > FTPlayerLocal.roleInfo.m_mpfull)
            mp_label.text = GetMagic(FTPlayerLocal.roleInfo.m_mpfull, FTPlayerLocal.roleInfo.m_mpfull);
        else
            mp_label.text = GetMagic(FTPlayerLocal.roleInfo.m_mpnow, FTPlayerLocal.roleInfo.m_mpfull);
    }

    void onRoleDieDelegate(EventId id, EventBase eventBase)
    {
        if (id != EventId.RoleDie ||
            eventBase.ch != FTPlayerLocal.Instance())
            return;
        FightUIChange(true);
    }

    void RoleCateDelegate(EventId id, EventBase eventBase)
    {
        if (id != EventId.RoleCreate ||
            eventBase.ch != FTPlayerLocal.Instance() ||
            eventBase.ch.type != CharacterType.CT_Player)
            return;
        Helper.LogError("return crate player ......................");
        FightUIChange(false);
    }

    void FightUIChange(bool is_die)
    {
        // Watch mode applies when the local player has no details or has just died. It hides the
        // character and the movement, skill and portrait panels, and shows the guard panel.
        if (FTPlayerLocal.Instance().details == null || is_die == true)
        {
            if (FTPlayerLocal.Instance().obj != null)
                FTPlayerLocal.Instance().setVisible(false);
            guard_obj.SetActive(true);

            hero_obj.SetActive(false);

            direction_obj.SetActive(false);
            skill_obj.SetActive(false);
            self_head_obj.SetActive(false);

            ClickWatch();
        }
        else
        {
            if (FTPlayerLocal.Instance().obj != null)
            {
                FTPlayerLocal.Instance().setVisible(true);
                FTTRiggerGroup.GetInstance().SetControlRole(true);
                FTCameraControlManage.GetInstance().gotoState(1);
            }
            self_head_obj.SetActive(true);
          
            direction_obj.SetActive(true);
            skill_obj.SetActive(true);
            guard_obj.SetActive(false);
            
            hero_obj.SetActive(true);
            // The inspected player's widgets are looked up once, on the first switch to alive
            // mode, and kept for later calls.
            if (hp_label == null)
            {
                hp_label = hero_obj.transform.Find("Label (blood)").GetComponent<UILabel>();
                mp_label = hero_obj.transform.Find("Label (magic)").GetComponent<UILabel>();
                level_label = hero_obj.transform.Find("level/Label").GetComponent<UILabel>();
                head_sprite = hero_obj.transform.Find("icon").GetComponent<UISprite>();

                hp_sprite = hero_obj.transform.Find("blood").GetComponent<UISprite>();
                mp_sprite = hero_obj.transform.Find("magic").GetComponent<UISprite>();
            }
            // The panel is hidden again and appears only when onHpChange shows it.
            hero_obj.SetActive(false);
        }
    }

    void ClickWatch()
    {
        int max_num = FTCharacterManager.GetManager().getPlayerNum();
        // With no players to watch, the camera is set to state 1 instead of following someone.
        if (max_num <= 0)
        {
            FTCameraControlManage.GetInstance().gotoState(1);
            return;
        }
        //ramdom find one id.
        now_id = UnityEngine.Random.Range(1, max_num);
        
        Character ch = FTCharacterManager.GetManager().getOnRandomplayer(now_id);
        if (ch == null)
            return;
        // The chosen character is broadcast with UnionFightCameraMove, then the camera enters
        // state 6.
        ClientEvent.singleton().sendEvent(EventId.UnionFightCameraMove, new EventBase(ch));
        FTCameraControlManage.GetInstance().gotoState(6);
    }

    /// <summary>
    /// Draws a random index in [1, num) that differs from now_id. It gives up after 100 retries and
    /// returns the last draw, and 1 returns 1 at once.
    /// </summary>
    int getPlayerId(int num)
    {
        if (num == 1)
            return 1;
        else
        {
            int load = UnityEngine.Random.Range(1, num);
            int i = 0;
            while (load == now_id)
            {
                i++;
                load = UnityEngine.Random.Range(1, num);
                if (i >= 100)
                {
                    return load;
                }
            }
            return load;
        }
    }

    string setPlayerHeadImage(int id)
    {
        string load = string.Empty;
        // Each sprite covers three player types. An unlisted id returns an empty sprite name.
        if (id == (int)PLAYER_TYPE.PT_M1 ||
            id == (int)PLAYER_TYPE.PT_F1 ||
            id == (int)PLAYER_TYPE.PT_M1PRE)
            load = "profession_1";
        else if (id == (int)PLAYER_TYPE.PT_M2 ||
            id == (int)PLAYER_TYPE.PT_F2 ||
            id == (int)PLAYER_TYPE.PT_M2PRE)
            load = "profession_2";
        else if (id == (int)PLAYER_TYPE.PT_M3 ||
            id == (int)PLAYER_TYPE.PT_F3 ||
            id == (int)PLAYER_TYPE.PT_M3PRE)
            load = "profession_3";
        else if (id == (int)PLAYER_TYPE.PT_M4 ||
            id == (int)PLAYER_TYPE.PT_F4 ||
            id == (int)PLAYER_TYPE.PT_M4PRE)
            load = "profession_4";
        return load;
    }

    void setHeroHp(int hp, int maxHp)
    {
        // Hp at or above the maximum is shown as max/max, so 120 of 100 reads "100/100".
        if (hp >= maxHp)
            hp_label.text = GetBlood(maxHp, maxHp);
        else
        {
            if (FTSceneManager.GetManager() != null &&
                FTSceneManager.GetManager().getMainScene() != null)
            {
                if (FTSceneManager.GetManager().getMainScene().type == SceneType.ST_City)
                    hp_label.text = GetBlood(maxHp, maxHp);
                else
                    hp_label.text = GetBlood(hp, maxHp);
            }
            hp_label.text = GetBlood(hp, maxHp);
        }
    }

    public string GetBlood(int hpNow, int hp)
    {
        // Updates the hp bar as a side effect. A maximum of 0 gives fill 0, and 30 of 120 gives
        // fill 0.25 and the text "30/120".
        UpdateSprite(hp_sprite, hp == 0 ? 0 : (float)hpNow / (float)hp);
        return hpNow + "/" + hp;
    }

    public string GetMagic(int mpNow, int mp)
    {
        UpdateSprite(mp_sprite, mp == 0 ? 0 : (float)mpNow / (float)mp);
        return mpNow + "/" + mp;
    }

    private void UpdateSprite(UISprite sprite, float scale)
    {
        if (sprite == null)
            return;
        // A ratio above 1 empties the bar instead of filling it, so 150/100 gives fill 0. A
        // missing sprite is left alone.
        if (scale > 1.0f)
        {
            sprite.fillAmount = 0;
            return;
        }
        sprite.fillAmount = scale;
    }

    string getTimeSecond(int second)
    {
        // Converts seconds to "mm:ss" and drops whole hours: 125 gives "02:05", and 3725 also
        // gives "02:05".
        int m = (second % 3600) / 60;
        second = second % 60;
        string m_str = m.ToString();
        if (m < 10)
            m_str = "0" + m.ToString();
        string s = second.ToString();
        if (second < 10)
            s = "0" + second.ToString();
        return m_str + ":" + s;
    }

    private void ExitFight()
    {
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        // Asks for confirmation in an OK/Cancel dialog. Only OK in CloseWindows resets the camera
        // and returns to the city.
        GTWindowManager.DialogBox(scene, Localization.Localize("main 0"), GTDialog.DialogStyle.OKCancel, CloseWindows);
    }

    void CloseWindows(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            FTCameraControlManage.GetInstance().getState(1);
            FTCharacterManager.GetManager().ReturnCity(true);
        }
    }
}
