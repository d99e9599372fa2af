/*
 * Scene exit trigger. On Start it registers with JumpPointManager and announces itself with an
 * EntranceCreate event, and it unregisters on destroy. When the local player enters while loading
 * has finished, a city exit jumps to sceneStr and other types open their dungeon UI, but only if
 * no window is open in the current scene.
 */
using UnityEngine;
using ZalveFen;

public class JumpPoint : MonoBehaviour
{
	public OutPosType type = OutPosType.OPT_NONE;
	/// <summary>
	/// Serialized for other code; nothing in this class reads outBound.
	/// </summary>
	public Bounds outBound = new Bounds();
    public string entranceImageName = string.Empty;
    public string sceneStr = string.Empty;    
	
	// Use this for initialization
	void Start ()
    {
	    JumpPointManager.singleton().registerJumpPoint(this);
 
        ClientEvent.singleton().sendEvent(EventId.EntranceCreate, new EntranceEvent(this));

	}

    void OnDestroy()
    {
        JumpPointManager.singleton().unregisterJumpPoint(this);
    }
	
	public void OnTriggerEnter(Collider other)
    {
		if(type == OutPosType.OPT_NONE)
			return;
		
		// All checks must pass: loading has ended, no scene load is in progress, and the collider
		// belongs to the local player.
		if (other != null &&
            GTListenerFactory.GetInstance().m_current_listener.Is_Load_End &&
            GTSceneManager.GetManager().loadMoment == false &&
			FTPlayerLocal.Instance().obj == other.gameObject)
        {            
			if(type == OutPosType.OPT_CITY)
			{
				// Entering City-2 needs level 35; lower levels get a prompt and no jump.
				if (sceneStr == "City-2" && FTPlayerLocal.roleInfo.m_Level<35)
				{
					PromptMessage.GetInterface().notifyOneEvent(Vector3.zero,Localization.Localize("hintgotocity2"));
					return;
				}
				Helper.Log("jump to city "+sceneStr);
				FTCharacterManager.GetManager().JumpCity(sceneStr);
			}
			else
			{
				GTScene cur = GTSceneManager.GetManager().GetCurrentScene();
				if(cur == null)
				{
					Helper.Log( "the current scene is null");
					return;
				}
				// With a window already open, the trigger does nothing, so opening a second window
				// is avoided.
				if (!cur.IsWindowOpened())
				{
					if ( type == OutPosType.OPT_DEATHTOWER )
					{
                        UIMain.getInstance().notifyButtonClick( SYSTEM_UNLOCK_LIST.NPG_DOOMTOWER );
					    // Hides the move marker, resets the joystick and stops the player so no
					    // movement continues behind the tower UI.
					    FTCharacterManager.GetManager().MoveTarget.SetActive(false);
					    FTJoyStick.GetJoyStick().Rest();
					    FTPlayerLocal.Instance().stop();
                        return;
					}
					else if (type == OutPosType.OPT_NORMALFB)
					{
						GTWindowManager.OpenWindow(cur, 
						                           "ui/scene_chooseFB/ui", 
						                           GTWindow.WindowLayer.Window, 
						                           typeof(FTWindowsChooseFB), 
						                           OpenWindowCallback);						
					}
					else if (type == OutPosType.OPT_Elite)
					{
						string audioName = "uieffect/OpenWindow.mp3";
						StartCoroutine(AudioManager.singleton().playEff(audioName));
						GTWindowManager.OpenWindow(cur, 
						                           "ui/scene_fb_battle/Elitefb_Ui", 
						                           GTWindow.WindowLayer.SubWindow, 
						                           typeof(FTwindowforopen), 
						                           OpenEliteCallback);
					}
					else if (type == OutPosType.OPT_SpecialFb)
					{
						// 打开金币副本
						BaseModel goldfb_model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_GoldFB);
						// Opening the gold dungeon needs the model to exist; otherwise the trigger
						// does nothing.
						if (goldfb_model != null)
						{
							(goldfb_model as GoldFBModel).OpenGoldFBUI();
						}
					}
				}
				else
				{
					return;                    
				}
			}
        }
	}
	void OpenEliteCallback(GTWindow wind)
	{
		Ui_Event_Elitefb elitefb=wind.GetComponent<Ui_Event_Elitefb>();
		if(elitefb !=null)
		{
			int dailyFbId=FTPlayerLocal.Instance().GetFindingDungeon();
			int findingFbType=FTPlayerLocal.Instance().GetFindingType();
			// A finding type of 3 selects the elite dungeon tab; any other type selects the devil
			// tab, both with the current finding dungeon.
			if(findingFbType!=3)
			{
				elitefb.SaveDefaultFb(dailyFbId,Special_FB.Devil);
			}
			else
			{
				elitefb.SaveDefaultFb(dailyFbId,Special_FB.Elitefb);
			}
		}
	}
		
	/// <summary>
	/// The chooser opens on chapter 1 with the dungeon the player is looking for preselected.
	/// </summary>
	void OpenWindowCallback(GTWindow window)
	{
		((FTWindowsChooseFB)window).chapterId = 1;
		((FTWindowsChooseFB)window).nowFB_Id = FTPlayerLocal.Instance().GetFindingDungeon();
	}
}
