/*
 * Drives the 3V3 battle HUD: team scores, remaining time, the local team badge, a panel for the
 * enemy the local player last hit, and a leave dialog. On Start it resets the labels and registers
 * TopFight_EnemyInfo as PK3V3_Battle's hit callback. It then caches the enemy panel's widgets and
 * registers this object with the PK3V3 model under FightEndTime, GroupScoreChange, setTeam and
 * StopTimer, the names of private methods here. Scores are shown from the local player's side:
 * their own team's score always goes to the red label and the other team's score to the blue one.
 * Update hides the enemy panel once 3 seconds pass without a hit that refreshes it.
 */
using UnityEngine;
using PBMessage;

public class PK3V3_BattleUI : MonoBehaviour 
{
    private  PK3V3_Model _PK3V3_Model;
    /// <summary>
    /// Seconds left, as last reported in GM_FightStatueChange.
    /// </summary>
    private int EndTime;

    private Transform PK3V3_Top;
    //Top
    private GameObject role_image;
    private Transform icon;
    private UISprite blood;
    private UISprite magic;
    private UILabel Hp;
    private UILabel Mp;
    private UILabel level;
    private Transform TopRight;
    private UILabel MyName;
    /// <summary>
    /// Enemy currently shown in the panel; a different enemy can replace it only after the panel
    /// has gone more than 2 seconds without a refresh.
    /// </summary>
    private GM_BattleRoleInfo SaveInfo;
    /// <summary>
    /// Seconds since the panel was last refreshed by a hit; Update hides the panel once this passes
    /// 3.
    /// </summary>
    private float ShowTime;
	// Use this for initialization
	void Start () 
    {
        _PK3V3_Model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_PK3V3) as PK3V3_Model;
        // PK3V3_Top sits two levels up in the hierarchy, and the score, time and team lookups all
        // search under it, so it must be set before the label setters below run.
        PK3V3_Top = this.transform.parent.parent.Find("Anchor Top/PK3V3 Top");

        setRedLabel(0);
        setBlueLabel(0);
        setSroceLabel(150);
        //顶部战斗
        PK3V3_Battle.TopFightEnemyinfo(TopFight_EnemyInfo);
        InSearchFo_Object();

        if (_PK3V3_Model != null)
        {
            _PK3V3_Model.RegisterViewObject("FightEndTime", this.gameObject);
            _PK3V3_Model.RegisterViewObject("GroupScoreChange", this.gameObject);
            _PK3V3_Model.RegisterViewObject("setTeam", this.gameObject);
            _PK3V3_Model.RegisterViewObject("StopTimer", this.gameObject);
            _PK3V3_Model.SetBattleTeam();
        }
	}
	
	// Update is called once per frame
	void Update () 
    {
        // ShowTime keeps growing until a hit resets it; past 3 seconds HideOrShowRole(false) runs
        // on every frame.
        ShowTime += Time.deltaTime;
        if (ShowTime > 3.0f)
        {
            HideOrShowRole(false);
        }
	}
    void OnDestroy()
    {
    }
    /// <summary>
    /// Asks for confirmation before leaving; SureClick acts only on OK.
    /// </summary>
    private void Black()
    {
        ZalveFen.GTWindowManager.DialogBox(ZalveFen.GTSceneManager.GetManager().GetCurrentScene(),
            Localization.Localize("PK3V3_BlackTip"), GTDialog.DialogStyle.OKCancel, SureClick);
    }
    private void SureClick(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            if (BattleBase.singleton().NowType == BATTLETYPE.BATTLE_3V3)
            {
                // The as-cast and null check guard against a battle object of another class
                // reporting the 3V3 type.
                PK3V3_Battle Battle = BattleBase.singleton() as PK3V3_Battle;
                if (Battle != null && Battle.ColorObjList != null)
                {
                    for (int i = 0; i < Battle.ColorObjList.Count; i++)
                    {
                        Destroy(Battle.ColorObjList[i]);
                    }
                    // Destroy only schedules removal, so the list is cleared separately to drop
                    // the references.
                    Battle.ColorObjList.RemoveRange(0, Battle.ColorObjList.Count);
                }
            }
            _PK3V3_Model.ByComputeOpenHouse = false;
            //主动退出
            FallenTitan.FTGameClient client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
            // Tells the logic server the player left, then returns the player to the city.
            client.SendMessageEmpty((int)GameMessage.GM_NOTIFY_3V3PLAYERLEAVE);
            FallenTitan.FTCharacterManager.GetManager().ReturnCity(true);
        }
    }
    private void GroupScoreChange(GM_GroupScoreChange ReturnInfo)
    {
        // Stays 0 if the local player is missing from SavePlayerInfo, which treats them as team 0.
        uint playerTeam = 0;
        for (int j = 0; j < _PK3V3_Model.SavePlayerInfo.Count; j++)
        {
            if ((long)_PK3V3_Model.SavePlayerInfo[j].roleID == FallenTitan.FTPlayerLocal.roleInfo.m_RoleID)
            {
                playerTeam = _PK3V3_Model.SavePlayerInfo[j].teamtype;
                break;
            }
        }
        for (int i = 0; i < ReturnInfo.teamscore.Count; i++)
        {
            GM_SingleTeam scoreTeam = ReturnInfo.teamscore[i];
            // The local team's score always lands in the red label. Example: with playerTeam 1, a
            // team 1 entry with score 40 sets RedLabel to 40, and team 0's score goes to
            // BlueLabel.
            if (playerTeam == 0)
            {
                if (scoreTeam.teamtype == 0)
                {
                    setRedLabel(scoreTeam.score);
                }
                else
                {
                    setBlueLabel(scoreTeam.score);
                }
            }
            else
            {
                if (scoreTeam.teamtype == 0)
                {
                    setBlueLabel(scoreTeam.score);
                }
                else
                {
                    setRedLabel(scoreTeam.score);
                }
            }
            
        }
    }

    private void FightEndTime(GM_FightStatueChange ReturnInfo)
    {
        // The timer is not counted down locally; the label changes only when a new message
        // arrives.
        EndTime = ReturnInfo.lastsec;
        setTimeLabel(EndTime);
    }

    /// <summary>
    /// Resets both scores to 0 and leaves the time label unchanged.
    /// </summary>
    private void StopTimer()
    {
        setRedLabel(0);
        setBlueLabel(0);         
    }
    private void setTeam(System.Collections.Generic.List<GM_SinglePlayer> ReturnInfo)
    {

        // Team stays 0 when the local role is absent from the list, so the red badge is shown.
        int Team = 0;
        for (int i = 0; i < ReturnInfo.Count; i++)
        {
            GM_SinglePlayer _info = ReturnInfo[i];
            if ((long)_info.roleID == FallenTitan.FTPlayerLocal.roleInfo.m_RoleID)
            {
                Team = (int)_info.teamtype;
                break;
            }
        }
        
        // Both badges are hidden first, so only the one matching Team ends up active.
        Transform Red = PK3V3_Top.Find("BG/MyRed");
        if (Red != null)
        {
            Red.gameObject.SetActive(false);
        }
        Transform Blue = PK3V3_Top.Find("BG/MyBlue");
        if (Blue != null)
        {
            Blue.gameObject.SetActive(false);
        }

        if (Team == 0)
        {
            Red.gameObject.SetActive(true);
        }
        else
        {
            Blue.gameObject.SetActive(true);
        }
    }

    private void setRedLabel(int count)
    {
        Transform Red = PK3V3_Top.Find("Function/Label/RedLabel");
        if (Red != null)
        {
            Red.GetComponent<UILabel>().text = "" + count;
        }
    }
    private void setBlueLabel(int count)
    {
        Transform Blue = PK3V3_Top.Find("Function/Label/BlueLabel");
        if (Blue != null)
        {
            Blue.GetComponent<UILabel>().text = "" + count;
        }
    }
    private void setTimeLabel(int count)
    {
        Transform gameTime = PK3V3_Top.Find("Function/Label/TimeLabel");
        if (gameTime != null)
        {
            gameTime.GetComponent<UILabel>().text = MathOperation.SecondToTime(count).ToString();
        }
    }
    private void setSroceLabel(int count)
    {
        Transform sroce = PK3V3_Top.Find("BG/Sroce");
        if (sroce != null)
        {
            sroce.GetComponent<UILabel>().text = "" + count;
        }
    }

    private void SetProInfo(string proName,int Current)
    {
        if(Current < 0 )
        {
            Current = 0;
        }
        Transform proObj = PK3V3_Top.Find("BG/"+proName);
        if(proObj != null)
        {
            float width = 77.0f;
            Vector3 scal = proObj.transform.localScale ;
            scal.x = width;
            proObj.transform.localScale = scal;
        }
    }
    //顶部右侧
    private void InSearchFo_Object()
    {
        ShowTime = 0; //隐藏计时
        // TopRight must be found here, because every later lookup and HideOrShowRole go through
        // it; icon is searched under the TopFight_Role child, and the rest directly under hero.
        Transform tmpTrams = transform.Find("hero");
        if (tmpTrams != null)
        {
            TopRight = tmpTrams;
        }

        tmpTrams = TopRight.transform.Find("TopFight_Role");
        if (tmpTrams != null)
        {
            role_image = tmpTrams.gameObject;
        }
        tmpTrams = role_image.transform.Find("icon");
        if (tmpTrams != null)
        {
            icon = tmpTrams;
        }
        tmpTrams = TopRight.transform.Find("Label (blood)");
        if (tmpTrams != null)
        {
            Hp = tmpTrams.GetComponent<UILabel>();
        }
        tmpTrams = TopRight.transform.Find("Label (magic)");
        if (tmpTrams != null)
        {
            Mp = tmpTrams.GetComponent<UILabel>();
        }
        tmpTrams = TopRight.transform.Find("magic");
        if (tmpTrams != null)
        {
            magic = tmpTrams.GetComponent<UISprite>();
        }
        tmpTrams = TopRight.transform.Find("blood");
        if (tmpTrams != null)
        {
            blood = tmpTrams.GetComponent<UISprite>();
        }
        tmpTrams = TopRight.transform.Find("level/Label");
        if (tmpTrams != null)
        {
            level = tmpTrams.GetComponent<UILabel>();
        }
        tmpTrams = TopRight.transform.Find("MyName");
        if (tmpTrams != null)
        {
            MyName = tmpTrams.GetComponent<UILabel>();
        }
    }

    //敌方单个状态
    private void TopFight_EnemyInfo(EventBase data)
    {
        // Called from PK3V3_Battle.onHpChange with a BeAttack event cast to DamageEvent; ch is the
        // role in the event and otherCh the other side.
        if (data == null)
        {
            return;
        }
        DamageEvent _damageEvent = (DamageEvent)data;
        Character SelfCh = _damageEvent.ch;
        Character OtherCh = _damageEvent.otherCh;
        GM_BattleRoleInfo SelfInfo = null;
        if (SelfCh.type == GTObject.ObjectType.ROLE)
        {
            SelfInfo= SelfCh.details;
        }
        
        if (SelfInfo == null)
            return;

        // The panel updates only when the role's id and name both differ from the local player's
        // and otherCh is the local player.
        if (SelfInfo.roleId != FallenTitan.FTPlayerLocal.roleInfo.m_RoleID && SelfInfo.name != FallenTitan.FTPlayerLocal.roleInfo.m_Name
            && OtherCh.details.roleId == FallenTitan.FTPlayerLocal.roleInfo.m_RoleID)
        {
           
            // After more than 2 seconds without a refresh the panel is free for a new target, and
            // before that hits on other enemies are ignored. Example: A is hit at 0 s and shown, B
            // at 1 s is ignored, and B at 2.5 s replaces A.
            if (ShowTime > 2.0f)
            {
                SaveInfo = null;
            }
            if (SaveInfo == null)
            {
                SaveInfo = SelfInfo;
                HideOrShowRole(true);
                ChangeInfo(SelfInfo);
                ShowTime = 0; //隐藏计时
            }
            else
            {
                if (SaveInfo.roleId == SelfInfo.roleId && SaveInfo.name == SelfInfo.name)
                {
                    ShowTime = 0;
                    ChangeInfo(SelfInfo);
                }
            }
        }
    }

    private void ChangeInfo(GM_BattleRoleInfo info)
    {
        // Values are shown as current/max, for example 450/900, with the bars filled to the same
        // ratio.
        Hp.text = info.hp + "/" + info.maxHp;
        Mp.text = info.mp + "/" + info.maxMp;
        GetRoleBlood_sprite(blood, info.hp, info.maxHp);
        GetROleMagic_sprite(magic, info.mp, info.maxMp);
        // The level text gets an NGUI color tag prefix.
        level.text = "[FFF005]" + info.level.ToString();
        MyName.text = info.name;
        UISprite iconSprite = icon.transform.GetComponent<UISprite>();
        if (iconSprite == null)
            return;
        iconSprite.spriteName = getProfessionName((Profession)info.professionID);
    }

    private void GetRoleBlood_sprite(UISprite blood, uint hpnow, uint maxhp)
    {
        if(blood == null)
        {
            return;
        }
        // Fill is hp divided by maxHp, capped at 1: 450/900 gives 0.5 and 1000/900 gives 1.
        float retValue = (float)( (float)(hpnow) / (float)maxhp ) ;
        if( retValue > 1.0f )
        {
            blood.fillAmount = 1;
            return;
        }
        blood.fillAmount = retValue;
    }
    
    private void GetROleMagic_sprite(UISprite magic,uint mpnow,uint maxmp)
    {
        if (magic == null)
        {
            return;
        }
        float retValue = (float)(mpnow) / (float)maxmp;
        if (retValue > 1.0f)
        {
            magic.fillAmount = 1;
            return;
        }
        magic.fillAmount = retValue;
    }

    public string getProfessionName(Profession profession)
    {
        // Twelve ids fold into four icons: 0, 4 and 5 give profession_1; 1, 6 and 7 give
        // profession_2; 2, 8 and 9 give profession_3; 3, 10 and 11 give profession_4; any other id
        // gives an empty sprite name.
        int nodeType = (int)profession;
        string prof_name = string.Empty;
        if (nodeType == 0 || nodeType == 4 || nodeType == 5)
        {
            prof_name = "profession_1";
        }
        else if (nodeType == 1 || nodeType == 6 || nodeType == 7)
        {
            prof_name = "profession_2";
        }
        else if (nodeType == 2 || nodeType == 8 || nodeType == 9)
        {
            prof_name = "profession_3";
        }
        else if (nodeType == 3 || nodeType == 10 || nodeType == 11)
        {
            prof_name = "profession_4";
        }

        return prof_name;
    }

    private void HideOrShowRole(bool isShow)
    {
        TopRight.gameObject.SetActive(isShow);
    }
}
