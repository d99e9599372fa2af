/*
 * Drives a guild battle panel with four views: the list of guilds that applied, a bracket of
 * paired guilds, a head-to-head detail with a progress bar and countdown, and the roster of
 * players who joined the ready room. Init gets the union model and registers this object under
 * names that match the private return* handlers below, which receive server data and rebuild their
 * view. Clicks answer by sending notifyfunction requests such as requestFightInfo,
 * requestFightApply or requestJoinGangFight. Child objects are looked up lazily and cached the
 * first time each handler runs, and panels appear and disappear through short alpha tweens. Update
 * runs two once-per-second countdowns from Time.time: the fight-ready time kept in vs_detail_data
 * and the bracket timer in now_fight_tableTime.
 */
using FallenTitan;
using ZalveFen;
using PBMessage;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Union_Fight : MonoBehaviour
{
    /// <summary>
    /// Set from outside this class. It renders our guild's model into self_texture, and its
    /// fashion_list and getweaponId are compared with incoming data so an unchanged look is not
    /// loaded again.
    /// </summary>
    public Crate3DShopTexture selfCreateTexture;

    /// <summary>
    /// Same role as selfCreateTexture for the opposing guild, drawn into enemy_texture.
    /// </summary>
    public Crate3DShopTexture enemyCreateTexture;

    private UITexture self_texture;

    private UITexture enemy_texture;

    private UILabel self_starNum;

    private UILabel enemy_gang_name;

    private UISprite fill_sprite;

    private UILabel vs_label;

    private UILabel count_down_label;

    private GameObject ready_fight_table_obj;

    private UILabel ready_label_time;

    private GameObject fight_apply_obj;

    private GameObject ready_fight_obj;

    private GameObject vs_detail_obj;

    /// <summary>
    /// Union model fetched in Init. Once it is non-null, Init returns at once, so this field also
    /// marks whether setup has run.
    /// </summary>
    private BaseModel model;

    private GTUIImageButton apply_btn;

    private UILabel rank_label;

    private UILabel playerNum_label;

    private UILabel power_label;

    private GameObject apply_template_obj;

    private GameObject state_obj;

    /// <summary>
    /// Rows cloned from apply_template_obj for the application list. They are destroyed and rebuilt
    /// on every returnGangFightApplyInfo.
    /// </summary>
    private List<GameObject> apply_obj_list;

    /// <summary>
    /// Ready-room roster rows. Each row is named after the player's roleID string, which is how
    /// joins are deduplicated and quits are found.
    /// </summary>
    private List<GameObject> all_ready_player;

    private GameObject fight_rule_obj;

    /// <summary>
    /// Set only after loadSelfModel has finished both steps. Until then, returnRaceSimpleInfo
    /// always reloads, even when the look matches.
    /// </summary>
    private bool loadSelf_model;

    private bool loadEnemy_model;

    /// <summary>
    /// Latest head-to-head data. Null means none has arrived: returnRaceSimpleInfo ignores input,
    /// the fight button stays hidden and the champion banner may show. Update decrements its
    /// readyTime in place.
    /// </summary>
    private GM_GangRaceData vs_detail_data;

    private GameObject template_label;

    private GameObject union_detail_obj;

    /// <summary>
    /// Goes from 0 to 1 with an outgoing tangent of 3 at the start, so every fade moves fast at
    /// first and then eases into its final alpha.
    /// </summary>
    private static readonly AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe[]
    {
        new Keyframe(0f, 0f, 0f, 3f),
        new Keyframe(1f, 1f, 0f, 0f)
    });

    private GameObject fight_end_obj;

    private GameObject count_down_obj;

    /// <summary>
    /// Seconds left on the bracket countdown, taken from timelast and lowered by one each second in
    /// Update.
    /// </summary>
    private int now_fight_tableTime;

    private UILabel fightTable_time;

    /// <summary>
    /// Leader name from the last guild introduction, passed to the mail window by
    /// CallbackOpenEmail.
    /// </summary>
    private string now_leadername = string.Empty;

    /// <summary>
    /// While true and fightTable_time is set, Update ticks the bracket countdown.
    /// star_fightTable_time holds the Time.time of the last tick.
    /// </summary>
    private bool is_fightTable_time;

    private float star_fightTable_time;

    private UILabel ready_playNum;

    /// <summary>
    /// While true and the detail view is active, Update ticks vs_detail_data.readyTime. now_time
    /// holds the Time.time of the last tick.
    /// </summary>
    private bool is_fight_ready_time;

    private float now_time;

    /// <summary>
    /// Placeholder in the detail view. It is turned off once the enemy model has finished loading.
    /// </summary>
    private GameObject is_null_obj;

    private void Start()
    {
    }

    /// <summary>
    /// Runs only once, because model stays non-null afterwards. If the model lookup fails, the
    /// lists stay null and any later handler that uses them will fail, so requestGangFightInfo must
    /// succeed first.
    /// </summary>
    private void Init()
    {
        if (this.model != null)
        {
            return;
        }
        this.fight_apply_obj = base.transform.Find("fight_apply").gameObject;
        this.ready_fight_obj = base.transform.Find("ready_fight").gameObject;
        this.vs_detail_obj = base.transform.Find("vs_detail").gameObject;
        this.self_texture = base.transform.Find("vs_detail/self/Texture").GetComponent<UITexture>();
        this.enemy_texture = base.transform.Find("vs_detail/enemy/Texture").GetComponent<UITexture>();
        // The z offset is set before the model is fetched, so it applies even when the model
        // lookup fails below.
        this.selfCreateTexture.z = 210000f;
        this.model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union);
        if (this.model == null)
        {
            Helper.LogError("Union_Fight.cs model is null...!!");
            return;
        }
        // Each registered name matches a private handler of this class. The handlers read fields
        // that are only set after these calls and the list creation below.
        this.model.RegisterViewObject("returnGangFightApplyInfo", base.gameObject);
        this.model.RegisterViewObject("returnApplyResult", base.gameObject);
        this.model.RegisterViewObject("returnNowRacePare", base.gameObject);
        this.model.RegisterViewObject("returnRaceSimpleInfo", base.gameObject);
        this.model.RegisterViewObject("returnGangFightRaceInfo", base.gameObject);
        this.model.RegisterViewObject("returnAllJoinGangFight", base.gameObject);
        this.model.RegisterViewObject("returnNewReadyPlayer", base.gameObject);
        this.model.RegisterViewObject("returnPlayerQuitReady", base.gameObject);
        this.model.RegisterViewObject("returnGangIntroduction", base.gameObject);
        this.apply_obj_list = new List<GameObject>();
        this.all_ready_player = new List<GameObject>();
    }

    /// <summary>
    /// Two independent timers. The ready countdown only advances while the detail view is visible.
    /// The bracket countdown advances whenever it is enabled, whichever view is showing.
    /// </summary>
    private void Update()
    {
        if (this.vs_detail_obj != null && this.vs_detail_obj.activeSelf && this.is_fight_ready_time)
        {
            // Once the ready time is used up, the view switches once to the fight-end marker,
            // hides the countdown and the ready roster, and stops ticking. The activeSelf check
            // keeps this from repeating.
            if (this.vs_detail_data.readyTime <= 0 && !this.fight_end_obj.activeSelf)
            {
                this.is_fight_ready_time = false;
                this.fight_end_obj.SetActive(true);
                this.count_down_obj.SetActive(false);
                this.HiddenGameObject(this.ready_fight_table_obj);
                return;
            }
            else
            {
                // Decrements at most once per frame, and only after a full second. Example: frames
                // at 0.6 s and 1.1 s after now_time tick only on the second frame, and the next
                // second is counted from that frame, so any spare fraction is not carried over.
                float elapsed = Time.time - this.now_time;
                if (elapsed >= 1f)
                {
                    this.vs_detail_data.readyTime--;
                    this.now_time = Time.time;
                    // Keeps readyTime from going negative, so the next frame's <= 0 test triggers
                    // the end state.
                    if (this.vs_detail_data.readyTime < 0)
                    {
                        this.vs_detail_data.readyTime = 0;
                    }
                }
                if (this.vs_detail_data != null && this.count_down_label != null)
                {
                    this.count_down_label.text = this.getTimeSecond(this.vs_detail_data.readyTime);
                }
                if (this.ready_fight_table_obj != null && this.ready_fight_table_obj.activeSelf && this.vs_detail_data != null && this.ready_label_time != null)
                {
                    this.ready_label_time.text = this.getTimeSecond(this.vs_detail_data.readyTime);
                }
            }
        }
        if (this.is_fightTable_time && this.fightTable_time != null)
        {
            float tableElapsed = Time.time - this.star_fightTable_time;
            if (tableElapsed >= 1f)
            {
                this.star_fightTable_time = Time.time;
                this.now_fight_tableTime--;
                // At zero the label is hidden instead of showing "00:00:00". Above zero it is
                // redrawn as hours, minutes and seconds.
                if (this.now_fight_tableTime <= 0)
                {
                    this.is_fightTable_time = false;
                    this.fightTable_time.gameObject.SetActive(false);
                }
                else
                {
                    this.fightTable_time.text = this.CountDownTime(this.now_fight_tableTime);
                }
            }
        }
    }

    /// <summary>
    /// Public entry point. It runs Init before the model is used, then asks for fight info with
    /// this object as the payload.
    /// </summary>
    public void requestGangFightInfo()
    {
        this.Init();
        this.model.notifyfunction("requestFightInfo", base.gameObject);
    }

    /// <summary>
    /// Hides all three main views at once, with no fade. It uses fields set in Init, so Init must
    /// have run first.
    /// </summary>
    public void HiddenAllPanel()
    {
        UIPanel applyPanel = this.fight_apply_obj.GetComponent<UIPanel>();
        applyPanel.alpha = 0f;
        this.fight_apply_obj.SetActive(false);
        UIPanel readyPanel = this.ready_fight_obj.GetComponent<UIPanel>();
        readyPanel.alpha = 0f;
        this.ready_fight_obj.SetActive(false);
        UIPanel vsPanel = this.vs_detail_obj.GetComponent<UIPanel>();
        vsPanel.alpha = 0f;
        this.vs_detail_obj.SetActive(false);
    }

    /// <summary>
    /// Rebuilds the application list. It destroys the old rows, optionally pins our own guild at
    /// the top, then lays out every guild in gangsinfo 55 units apart.
    /// </summary>
    private void returnGangFightApplyInfo(GM_GangApplyInfo apply_info)
    {
        // DestroyImmediate removes the old rows in this call, so they cannot overlap the rows
        // cloned below.
        for (int i = 0; i < this.apply_obj_list.Count; i++)
        {
            UnityEngine.Object.DestroyImmediate(this.apply_obj_list[i]);
        }
        this.apply_obj_list.Clear();
        int rowOffset = 0;
        this.DisplayGameObject(this.fight_apply_obj);
        // apply_btn serves as the marker that the child lookups below have already been cached.
        // The template is hidden so only clones show.
        if (this.apply_btn == null)
        {
            this.apply_btn = this.fight_apply_obj.transform.Find("apply_btn").GetComponent<GTUIImageButton>();
            this.rank_label = this.fight_apply_obj.transform.Find("now_rank/value").GetComponent<UILabel>();
            this.playerNum_label = this.fight_apply_obj.transform.Find("now_heroNum/value").GetComponent<UILabel>();
            this.power_label = this.fight_apply_obj.transform.Find("fight_value/value").GetComponent<UILabel>();
            this.apply_template_obj = this.fight_apply_obj.transform.Find("all_apply_union/table/template").gameObject;
            this.state_obj = this.fight_apply_obj.transform.Find("state").gameObject;
            this.apply_template_obj.SetActive(false);
        }
        // A result of 0 means our guild has already applied. Its row is pinned at the top, and
        // rowOffset = 1 pushes the other rows down one slot, which is 55 units per row.
        if (apply_info.result != 0)
        {
            this.apply_btn.gameObject.SetActive(true);
            this.state_obj.SetActive(false);
        }
        else
        {
            this.state_obj.SetActive(true);
            this.apply_btn.gameObject.SetActive(false);
            rowOffset = 1;
            GameObject ownRow = UnityEngine.Object.Instantiate(this.apply_template_obj) as GameObject;
            ownRow.SetActive(true);
            ownRow.transform.parent = this.apply_template_obj.transform.parent;
            ownRow.transform.localScale = Vector3.one;
            ownRow.transform.localPosition = Vector3.zero;
            // The row name holds the gmid, which Click_LookGangInfo parses when a row is clicked.
            ownRow.name = apply_info.myganginfo[0].gmid.ToString();
            UILabel ownLabel = ownRow.transform.Find("Label").GetComponent<UILabel>();
            ownLabel.text = apply_info.myganginfo[0].name.ToString();
            this.apply_obj_list.Add(ownRow);
        }
        // myganginfo[0] is read on both branches, so the reply must always carry at least one
        // entry for our guild.
        this.rank_label.text = apply_info.myganginfo[0].rank.ToString();
        this.power_label.text = apply_info.myganginfo[0].power.ToString();
        this.playerNum_label.text = apply_info.totalapply.ToString();
        for (int j = 0; j < apply_info.gangsinfo.Count; j++)
        {
            GM_GangSimpleInfo gangInfo = apply_info.gangsinfo[j];
            GameObject row = UnityEngine.Object.Instantiate(this.apply_template_obj) as GameObject;
            row.SetActive(true);
            row.transform.parent = this.apply_template_obj.transform.parent;
            row.transform.localScale = Vector3.one;
            // Example: the third guild (j = 2) with our row pinned (rowOffset = 1) sits at y =
            // -165. Without a pinned row it sits at -110.
            row.transform.localPosition = (float)(j + rowOffset) * Vector3.down * 55f;
            row.name = gangInfo.gmid.ToString();
            UILabel rowLabel = row.transform.Find("Label").GetComponent<UILabel>();
            rowLabel.text = gangInfo.name;
            this.apply_obj_list.Add(row);
        }
    }

    /// <summary>
    /// Switches from the bracket to the head-to-head view, fills in both guild names and the march
    /// times, restarts the ready countdown, and sets the progress bar from the server's day of week
    /// and time.
    /// </summary>
    private void returnGangFightRaceInfo(GM_GangRaceData gangRace_data)
    {
        this.HiddenGameObject(this.ready_fight_obj);
        this.DisplayGameObject(this.vs_detail_obj);
        if (this.enemy_gang_name == null)
        {
            // enemy_gang_name serves as the marker that these lookups are cached. self_starNum
            // actually shows our guild's name.
            this.self_starNum = base.transform.Find("vs_detail/self/num/name").GetComponent<UILabel>();
            this.enemy_gang_name = base.transform.Find("vs_detail/enemy/num/name").GetComponent<UILabel>();
            this.fill_sprite = base.transform.Find("vs_detail/schedule/fill").GetComponent<UISprite>();
            this.vs_label = base.transform.Find("vs_detail/Title/Label").GetComponent<UILabel>();
            this.count_down_label = base.transform.Find("vs_detail/count_down/time").GetComponent<UILabel>();
            this.fight_end_obj = base.transform.Find("vs_detail/fight_end").gameObject;
            this.count_down_obj = base.transform.Find("vs_detail/count_down").gameObject;
            this.is_null_obj = base.transform.Find("vs_detail/is_null").gameObject;
        }
        this.vs_detail_data = null;
        this.vs_detail_data = gangRace_data;
        // Restarts the Update countdown from this moment, using the readyTime the server just
        // sent.
        this.is_fight_ready_time = true;
        this.now_time = Time.time;
        this.self_starNum.text = gangRace_data.yourgangname;
        this.enemy_gang_name.text = gangRace_data.othergangname;
        // Localization keys are zero-based while race is one-based. Example: race 3 reads "union
        // race 2".
        int raceKeyIndex = gangRace_data.race - 1;
        this.vs_label.text = gangRace_data.yourgangname + Localization.Localize("union race " + raceKeyIndex.ToString());
        // Starts at 1, so marchinfo[0] gets no ring. Rings ring_1 to ring_{Count-1} must exist.
        // Each ring shows a localized weekday word plus "HH:MM" from starttime.
        for (int i = 1; i < gangRace_data.marchinfo.Count; i++)
        {
            GM_MarchInfo marchInfo = gangRace_data.marchinfo[i];
            GameObject ring = base.transform.Find("vs_detail/schedule/ring_" + i.ToString()).gameObject;
            UILabel timeLabel = ring.transform.Find("time").GetComponent<UILabel>();
            string weekText = Localization.Localize("union zhou") + Localization.Localize("union fight num " + marchInfo.weekstart.ToString());
            string hourText = this.getTimeHour(marchInfo.starttime);
            timeLabel.text = weekText + hourText;
        }
        // DayOfWeek numbers Wednesday 3 through Saturday 6. On Sunday to Tuesday no branch
        // matches, so the bar shows 0.
        DateTime serverDataTime = FTServerTimer.Instance().getServerDataTime();
        int dayOfWeek = (int)serverDataTime.DayOfWeek;
        // The four segment widths add up to 0.74 of the bar. Each later branch adds the full
        // widths of earlier segments and a fraction of its own.
        float firstSegment = 0.217f;
        float secondSegment = 0.174f;
        float thirdSegment = 0.174f;
        float fourthSegment = 0.175f;
        // Indexes 0 to 4 are read directly, so marchinfo must hold at least five entries.
        GM_MarchInfo march0 = gangRace_data.marchinfo[0];
        GM_MarchInfo march1 = gangRace_data.marchinfo[1];
        GM_MarchInfo march2 = gangRace_data.marchinfo[2];
        GM_MarchInfo march3 = gangRace_data.marchinfo[3];
        GM_MarchInfo march4 = gangRace_data.marchinfo[4];
        int nowMinutes = serverDataTime.Hour * 60 + serverDataTime.Minute;
        float fill = 0f;
        int spanMinutes = 0;
        // A zero start is replaced by 24. Under the integer division by 60 below, 24 still gives 0
        // minutes.
        if (march0.starttime == 0)
        {
            march0.starttime = 24;
        }
        if (march1.starttime == 0)
        {
            march1.starttime = 24;
        }
        if (march2.starttime == 0)
        {
            march2.starttime = 24;
        }
        if (march3.starttime == 0)
        {
            march3.starttime = 24;
        }
        if (march4.starttime == 0)
        {
            march4.starttime = 24;
        }
        // starttime is divided by 60 and compared with nowMinutes, which counts minutes since
        // midnight. Example: starttime 72000 gives 1200, the same as 20:00 in nowMinutes.
        int start0 = march0.starttime / 60;
        int start1 = march1.starttime / 60;
        int start2 = march2.starttime / 60;
        int start3 = march3.starttime / 60;
        int start4 = march4.starttime / 60;
        if (dayOfWeek == 3)
        {
            if (nowMinutes <= start1)
            {
                // Before today's start, the span runs from the previous start time, across
                // midnight (1440 minutes), to today's start. Example: both starts at 1200 and now
                // 600 give spanMinutes = 1440 and nowMinutes = 840, so fill = 0.217 / 1440 * 840
                // ≈ 0.127.
                spanMinutes = 1440 - start0;
                nowMinutes += spanMinutes;
                spanMinutes += start1;
                fill = firstSegment / (float)spanMinutes * (float)nowMinutes;
            }
            else if (nowMinutes > start1)
            {
                // After today's start, the next span runs from today's start to the next day's
                // start, and nowMinutes becomes the minutes elapsed since today's start.
                spanMinutes = 1440 - start1;
                spanMinutes += start2;
                nowMinutes -= start1;
                fill = firstSegment + secondSegment / (float)spanMinutes * (float)nowMinutes;
            }
        }
        else if (dayOfWeek == 4)
        {
            if (nowMinutes <= start2)
            {
                spanMinutes = 1440 - start1;
                nowMinutes += spanMinutes;
                spanMinutes += start2;
                // Example: start1 = start2 = 1200 and now 600 give spanMinutes 1440 and nowMinutes
                // 840, so fill = 0.217 + 0.174 / 1440 * 840 ≈ 0.319.
                fill = firstSegment + secondSegment / (float)spanMinutes * (float)nowMinutes;
            }
            else if (nowMinutes > start2)
            {
                spanMinutes = 1440 - start2;
                spanMinutes += start3;
                nowMinutes -= start2;
                // Example: start2 = start3 = 1200 and now 1320 give spanMinutes 1440 and
                // nowMinutes 120, so fill = 0.391 + 0.174 / 1440 * 120 ≈ 0.405.
                fill = firstSegment + secondSegment + thirdSegment / (float)spanMinutes * (float)nowMinutes;
            }
        }
        else if (dayOfWeek == 5)
        {
            if (nowMinutes <= start3)
            {
                spanMinutes = 1440 - start2;
                nowMinutes += spanMinutes;
                spanMinutes += start3;
                fill = firstSegment + secondSegment + thirdSegment / (float)spanMinutes * (float)nowMinutes;
            }
            else if (nowMinutes > start3)
            {
                spanMinutes = 1440 - start3;
                spanMinutes += start4;
                nowMinutes -= start3;
                fill = firstSegment + secondSegment + thirdSegment + fourthSegment / (float)spanMinutes * (float)nowMinutes;
            }
        }
        else if (dayOfWeek == 6)
        {
            // On Saturday the last segment fills across the whole day with no split at a start
            // time, and spanMinutes reuses start3 on both ends.
            spanMinutes = 1440 - start3;
            nowMinutes += spanMinutes;
            spanMinutes += start3;
            fill = firstSegment + secondSegment + thirdSegment + fourthSegment / (float)spanMinutes * (float)nowMinutes;
        }
        this.fill_sprite.fillAmount = fill;
    }

    /// <summary>
    /// Always shows a localized prompt chosen by the result code. Only a result of 0 asks for fight
    /// info again, so the list can show the new application.
    /// </summary>
    private void returnApplyResult(GM_GangRaceResult raceResult)
    {
        PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("union fight error " + raceResult.result.ToString()));
        if (raceResult.result == 0)
        {
            this.model.notifyfunction("requestFightInfo", base.gameObject);
        }
    }

    /// <summary>
    /// Fills the bracket view. It starts the bracket countdown, names each team slot after its
    /// guild's gmid, lights stars up to the guild's level, and shows the champion banner when the
    /// final round has no head-to-head data.
    /// </summary>
    private void returnNowRacePare(GM_GangRacePare reacePare)
    {
        this.DisplayGameObject(this.ready_fight_obj);
        GameObject fightButton = base.transform.Find("ready_fight/fight_btn").gameObject;
        // The fight button shows only after returnGangFightRaceInfo has stored data. If this
        // handler runs first, the button stays hidden.
        if (this.vs_detail_data == null)
        {
            fightButton.SetActive(false);
        }
        else
        {
            fightButton.SetActive(true);
        }
        // Looked up on every call instead of being cached. A zero or negative timelast hides the
        // label and leaves the timer stopped.
        this.fightTable_time = base.transform.Find("ready_fight/count_down_time").GetComponent<UILabel>();
        this.now_fight_tableTime = reacePare.timelast;
        if (this.now_fight_tableTime <= 0)
        {
            this.fightTable_time.gameObject.SetActive(false);
            this.is_fightTable_time = false;
        }
        else
        {
            this.star_fightTable_time = Time.time;
            this.is_fightTable_time = true;
        }
        int race = reacePare.race;
        string championName = string.Empty;
        for (int i = 0; i < reacePare.racelist.Count; i++)
        {
            GM_GangRace gangRace = reacePare.racelist[i];
            // Level 5 marks the champion. If several entries have it, the last one in the list is
            // kept.
            if (gangRace.level == 5)
            {
                championName = gangRace.name;
            }
            // On the first call a slot is still named btn_1 and is renamed to its gmid. On later
            // calls it is found under the gmid name, so repeated updates reuse the same slot
            // objects.
            Transform slot = base.transform.Find("ready_fight/fight_table/teams_" + i.ToString() + "/btn_1");
            GameObject slotButton;
            if (slot != null)
            {
                slotButton = slot.gameObject;
                slotButton.name = gangRace.gmid.ToString();
            }
            else
            {
                slotButton = base.transform.Find("ready_fight/fight_table/teams_" + i.ToString() + "/" + gangRace.gmid.ToString()).gameObject;
            }
            if (slotButton == null)
            {
                continue;
            }
            UILabel slotLabel = slotButton.transform.Find("Label").GetComponent<UILabel>();
            // A gmid of 0 means an empty slot. It gets a red localized label (the NGUI color tag)
            // and no stars.
            if (gangRace.gmid == 0L)
            {
                slotLabel.text = "[ff0000]" + Localization.Localize("union fight no");
            }
            else
            {
                slotLabel.text = gangRace.name;
                // Guilds whose level is at least the current race use the "true" star group, the
                // rest use "false". Example: race 3 and level 2 picks "false".
                string name = (gangRace.level < race) ? "false" : "true";
                GameObject starGroup = slotButton.transform.Find(name).gameObject;
                // Lights stars 1 to min(level, 4). Example: level 5 lights stars 1 to 4. Stars are
                // only switched on here and never switched off.
                for (int j = 1; j <= gangRace.level; j++)
                {
                    if (j >= 5)
                    {
                        break;
                    }
                    GameObject star = starGroup.transform.Find(j.ToString()).gameObject;
                    star.SetActive(true);
                }
            }
        }
        if (race == 5 && this.vs_detail_data == null)
        {
            GameObject championBanner = base.transform.Find("ready_fight/now_champion").gameObject;
            championBanner.SetActive(true);
            UILabel championLabel = championBanner.transform.Find("name").GetComponent<UILabel>();
            championLabel.text = championName;
        }
    }

    /// <summary>
    /// Ignored until head-to-head data exists. The gang id decides whether the data updates our
    /// model or the enemy's.
    /// </summary>
    private void returnRaceSimpleInfo(GM_GangRaceSimpleInfo simpleInfo)
    {
        if (this.vs_detail_data == null)
        {
            return;
        }
        Helper.LogError("team ready roleId:" + simpleInfo.roleid);
        if (this.vs_detail_data.yourgangid == simpleInfo.ganggmid)
        {
            // Skips the reload when the fashion ids match as a set (same count, and every current
            // id is present), the weapon matches and the model has already loaded. Example: [3,7]
            // against [7,3] with the same weapon skips the reload.
            if (simpleInfo.fashionInfo.Count == this.selfCreateTexture.fashion_list.Count && (from t in this.selfCreateTexture.fashion_list
                where !simpleInfo.fashionInfo.Contains(t)
                select t).Count<int>() == 0 && this.selfCreateTexture.getweaponId == simpleInfo.equipId && this.loadSelf_model)
            {
                return;
            }
            this.selfCreateTexture.getweaponId = simpleInfo.equipId;
            for (int i = 0; i < simpleInfo.fashionInfo.Count; i++)
            {
                // Overwrites by index, so fashion_list must be at least as long as fashionInfo.
                // Any extra old entries are kept.
                this.selfCreateTexture.fashion_list[i] = simpleInfo.fashionInfo[i];
            }
            base.StartCoroutine(this.loadSelfModel((Profession)simpleInfo.profession));
        }
        else
        {
            if (simpleInfo.fashionInfo.Count == this.enemyCreateTexture.fashion_list.Count && (from t in this.enemyCreateTexture.fashion_list
                where !simpleInfo.fashionInfo.Contains(t)
                select t).Count<int>() == 0 && this.enemyCreateTexture.getweaponId == simpleInfo.equipId && this.loadEnemy_model)
            {
                return;
            }
            this.enemyCreateTexture.getweaponId = simpleInfo.equipId;
            for (int j = 0; j < simpleInfo.fashionInfo.Count; j++)
            {
                this.enemyCreateTexture.fashion_list[j] = simpleInfo.fashionInfo[j];
            }
            base.StartCoroutine(this.loadEnemyModel((Profession)simpleInfo.profession));
        }
    }

    /// <summary>
    /// A non-zero result only shows a localized prompt and leaves the roster untouched. A result of
    /// 0 rebuilds the whole roster from playerList.
    /// </summary>
    private void returnAllJoinGangFight(GM_ReturnGangFightJoin joinGangFight)
    {
        if (joinGangFight.result != 0)
        {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("union ready " + joinGangFight.result.ToString()));
            return;
        }
        // Cached on first use. The template is hidden so only the clones are visible.
        if (this.ready_fight_table_obj == null)
        {
            this.ready_fight_table_obj = base.transform.Find("vs_detail/ready_fight_table").gameObject;
            this.ready_label_time = this.ready_fight_table_obj.transform.Find("title_3").GetComponent<UILabel>();
            this.template_label = this.ready_fight_table_obj.transform.Find("readyPlay/table/teamplate").gameObject;
            this.ready_playNum = this.ready_fight_table_obj.transform.Find("pepole").GetComponent<UILabel>();
            this.template_label.SetActive(false);
        }
        this.DisplayGameObject(this.ready_fight_table_obj);
        for (int i = 0; i < this.all_ready_player.Count; i++)
        {
            // Old rows are removed at once, so the rows cloned below cannot overlap them.
            UnityEngine.Object.DestroyImmediate(this.all_ready_player[i]);
        }
        this.all_ready_player.Clear();
        for (int j = 0; j < joinGangFight.playerList.Count; j++)
        {
            GM_PlayerReady player = joinGangFight.playerList[j];
            GameObject row = UnityEngine.Object.Instantiate(this.template_label) as GameObject;
            row.name = player.roleID.ToString();
            row.SetActive(true);
            row.transform.parent = this.template_label.transform.parent;
            // Rows are stacked 25 units apart. The scale of 20 is applied to the cloned label row
            // itself.
            row.transform.localPosition = (float)j * Vector3.down * 25f;
            row.transform.localScale = new Vector3(20f, 20f, 1f);
            UILabel nameLabel = row.GetComponent<UILabel>();
            nameLabel.text = player.name;
            this.all_ready_player.Add(row);
        }
        this.ready_playNum.text = joinGangFight.playerList.Count.ToString();
    }

    /// <summary>
    /// Adds one player to the roster unless a row with the same roleID is already there, then lays
    /// out all rows again.
    /// </summary>
    private void returnNewReadyPlayer(GM_NewReadyPlayer newReadyPlayer)
    {
        Helper.LogError("new ready :" + newReadyPlayer.newplayer.name.ToString());
        if (this.template_label == null)
        {
            this.template_label = base.transform.Find("vs_detail/ready_fight_table/readyPlay/table/teamplate").gameObject;
            this.ready_playNum = base.transform.Find("vs_detail/ready_fight_table/pepole").GetComponent<UILabel>();
            this.template_label.SetActive(false);
        }
        // Rows are named by roleID, so comparing names stops the same player from being listed
        // twice.
        for (int i = 0; i < this.all_ready_player.Count; i++)
        {
            if (this.all_ready_player[i].name.Equals(newReadyPlayer.newplayer.roleID.ToString()))
            {
                return;
            }
        }
        GameObject row = UnityEngine.Object.Instantiate(this.template_label) as GameObject;
        row.name = newReadyPlayer.newplayer.roleID.ToString();
        row.SetActive(true);
        row.transform.parent = this.template_label.transform.parent;
        // No position is set here; updateAllreadyPosition places the new row at the end of the
        // list.
        row.transform.localScale = new Vector3(20f, 20f, 1f);
        UILabel nameLabel = row.GetComponent<UILabel>();
        nameLabel.text = newReadyPlayer.newplayer.name;
        Helper.LogError(newReadyPlayer.newplayer.name);
        this.all_ready_player.Add(row);
        // ready_playNum is looked up above if returnAllJoinGangFight has not set it yet.
        this.updateAllreadyPosition();
    }

    /// <summary>
    /// Removes every row whose name equals the quitting roleID, then lays out the remaining rows
    /// again so the gap closes.
    /// </summary>
    private void returnPlayerQuitReady(GM_PlayerQuitReady playerQuitReady)
    {
        for (int i = 0; i < this.all_ready_player.Count; i++)
        {
            if (this.all_ready_player[i].name.Equals(playerQuitReady.quitplayer.ToString()))
            {
                // Destroy is deferred to the end of the frame, but the row leaves the list now, so
                // the layout below no longer counts it.
                UnityEngine.Object.Destroy(this.all_ready_player[i]);
                this.all_ready_player.RemoveRange(i, 1);
            }
        }
        this.updateAllreadyPosition();
    }

    /// <summary>
    /// An empty guild name means there is nothing to show, and the detail panel stays as it was.
    /// Otherwise each field is written into its labelled child.
    /// </summary>
    private void returnGangIntroduction(GM_GangIntroduction gangIntrod)
    {
        if (gangIntrod.gangName == string.Empty)
        {
            return;
        }
        if (this.union_detail_obj == null)
        {
            this.union_detail_obj = base.transform.Find("union_detail").gameObject;
        }
        this.DisplayGameObject(this.union_detail_obj);
        UILabel leaderLabel = this.union_detail_obj.transform.Find("Boss/Label").GetComponent<UILabel>();
        leaderLabel.text = gangIntrod.gangLeader;
        UILabel levelLabel = this.union_detail_obj.transform.Find("level/Label").GetComponent<UILabel>();
        levelLabel.text = gangIntrod.gangLevel.ToString();
        UILabel rankLabel = this.union_detail_obj.transform.Find("rank/Label").GetComponent<UILabel>();
        rankLabel.text = gangIntrod.gangRank.ToString();
        UILabel nameLabel = this.union_detail_obj.transform.Find("union_name/Label").GetComponent<UILabel>();
        nameLabel.text = gangIntrod.gangName.ToString();
        UILabel membersLabel = this.union_detail_obj.transform.Find("playerNum/Label").GetComponent<UILabel>();
        membersLabel.text = gangIntrod.gangMembers.ToString() + "/" + gangIntrod.maxMembers.ToString();
        UILabel noticeLabel = this.union_detail_obj.transform.Find("Label").GetComponent<UILabel>();
        noticeLabel.text = gangIntrod.gangNotice;
        // Stored so that Click_ContactLeader can address mail to this leader.
        this.now_leadername = gangIntrod.gangLeader;
    }

    /// <summary>
    /// The index in all_ready_player sets each row's height, 25 units apart, and the count label
    /// shows the list length. ready_playNum must already be set.
    /// </summary>
    private void updateAllreadyPosition()
    {
        for (int i = 0; i < this.all_ready_player.Count; i++)
        {
            GameObject row = this.all_ready_player[i];
            row.transform.localPosition = (float)i * Vector3.down * 25f;
        }
        this.ready_playNum.text = this.all_ready_player.Count.ToString();
    }

    /// <summary>
    /// union_detail_obj may not be cached yet, because only returnGangIntroduction sets it, so it
    /// is looked up here if needed.
    /// </summary>
    private void CloseUnionDetail()
    {
        this.PlayAudio(false);
        if (this.union_detail_obj == null)
        {
            this.union_detail_obj = base.transform.Find("union_detail").gameObject;
        }
        this.HiddenGameObject(this.union_detail_obj);
    }

    /// <summary>
    /// Fades out the detail panel and opens the mail window addressed to now_leadername.
    /// </summary>
    private void Click_ContactLeader()
    {
        this.PlayAudio(true);
        this.HiddenGameObject(this.union_detail_obj);
        this.contractUnionBoss();
    }

    /// <summary>
    /// The clicked object's name must be a gmid string, as set on application rows and bracket
    /// slots. A gmid of 0 (an empty slot) sends no request.
    /// </summary>
    private void Click_LookGangInfo(GameObject obj)
    {
        this.PlayAudio(true);
        GM_GmidRequest request = new GM_GmidRequest();
        request.gmid = long.Parse(obj.name);
        if (request.gmid == 0L)
        {
            return;
        }
        request.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        this.model.notifyfunction("requestUnionDetail", request);
    }

    private void Click_GameRule()
    {
        this.PlayAudio(true);
        HelpManager.GetInstance().OpenHelpWindow(Help_Layer.UnionFight, GTWindow.WindowLayer.Dialog);
    }

    /// <summary>
    /// Restores the pressed button's scale to 1, then fades out the rule panel, looking it up first
    /// if needed.
    /// </summary>
    private void CloseGameRule(GameObject btn_obj)
    {
        this.PlayAudio(false);
        if (this.fight_rule_obj == null)
        {
            this.fight_rule_obj = base.transform.Find("union_fight_rule").gameObject;
        }
        btn_obj.transform.localScale = Vector3.one;
        this.HiddenGameObject(this.fight_rule_obj);
    }

    private void Click_Apply()
    {
        this.PlayAudio(true);
        this.model.notifyfunction("requestFightApply", base.gameObject);
    }

    /// <summary>
    /// The clip is played through a coroutine started on this object, so it stops if this object is
    /// disabled.
    /// </summary>
    private void PlayAudio(bool isOpen)
    {
        if (isOpen)
        {
            base.StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        }
        else
        {
            base.StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        }
    }

    /// <summary>
    /// Switches back to the head-to-head view locally, without contacting the server.
    /// </summary>
    private void Click_UnionVs()
    {
        this.PlayAudio(true);
        this.HiddenGameObject(this.ready_fight_obj);
        this.DisplayGameObject(this.vs_detail_obj);
    }

    /// <summary>
    /// Hides the head-to-head view and asks the model for race info. The bracket is filled when its
    /// handler runs.
    /// </summary>
    private void Click_UnionFightTable()
    {
        this.PlayAudio(true);
        this.HiddenGameObject(this.vs_detail_obj);
        this.model.notifyfunction("requestGangRaceInfo", base.gameObject);
    }

    private void ClickStarFight()
    {
        this.PlayAudio(true);
        this.model.notifyfunction("requestJoinGangFight", null);
    }

    /// <summary>
    /// Hides the ready roster at once, without waiting for a reply. HiddenGameObject does nothing
    /// if the roster was never created.
    /// </summary>
    private void ClickExitFightReady()
    {
        this.model.notifyfunction("requestExitFightReady", null);
        this.HiddenGameObject(this.ready_fight_table_obj);
    }

    /// <summary>
    /// Changes the model, then renders it to the texture, waiting for each step. The loaded flag is
    /// set only when both are done.
    /// </summary>
    private IEnumerator loadSelfModel(Profession Id)
    {
        yield return base.StartCoroutine(this.selfCreateTexture.ChangeModel(Id));
        yield return base.StartCoroutine(this.selfCreateTexture.setTexture(this.self_texture));
        this.loadSelf_model = true;
        yield break;
    }

    /// <summary>
    /// Also hides the is_null_obj placeholder, which is only cached in returnGangFightRaceInfo, so
    /// race data must have arrived before this runs.
    /// </summary>
    private IEnumerator loadEnemyModel(Profession Id)
    {
        yield return base.StartCoroutine(this.enemyCreateTexture.ChangeModel(Id));
        yield return base.StartCoroutine(this.enemyCreateTexture.setTexture(this.enemy_texture));
        this.is_null_obj.SetActive(false);
        this.loadEnemy_model = true;
        yield break;
    }

    /// <summary>
    /// Does nothing for null. A panel that is already transparent is deactivated at once. Otherwise
    /// the panel fades from 1 to 0 over 0.1 s, and HiddenFinish deactivates it through
    /// eventReceiver.
    /// </summary>
    private void HiddenGameObject(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }
        UIPanel panel = obj.GetComponent<UIPanel>();
        // The object must carry a UIPanel, because its alpha decides whether a fade is needed.
        if (panel.alpha == 0f)
        {
            obj.SetActive(false);
        }
        else
        {
            obj.SetActive(true);
            panel.alpha = 0f;
            TweenAlpha tweenAlpha = obj.GetComponent<TweenAlpha>();
            if (tweenAlpha != null)
            {
                // Any running fade is removed first, so a new fade never competes with an old one
                // on the same panel.
                UnityEngine.Object.Destroy(tweenAlpha);
            }
            tweenAlpha = obj.AddComponent<TweenAlpha>();
            tweenAlpha.from = 1f;
            tweenAlpha.to = 0f;
            tweenAlpha.animationCurve = Union_Fight.mTweenCurve;
            tweenAlpha.style = UITweener.Style.Once;
            tweenAlpha.duration = 0.1f;
            tweenAlpha.method = UITweener.Method.EaseIn;
            tweenAlpha.eventReceiver = obj;
            tweenAlpha.onFinished = new UITweener.OnFinished(this.HiddenFinish);
        }
    }

    /// <summary>
    /// The object must not be null and must carry a UIPanel. It is activated at alpha 0 and fades
    /// to 1 over 0.1 s, and no finish callback is set.
    /// </summary>
    private void DisplayGameObject(GameObject obj)
    {
        obj.SetActive(true);
        UIPanel panel = obj.GetComponent<UIPanel>();
        panel.alpha = 0f;
        TweenAlpha tweenAlpha = obj.GetComponent<TweenAlpha>();
        if (tweenAlpha != null)
        {
            UnityEngine.Object.Destroy(tweenAlpha);
        }
        tweenAlpha = obj.AddComponent<TweenAlpha>();
        tweenAlpha.from = 0f;
        tweenAlpha.to = 1f;
        tweenAlpha.animationCurve = Union_Fight.mTweenCurve;
        tweenAlpha.style = UITweener.Style.Once;
        tweenAlpha.duration = 0.1f;
        tweenAlpha.method = UITweener.Method.EaseIn;
    }

    /// <summary>
    /// Called when a fade-out ends. It deactivates the object stored as eventReceiver.
    /// </summary>
    private void HiddenFinish(UITweener tweener)
    {
        if (tweener.eventReceiver != null)
        {
            tweener.eventReceiver.SetActive(false);
        }
    }

    /// <summary>
    /// Turns seconds since midnight into "HH:MM". Example: 72000 gives 20 hours and 0 minutes, so
    /// "20:00"; 45900 gives "12:45".
    /// </summary>
    private string getTimeHour(int second)
    {
        int hours = (second - second % 3600) / 3600;
        int minutes = second % 3600 / 60;
        string hourText = hours.ToString();
        if (hours < 10)
        {
            hourText = "0" + hours.ToString();
        }
        string minuteText = minutes.ToString();
        if (minutes < 10)
        {
            minuteText = "0" + minutes.ToString();
        }
        return hourText + ":" + minuteText;
    }

    /// <summary>
    /// Formats as "MM:SS" and drops whole hours. Example: 3725 gives 125 % 3600 / 60 = 2 minutes
    /// and 5 seconds, so "02:05".
    /// </summary>
    private string getTimeSecond(int second)
    {
        int minutes = second % 3600 / 60;
        second %= 60;
        string minuteText = minutes.ToString();
        if (minutes < 10)
        {
            minuteText = "0" + minutes.ToString();
        }
        string secondText = second.ToString();
        if (second < 10)
        {
            secondText = "0" + second.ToString();
        }
        return minuteText + ":" + secondText;
    }

    /// <summary>
    /// Formats as "HH:MM:SS" with two-digit padding. Example: 3725 gives "01:02:05". Hours above 99
    /// print more digits.
    /// </summary>
    private string CountDownTime(int second)
    {
        int hours = (second - second % 3600) / 3600;
        int minutes = second % 3600 / 60;
        second %= 60;
        string str = string.Empty;
        if (hours < 10)
        {
            str = str + "0" + hours.ToString();
        }
        else
        {
            str += hours.ToString();
        }
        str += ":";
        if (minutes < 10)
        {
            str = str + "0" + minutes.ToString();
        }
        else
        {
            str += minutes.ToString();
        }
        str += ":";
        if (second < 10)
        {
            str = str + "0" + second.ToString();
        }
        else
        {
            str += second.ToString();
        }
        return str;
    }

    /// <summary>
    /// Opens the mail window asynchronously. The receiver is filled in by the callback once the
    /// window exists.
    /// </summary>
    private void contractUnionBoss()
    {
        GTScene scene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_email/ui", GTWindow.WindowLayer.SubWindow, typeof(FTWindowEmail), new GTWindowManager.OpenWindowCallback(this.CallbackOpenEmail));
    }

    /// <summary>
    /// A null window is ignored. DontRequireReceiver means the message raises no error if no
    /// SetReceiverName handler exists.
    /// </summary>
    private void CallbackOpenEmail(GTWindow window)
    {
        if (window == null)
        {
            return;
        }
        window.gameObject.SendMessage("SetReceiverName", this.now_leadername, SendMessageOptions.DontRequireReceiver);
    }
}
