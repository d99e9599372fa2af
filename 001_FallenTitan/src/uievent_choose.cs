/*
 * Controls the card-flip screen shown after a dungeon. Update counts down from 30 in one-second
 * steps, shows the seconds left and returns to the city when the count reaches zero. Awake shows
 * or hides the guide hint and picks the team "change" button or the solo "again" button. Start
 * registers this object with the normal-dungeon model, which reports retry results to
 * RetryFbReturn: a success clears drops and every other character, and a failure shows a message
 * and returns to the city after one second.
 */
using UnityEngine;
using FallenTitan;
using PBMessage;
using System.Collections;

public class uievent_choose : MonoBehaviour {

    /// <summary>
    /// Seconds already counted, from 0 up to MAXTIMECOUNT.
    /// </summary>
    private int count;
    private float m_current_time;
    /// <summary>
    /// Length of one countdown step, in seconds.
    /// </summary>
    private float m_change_time=1.0f;

    private NormalFb_info_model normalfbmodel;

	public uievent_choose()
	{
	}
    // Use this for initialization
    void Start() {
        // If the model is missing, Start logs an error and returns without registering, so retry
        // results never reach this object.
        normalfbmodel=(NormalFb_info_model)(ModelManager.GetModelManager().GetModelByName(Model_Type.Model_NormalFb));
        if (normalfbmodel == null) {
            Helper.LogError("uievent_choose error ! normalfbmodel is null");
            return;
        }

        // The registration key is the same as the method name RetryFbReturn.
        normalfbmodel.RegisterViewObject("RetryFbReturn",gameObject);
        
    }
    // Update is called once per frame
    void Update() {
        // Once count reaches MAXTIMECOUNT, Update does nothing more, so ReturnCity runs only once
        // from here.
        if (count < MAXTIMECOUNT)
        {
            m_current_time += Time.deltaTime;
            // The timer is reset to 0 instead of having one second subtracted, so leftover time is
            // lost: 0.9 + 0.3 = 1.2 counts one second and the extra 0.2 is dropped.
            if (m_current_time >= m_change_time)
            {
                m_current_time = 0.0f;
                count++;
                BackTimeCount();
            }
            // Checked in the same frame as the increment, so the return happens on the frame the
            // count reaches 30.
            if (count == MAXTIMECOUNT)
            {
                ReturnCity();
            }
        }
    }

    void Awake() {

	    //调出指引
		int guideIndex = (int)NewGuidelines.NG_FlopCardAndOutFB;
	    // The bounds check keeps the guide index inside the array before it is read.
	    if (Guide_Model.guide_num != null && Guide_Model.guide_num.Length > guideIndex)
	    {
		    Helper.Log( "Guide_Model.guide_num[guideIndex] " + Guide_Model.guide_num[guideIndex] );
            
			Transform guidance = gameObject.transform.Find("Camera/Anchor/Panel/guidance");   //翻牌界面的指引

		    if (Guide_Model.guide_num[guideIndex])
		    {
				guidance.gameObject.SetActive(true);			   			  				   
		    }
			else
			{
			   //隐藏指引   
                guidance.gameObject.SetActive(false);   
		   }
	    }

        Transform change_grey = gameObject.transform.Find("Camera/Anchor/Panel/Sprite gray");  //组队，换一批按钮
        Transform again = gameObject.transform.Find("Camera/Anchor/Panel/Image Button again");  //单人，再来一次按钮

        // Above level 10, a player in a team gets the change button and a solo player gets the
        // again button. At level 10 or lower the change button is always shown, so level 10 shows
        // change.
        if (FTPlayerLocal.roleInfo.m_Level > 10)
        {

            if (TeamSystem_TeamList.GetInstance().MyTeamInfo != null)
            {
                change_grey.gameObject.SetActive(true);
                again.gameObject.SetActive(false);
            }
            else
            {
                change_grey.gameObject.SetActive(false);
                again.gameObject.SetActive(true);
            }
        }
        else
        {
            change_grey.gameObject.SetActive(true);
            again.gameObject.SetActive(false);
        }
    }

    
	void closewindow() {
        // Does nothing if no GTWindow is found among the parents.
        GTWindow window = NGUITools.FindInParents<GTWindow>(gameObject);
		if (window != null) {
			ZalveFen.GTWindowManager.CloseWindow (ref window);
		}
	}

    void StartTeamBatttle() {
        // The model sends the retry; the result comes back through the registered RetryFbReturn
        // method.
        normalfbmodel.notifyfunction("SendRetryFb",null);

        closewindow();
        
    }


    
    

    void RetryFbReturn(int result) {
        // Result 0 hides the exit icon, removes every dropped item at once and destroys all
        // characters except the local player.
        if (result == 0) { //重新开始副本
		    //隐藏退出副本图标
		    NewGuidanceManage.GetInterface().notifyHiddenExit(true);

			FTDropItem[] drops = FTCharacterManager.GetManager().GetScene().GetComponentsInChildren<FTDropItem>();
			foreach ( FTDropItem item in drops) {
				DestroyImmediate(item.gameObject);
			}
			FTCharacterManager.GetManager().foreachCharacter( DestroyAllTeamCharacter, null );
		} else {
			// The localization key includes the code, so result 3 looks up "retry 3".
			PromptMessage.GetInterface().notifyOneEvent( Vector3.zero, Localization.Localize( "retry " + result ) );
			StartCoroutine( BackCity() );
		}


    }


	/// <summary>
	/// The one-second wait lets the prompt show before the scene changes.
	/// </summary>
	IEnumerator BackCity() {
		yield return new WaitForSeconds(1);
		ReturnCity();
	}

    void DestroyAllTeamCharacter( Character ch, object data ) {
        // Keeps the local player and removes every other character.
        if ( ch != FTPlayerLocal.Instance() ) {
            FTCharacterManager.GetManager().destoryCharacter( ch );
        }
    }

    void AgainLarfulBattle() {
        int charpterid = 0 ;
        int level = FTPlayerLocal.roleInfo.m_Level;
        // Integer division, then halved and rounded down in both branches. Level 37 gives a = 3
        // (odd), chapter 1 and dungeon 1201; level 45 gives a = 4, chapter 2 and dungeon 1202.
        int a = level / 10;
        if (a % 2 == 0)
        {
            charpterid = a / 2;
        }
        else
        {
            charpterid = (a - 1) / 2;
        }
        FTCharacterManager.GetManager().EnterDungeon(1200+ charpterid, 2, 0);
    }

    void ReturnCity() {
	    // Marks the flip-card guide as finished only when its flag is set, then returns to the
	    // city either way.
	    if( Guide_Model.guide_num != null && Guide_Model.guide_num.Length > (int)NewGuidelines.NG_FlopCardAndOutFB
            && Guide_Model.guide_num[(int)NewGuidelines.NG_FlopCardAndOutFB])
		{
			NewGuidanceManage.GetInterface().nofityFinishGuide(NewGuidelines.NG_FlopCardAndOutFB);
		}
        FTCharacterManager.GetManager().ReturnCity(false);
       
    }

    /// <summary>
    /// Length of the countdown in seconds.
    /// </summary>
    private int MAXTIMECOUNT = 30;//翻牌倒数读秒所用
    void BackTimeCount() {
        Transform timelabel = gameObject.transform.Find("Camera/Anchor/Panel/Label count");//倒数读秒
        UILabel label = timelabel.GetComponent<UILabel>();
        // Shows the seconds left: when count is 1 the label reads 29, and when count is 30 it
        // reads 0.
        label.text = (MAXTIMECOUNT - count).ToString();
    }
}
