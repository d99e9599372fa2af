/*
 * Shows an HP bar for the monster most recently hit in battle. On each monster creation a bar is
 * cloned from one of two templates, named after the role id and kept in monster_list; HP-change
 * events pick the bar to show by priority (bosses over elites over others) and start a half-second
 * animation from the old fill to the new one, measured in bar rows. Destruction events remove the
 * bar, and MonsterHpDetail remembers per-bar HP and the last target fill so the next hit starts
 * from the right place.
 */
using UnityEngine;
using System.Collections.Generic;
using PBMessage;
using FallenTitan;

/// <summary>
/// Per-bar state for multi-row bars: HP at the last update, the row count and the fill that bar
/// last animated toward.
/// </summary>
public class MonsterHpDetail : MonoBehaviour
{
    public int maxHp;
    public int nowHp;
    public int row;
    public float end_fill;
};

public class Monster_Listen : MonoBehaviour {
    private GameObject template_1;
    private GameObject template_2;

    private GameObject now_obj;
    private UISprite now_hp_sprite;

    /// <summary>
    /// Priority of the bar on show: 3 boss, 2 elite, 1 other, 0 none; a lower-priority hit cannot
    /// replace a higher one.
    /// </summary>
    private int type;
    private float time = 50;
    private float now_time;

    List< GameObject > monster_list;

    private int now_row = 1;

    private bool is_update;

    private bool is_Bleed;
    private float hp_time = 0.01f;
    /// <summary>
    /// Start and target fill, in row units, for the animation in BleedHpEffect.
    /// </summary>
    private float star_fill, end_fill;

    private MonsterType monsterType;
	// Use this for initialization
	void Start () {
        // In this battle type no events are registered and no bars are built.
        if( BattleBase.singleton().NowType == BATTLETYPE.BATTLE_LOVEKEEPER )
        {
            return ;
        }

        ClientEvent.singleton().registerEvent ( EventId.RoleCreate , onMonsterCreate );
        ClientEvent.singleton().registerEvent ( EventId.RoleDestroy , onRoleDestroy );
        ClientEvent.singleton().registerEvent ( EventId.HpChange , onHpChange );

        template_1 = transform.Find("template_1").gameObject;
        template_2 = transform.Find("template_2").gameObject;

        monster_list = new List<GameObject>();

	}

    void OnDestroy ()
    {
        ClientEvent.singleton().unregisterEvent ( EventId.RoleCreate , onMonsterCreate );
        ClientEvent.singleton().unregisterEvent ( EventId.RoleDestroy , onRoleDestroy );
        ClientEvent.singleton().unregisterEvent ( EventId.HpChange , onHpChange );
    }
	
	// Update is called once per frame
	void Update () {
        // Non-boss bars are hidden every 50 seconds, timed from the previous hide rather than the
        // last hit, which also frees the display for any monster.
        if( is_update && type != 3 )
        {
            float time_e = Time.time - now_time;
            if( time_e >= time )
            {
                now_time = Time.time;

                if( now_obj != null )
                {
                    type = 0;
                    now_obj.SetActive ( false );
                }
            }
        }

        BleedHpEffect();
	}
    
    void onMonsterCreate ( EventId eveId , EventBase data )
    {
        if( eveId != EventId.RoleCreate )
        {
            return ;
        }

        Character ch = data.ch;

        if( ch.GetType() == typeof( FallenTitan.Monster ) )
        {
            GM_BattleRoleInfo roleInfo = ch.details;

			if( roleInfo == null ){
				return;
			}

            int roleHpNum = getMonsterHpNum ( ch.monsterType );
            GameObject tempObj;
            // Normal and speed-kill monsters use template_2 with one thin hp_0 bar; others use
            // template_1 with stacked hp_0/hp_1 layers and a row counter.
            if ( ch.monsterType == MonsterType.MT_NORMAL || ch.monsterType == MonsterType.MT_SPEEDKILL )
            {
                tempObj = Instantiate( template_2 ) as GameObject;
                tempObj.transform.parent = template_2.transform.parent;        
                tempObj.transform.position = template_2.transform.position;
            }
            else
            {
                tempObj = Instantiate( template_1 ) as GameObject;
                tempObj.transform.parent = template_1.transform.parent;        
                tempObj.transform.position = template_1.transform.position;
            }
            
            tempObj.transform.localScale = Vector3.one;

            // The role id as name is how DisplayMonster and RemoveOneObj find this bar.
            tempObj.name = roleInfo.roleId.ToString();
            UILabel name = tempObj.transform.Find("name").GetComponent<UILabel>();
            name.text = roleInfo.name;
            
            UILabel level = tempObj.transform.Find("level").GetComponent<UILabel>();
            level.text = "[FFC823]" + roleInfo.level.ToString();
            
            UISprite sprite = tempObj.transform.Find("hp_0").GetComponent<UISprite>();
            sprite.transform.localScale = new Vector3(255,20,1);
            sprite.fillAmount = 1;

            string spriteName = DisplayThatSprite(roleHpNum - 1, monsterType);
            sprite.spriteName = spriteName;

            if ( ch.monsterType == MonsterType.MT_NORMAL || ch.monsterType == MonsterType.MT_SPEEDKILL )
            {
                sprite.transform.localScale = new Vector3(163,7,1);
            }
            else
            {
                UISprite sprite1 = tempObj.transform.Find("hp_1").GetComponent<UISprite>();
                sprite1.transform.localScale = new Vector3(255,20,1);
                sprite1.fillAmount = 1;
                sprite1.spriteName = DisplayThatSprite(roleHpNum, monsterType);
                MonsterHpDetail tempMonster = tempObj.AddComponent<MonsterHpDetail>();
                if( tempMonster != null )
                {
                    tempMonster.maxHp = (int)roleInfo.maxHp;
                    tempMonster.nowHp = (int)roleInfo.hp;
                    tempMonster.row = roleHpNum;
                }
            }
            monster_list.Add( tempObj );
        }
    }

    void  onRoleDestroy( EventId eveId, EventBase data )
    {
        if( eveId != EventId.RoleDestroy )
        {
            return ;
        }

        Character ch = data.ch;
    
        if( ch.GetType() ==  typeof( FallenTitan.Monster ))
        {
            GM_BattleRoleInfo roleInfo = ch.details;
            RemoveOneObj(roleInfo.roleId);
            // Resets priority so the next hit from any monster can take the display.
            type = 0;
        }
    }

    void onHpChange(EventId eveId, EventBase data)
    {
        Character ch = data.ch;
        if( ch.GetType() == typeof( FallenTitan.Monster ))
        {
            if ( ch.monsterType == MonsterType.MT_BOSS || ch.monsterType == MonsterType.MT_BOSSSTATE )
            {
                type = 3;
                DisplayMonster ( ch );
            }
            else if ( ch.monsterType == MonsterType.MT_ELITE && type != 3 )
            {
                type = 2;
                DisplayMonster ( ch );
            }
            else if ( type != 3 && type != 2 )
            {
                type = 1;
                DisplayMonster ( ch );
            }
        }
    }

    void DisplayMonster ( Character ch )
    {
        GM_BattleRoleInfo roleInfo = ch.details;
        // Reuses the current bar if it belongs to this monster; otherwise an animation still
        // running on the old bar is snapped to its target, and only the matching bar stays active.
        if ( now_obj != null && now_obj.name.Equals ( roleInfo.roleId.ToString() ) )
        {
            if( now_obj.activeSelf == false )
            {
                now_obj.SetActive ( true );
            }
        }
        else
        {
            if( now_obj != null && now_obj.activeSelf == true && is_Bleed )
            {
                is_Bleed = false;
                setHpSprite ( end_fill );
            }

            for( int i = 0 ; i < monster_list.Count ; ++i )
            { 
                if( monster_list[i].name.Equals ( roleInfo.roleId.ToString() ) )
                {
                    monster_list[i].SetActive ( true );
                    now_obj = monster_list[i];
                }
                else
                {
                    monster_list[i].SetActive ( false );
                }
            }
        }

        if( now_obj == null ){
			return;
		}

        monsterType = ch.monsterType;

        int rowNum = getMonsterHpNum( ch.monsterType );
        // Target fill in row units, rows / maxHp * hp: a boss with 5 rows, maxHp 1000 and hp 430
        // gives 2.15, two full rows plus 15% of the third.
        end_fill = ( rowNum / (float)roleInfo.maxHp ) * roleInfo.hp;
        
        if( monsterType == MonsterType.MT_NORMAL || monsterType == MonsterType.MT_SPEEDKILL )
        {
            now_hp_sprite = now_obj.transform.Find("hp_0").GetComponent<UISprite>();
            star_fill = now_hp_sprite.fillAmount;
        }
        else
        {
            now_hp_sprite = now_obj.transform.Find("hp_1").GetComponent<UISprite>();
            MonsterHpDetail e = now_obj.GetComponent<MonsterHpDetail>();
            
            if( e != null )
            {
                // If this bar's previous animation hasn't finished, the new one starts from its
                // target; otherwise from the fill implied by the stored HP.
                if( is_Bleed )
                {
                    is_Bleed = false;
                    star_fill = e.end_fill;
                }
                else
                {   
                    star_fill = ( e.row / (float)e.maxHp ) * e.nowHp;
                }
                e.nowHp = (int)roleInfo.hp;
                e.end_fill = end_fill;
            }

            UILabel tempLabel = now_obj.transform.Find("row").GetComponent< UILabel > ();
            int row = ( int )star_fill;
            tempLabel.text = "X" + ( row + 1 ).ToString();
        }
        is_update = true;

        is_Bleed = true;
        hp_time = 0;
    }
    
    void BleedHpEffect()
    {
        if( is_Bleed && now_obj != null )
        {
            // Doubling deltaTime makes the linear blend from star_fill to end_fill last 0.5
            // seconds; the result is clamped at 0.
            hp_time += Time.deltaTime * 2;
            float fill = ( 1 - hp_time ) * star_fill + hp_time * end_fill;
            if(fill < 0)
                fill = 0;
            setHpSprite ( fill );

            if( hp_time >= 1 )
            {
                hp_time = 0;
                is_Bleed = false;
            }
        }
    }

    /// <summary>
    /// Single-row bars take the fill directly. Multi-row bars split it: for 2.15 the top layer hp_1
    /// shows the row-3 sprite at fill 0.15, hp_0 beneath shows the row-2 sprite, and the counter
    /// reads X3; below one row, hp_0 is emptied.
    /// </summary>
    void setHpSprite( float fill )
    {
        if( now_obj == null )
        {
            return ;
        }
        if( monsterType == MonsterType.MT_NORMAL || monsterType == MonsterType.MT_SPEEDKILL )
        {
            now_hp_sprite.fillAmount = fill;

            return ;
        }

        int int_fill = ( int )fill;

        now_hp_sprite.spriteName = DisplayThatSprite(int_fill + 1 , monsterType);   
        now_hp_sprite.fillAmount = fill - int_fill;
       
        if( int_fill > 0 )
        {
            UISprite tempS = now_obj.transform.Find ( "hp_0" ).GetComponent<UISprite>();
            tempS.spriteName = DisplayThatSprite(int_fill,monsterType);
        }
        else
        {
            UISprite tempS = now_obj.transform.Find ( "hp_0" ).GetComponent<UISprite>();
            tempS.fillAmount = 0;
        }

        UILabel TempUILabel = now_obj.transform.Find ( "row" ).GetComponent<UILabel>();
        now_row = int_fill + 1;
        TempUILabel.text = "X" + now_row.ToString();
    }
    
    /// <summary>
    /// Rows of HP per monster type; unlisted types get 1.
    /// </summary>
    int getMonsterHpNum ( MonsterType type )
    {
        int rowNum = 1;
         if( type == MonsterType.MT_ELITE )
         {
             rowNum = 2;
         }
         else if( type == MonsterType.MT_RARE )
         {
             rowNum = 3;
         }
         else if( type == MonsterType.MT_BOSS )
         {
             rowNum = 5;
         }
         else if( type == MonsterType.MT_BOSSSTATE )
         {
             rowNum = 7;
         }
         else if( type == MonsterType.MT_ELITEBOSS )
         {
             rowNum = 9;
         }   
         else if( type == MonsterType.MT_MAGICBOSS )
         {
             rowNum = 11;
         }
         else if( type == MonsterType.MT_WORLDBOSS )
         {
             rowNum = 13;
         }

         return rowNum;
    }

    /// <summary>
    /// Single-row types always get boss0; row 0 gives boss0, row 1 bossHp, and higher rows cycle
    /// boss1 to boss10 (row 2 gives boss1, row 11 boss10, row 12 boss1 again).
    /// </summary>
    string DisplayThatSprite ( int row, MonsterType type )
    {
        if ( type == MonsterType.MT_NORMAL || type == MonsterType.MT_SPEEDKILL )
        {
            return "boss0";
        }

        if ( row == 0 )
        {
            return "boss0";
        }
        else if ( row == 1 )
        {
            return "bossHp";
        }

        row--;
        int hpNumberI = row % 10;
        hpNumberI = hpNumberI == 0 ? 10 : hpNumberI;

        return "boss" + hpNumberI.ToString();
    }

    /// <summary>
    /// Destroys and unlists only the first bar named after the role id; nothing happens if none
    /// matches.
    /// </summary>
    void RemoveOneObj( int roleId )
    {
        for( int i = 0 ; i < monster_list.Count ; ++i )
        {
            if( monster_list[i].name.Equals ( roleId.ToString() ) )
            {
                GameObject.DestroyImmediate ( monster_list[i] );
                monster_list.RemoveRange ( i , 1 );
                break;
            }
        }
    }
    
}
