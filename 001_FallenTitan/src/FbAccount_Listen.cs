/*
 * Runs the dungeon results screen. Start caches the team model and the account manager, whose
 * values every display step reads, and starts PanelShow. PanelShow first fills the static content:
 * the C to S time limits from game.db, the rank badge and the MVP block. It then fades the panels
 * in and starts AdderOne counters for the left stats and the right experience rows. After one
 * second the right top badge drops in with a shake that is stopped 0.5 s later. 0.2 s after that
 * the whole object fades out over 3 s and then calls ClosewindowAndOpenWindow.
 */
using System.Collections;
using UnityEngine;
using FallenTitan;
using ZalveFen;

public class FbAccount_Listen : MonoBehaviour
{
	/// <summary>
	/// Fast start and flat finish; used by every tween this screen creates.
	/// </summary>
	private static readonly AnimationCurve mTweenCurve = new AnimationCurve(new Keyframe(0f, 0f, 0f, 3f), new Keyframe(1f, 1f, 0f, 0f));
	private AccountManager accountManager;
	private TeamSystem_Model m_TeamModel;
	void Start ()
	{
		m_TeamModel = ModelManager.GetModelManager().GetModelByName( Model_Type.Model_FbTeam ) as TeamSystem_Model;
		accountManager = AccountManager.getintance();
		StartCoroutine(PanelShow());
		Helper.Log ("accountManager.hurtrank:"+accountManager.hurtrank);
		Helper.Log ("accountManager.mvphurt:"+accountManager.mvphurt);
		Helper.Log ("accountManager.vipexp:"+accountManager.vipexp);
	}
	IEnumerator PanelShow()
	{
		ShowScoreStandard();
		ShowScoreRank();
		ShowMvpInfo();
		// start and end are both zero, so these calls only snap the panels to their origin and
		// fade them in over 1 s.
		PanelOutInMove("LeftPanel",true,"Top",new Vector3(0,0,0) ,new Vector3(0,0,0));
		PanelOutInMove("LeftPanel",true,"Bottom",new Vector3(0,0,0) ,new Vector3(0,0,0));
		LeftAdder();
		PanelOutInMove("RightPanel",true,"Bottom", new Vector3(0,0,0) ,new Vector3(0,0,0));
		RightAdder();
		string audioPath = "uieffect/10079.mp3";
		StartCoroutine( AudioManager.singleton().playEff(audioPath ));
		yield return new WaitForSeconds(1.0f);
		// Shake: the position ping-pongs between (0,0,-100) and (5,0,0) every 0.05 s, while scale
		// drops from 10 to 1 and alpha rises over 0.1 s.
		PanelFarNearMove("RightPanel",true,"Top", new Vector3(0,0,-100) ,new Vector3(5,0,0));
		yield return new WaitForSeconds(0.5f);
		// With isIn false only the ping-pong tween is removed and nothing is added, so the shake
		// stops wherever the panel is at that moment.
		PanelFarNearMove("RightPanel",false,"Top",new Vector3(0,0,-100) ,new Vector3(5,0,0));
		yield return new WaitForSeconds(0.2f);
		TweenAlpha t_alpha = gameObject.GetComponent<TweenAlpha>();
		if( t_alpha != null )
		{
			GameObject.Destroy( t_alpha );
		}
		t_alpha = gameObject.AddComponent<TweenAlpha>();
		t_alpha.from = 1;
		t_alpha.to = 0;
		t_alpha.method = UITweener.Method.Linear;
		t_alpha.style = UITweener.Style.Once;
		t_alpha.duration = 3;
		t_alpha.animationCurve = mTweenCurve;
		// NGUI looks up callWhenFinished by name on eventReceiver, so ClosewindowAndOpenWindow
		// must keep that name and stay on this object.
		t_alpha.eventReceiver = gameObject;
		t_alpha.callWhenFinished = "ClosewindowAndOpenWindow";
		yield return null;
	}

	void ShowScoreStandard( )
	{
										//Camera/RightPanel/Bottom/ScoreStandard
		GameObject go_ScoreStandard = transform.Find("Camera/RightPanel/Bottom/ScoreStandard").gameObject;
		if (go_ScoreStandard == null)
		{
			Helper.LogError ("find go_ScoreStandard error");
			return;
		}
		
		int tempTime = 0;
		uint copyId = 0;
		// Inside a battle the dungeon id comes from the main scene's intent; otherwise it comes
		// from the team model's FbId.
		if( BattleBase.singleton() != null )
		{
			FTSceneMain.Intent intent = (FTSceneMain.Intent)FTSceneManager.GetManager().getMainScene().getIntent();
			copyId = (uint)intent.id;
		}
		else
		{
			copyId = (uint)m_TeamModel.FbId;
		}
		Helper.Log(BattleBase.singleton());
		Helper.Log(copyId);
		// Score types 3 to 6 fill the C, B, A and S labels in that order. A failed query leaves
		// tempTime at 0, which shows as "00:00".
		ReadScoreType(copyId,(uint)m_TeamModel.HardLevel,3,out tempTime);
		SetScoreTime (go_ScoreStandard,"Score_C",(uint)tempTime);
		ReadScoreType(copyId,(uint)m_TeamModel.HardLevel,4,out tempTime);
		SetScoreTime (go_ScoreStandard,"Score_B",(uint)tempTime);
		ReadScoreType(copyId,(uint)m_TeamModel.HardLevel,5,out tempTime);
		SetScoreTime (go_ScoreStandard,"Score_A",(uint)tempTime);
		ReadScoreType(copyId,(uint)m_TeamModel.HardLevel,6,out tempTime);
		SetScoreTime (go_ScoreStandard,"Score_S",(uint)tempTime);
	}
	void SetScoreTime(GameObject parent,string childName,uint time)
	{
		if( parent == null )
		{
			Helper.LogError ("parent obj is null");
			return;
		}
		GameObject go_score = parent.transform.Find(childName+"/Label_Time").gameObject;
		if (go_score == null)
		{
			Helper.LogError ("find score obj error");
			return;
		}
		
		// Formatted without hours unless the time reaches an hour, so 125 s becomes "02:05".
		string str_time = GetTextBySeconds ((int)time, false);
		UILabel label_time = go_score.GetComponent<UILabel>();
		if (label_time == null) 
		{
			Helper.LogError ("can not find the UILabel");
			return;
		}
		label_time.text = str_time;
	}
	/// <summary>
	/// Reads maxtime from the type_copyscore row for the dungeon, difficulty and score type.
	/// Returns false when the config or the query fails. Returns true even when no row is read,
	/// with maxtime left at 0. The query text is built by joining the three unsigned numbers into
	/// the string.
	/// </summary>
	bool ReadScoreType(uint copyId,uint level, uint scoreType, out int maxtime)
	{
		maxtime = 0;
		LocalConifg localconfig = LocalConifg.getInstance();
		if( localconfig == null )
		{
			return false;
		}
		localconfig.open("game.db");
		localItem item = null;
		string s_query = "select * from type_copyscore where copyid = " + copyId + " and level = " + level + " and scoretype = " + scoreType;
		bool b_ret = localconfig.getLocalItem(s_query, out item);
		if (b_ret == false || item == null) 
		{
			Helper.LogError ("query failed");
			return false;
		}
		
		if (item.read ()) 
		{
			maxtime = item.getByColumnName("maxtime",0);
		}
		// item is closed whether or not a row was read.
		item.close ();
		return true;
	}
	void LeftAdder()
	{
		Helper.Log (accountManager.beattackrank+"accountManager.beattackrank");
		StartCoroutine(AdderOne("LeftPanel","BeHit","BeHitValue",accountManager.beattackrank,false));
		StartCoroutine(AdderOne("LeftPanel","BeHurt","BeHurtValue",accountManager.hurtrank,false));
		StartCoroutine(AdderOne("LeftPanel","DoubleHit","DoubleHitValue",accountManager.comborank,false));
		// Only the used-time counter is shown as a clock; the other three count up as plain
		// numbers.
		StartCoroutine(AdderOne("LeftPanel","UseTime","UseTimeValue",accountManager.timerank,true));
	}
	void RightAdder()
	{
		StartCoroutine(AdderOne("RightPanel","Item_1","Label_1",accountManager.teamexp,false));
		StartCoroutine(AdderOne("RightPanel","Item_2","Label_2",accountManager.activityExp,false));
		StartCoroutine(AdderOne("RightPanel","Item_3","Label_3",accountManager.vipexp,false));
		StartCoroutine(AdderOne("RightPanel","Item_4","Label_4",accountManager.scoreexp,false));
		StartCoroutine(AdderOne("RightPanel","Item_5","Label_5",accountManager.expcard,false));
		StartCoroutine(AdderOne("RightPanel","Item_6","Label_6",accountManager.mvpExp,false));
		// Sum of the six experience values as uint; it is counted up in Label_7 alongside them.
		uint extraExp = accountManager.teamexp + accountManager.vipexp + accountManager.scoreexp
		+ accountManager.expcard + accountManager.activityExp + accountManager.mvpExp;
		StartCoroutine(AdderOne("RightPanel","ExtraExp","Label_7",extraExp,false));
		Helper.Log ("extraExp = "+extraExp);
	}
	
	
	void ShowMvpInfo()
	{
		GameObject go_hurt = transform.Find("Camera/LeftPanel/Top/Mvp/HurtNum").gameObject;
		if (go_hurt == null)
		{
			Helper.LogError("find hurtLabel error");   
			return;
		}
		UILabel label_hurt = go_hurt.GetComponent<UILabel>();
		if(label_hurt!= null )
		{
			label_hurt.text = accountManager.mvphurt.ToString();
		}
		GameObject go_name = transform.Find("Camera/LeftPanel/Top/Role/Label_RoleName").gameObject;
		if (go_name == null)
		{
			Helper.LogError("find Label_RoleName error");   
			return;
		}
		UILabel label_name = go_name.GetComponent<UILabel>();
		if(label_name!= null )
		{
			label_name.text = accountManager.mvpname.ToString();
		}
		GameObject go_level = transform.Find("Camera/LeftPanel/Top/Role/Label_RoleLv").gameObject;
		if (go_level == null)
		{
			Helper.LogError("find RoleLevel error");  
			return;
		}
		UILabel label_level = go_level.GetComponent<UILabel>();
		if(label_level!= null )
		{
			label_level.text = accountManager.mvpLevel.ToString();
		}

		GameObject go_role = transform.Find("Camera/LeftPanel/Top/Role/RoleIcon").gameObject;
		if (go_role == null)
		{
			Helper.LogError("find RoleLevel error");  
			return;
		}
		UISprite label_role = go_role.GetComponent<UISprite>();
		if(label_role!= null )
		{
			label_role.spriteName = "role_"+accountManager.mvpprofessionid;
			label_role.MakePixelPerfect();
		}
		Helper.Log("professionid : = "+accountManager.mvpprofessionid);
	}
	void ShowScoreRank()
	{
		Helper.Log ("accountManager.ranklevel.ToString() = "+accountManager.ranklevel);
		// Rank level 2 maps to index 0. An index outside 0 to 6 is only logged, and the sprite
		// names below are still built from it.
		int temp_index = accountManager.ranklevel - 2;
		if(temp_index < 0 || temp_index > 6)
		{
			Helper.LogError ("maybe server send a wrong ranklevel,please check it. accountManager.ranklevel = "+accountManager.ranklevel);
		}

		GameObject go_level = transform.Find("Camera/RightPanel/Top/LevelSprite").gameObject;
		if (go_level == null)
		{
			Helper.LogError ("find go_LevelSprite error");
			return;
		}
		UISprite _LevelSprite = go_level.GetComponent<UISprite>();
		if (_LevelSprite == null)
		{
			Helper.LogError("find levelSprite error");
			return;
		}
		_LevelSprite.spriteName = "rank_" + temp_index;
		_LevelSprite.MakePixelPerfect();
		GameObject go_desSprite = transform.Find("Camera/RightPanel/Top/DesSprite").gameObject;
		if(go_desSprite == null)
		{
			Helper.LogError("find go_DesSprite error");
			return;
		}
		UISprite desSprite = go_desSprite.GetComponent<UISprite>();
		if (desSprite == null)
		{
			Helper.LogError("find desSprite error");
			return;
		}
		desSprite.spriteName = "describe_"+temp_index;
		desSprite.MakePixelPerfect();
	}
	/// <summary>
	/// Counts a label up from 0 to maxValue in steps of about one fiftieth, one step per wait of at
	/// least 0.01 s. For maxValue 125 the step is 2, so the label shows 2, 4 and so on up to 124;
	/// the next step would overshoot, so it adds 1 to reach 125. Below 50 the step is 1. For 0 the
	/// loop never runs and the label keeps its scene text.
	/// </summary>
	IEnumerator AdderOne( string panelName,string objParent, string objName,uint maxValue,bool isTime)
	{
		string path = "Camera/"+panelName+"/Bottom/"+objParent+"/" +objName;
		Helper.Log ("path = "+path);
		GameObject go = gameObject.transform.Find(path).gameObject;
		if (go == null)
		{
			Helper.LogError("find go error");
			yield break;
		}
		UILabel label = go.GetComponent<UILabel>();
		if (label == null)
		{
			Helper.LogError("find label error");
			yield break;
		}
		// A maxValue above int.MaxValue turns negative in this cast, which also skips the loop.
		int max = (int)maxValue;
		int addValue = max/50;
		if (addValue < 1)
		{
			addValue = 1;
		}
		if (max == 0 )
		{
			addValue = 0;        
		}
		int min = 0;
		while( min < max )
		{
			if( min+addValue>max)
			{
				min++;
			}
			else
			{	
				min += addValue;
			}
			if( isTime )
			{
				label.text = GetTextBySeconds(min,true).ToString();
			}
			else
			{
				label.text = min.ToString();
			}

			yield return new WaitForSeconds(0.01f);
		}
	}
	public void ClosewindowAndOpenWindow()
	{
		// The new window opens before this one closes; this window is found by walking up from
		// this object.
		GTScene scene = FTCharacterManager.GetManager().GetScene();
		GTWindowManager.OpenWindow(scene, "ui/scene_team_info/OpenPlate", 
			GTWindow.WindowLayer.SubWindow, typeof(FTWindowSmithy), null, true, true); 
		GTWindow win = NGUITools.FindInParents<GTWindow> (gameObject);
		if (win != null)
		{	
			GTWindowManager.CloseWindow (ref win);
		}
	}

	/// <summary>
	/// Snaps the child to start at once so the first frame shows it there, then fades it in or out
	/// over 1 s.
	/// </summary>
	private void PanelOutInMove(string panelName, bool isIn ,string obj_name,Vector3 start, Vector3 end)
	{
		GameObject panel =  gameObject.transform.Find("Camera/"+panelName).gameObject;
		GameObject child = panel.transform.Find(obj_name).gameObject;
		TweenPosition t_rotation = child.GetComponent<TweenPosition>();
		if( t_rotation != null )
		{
			GameObject.Destroy( t_rotation );
		}
		t_rotation = child.AddComponent<TweenPosition>();
		t_rotation.method = UITweener.Method.Linear;
		t_rotation.style = UITweener.Style.Once;
		t_rotation.from = start;
		t_rotation.to = end;
		t_rotation.duration = 1.5f;
		t_rotation.animationCurve = mTweenCurve;
		t_rotation.transform.localPosition = t_rotation.from;
		PanelOutIn (panelName,obj_name, isIn,1f);
	}
	/// <summary>
	/// Any existing TweenAlpha is destroyed first so that only the newly added fade drives the
	/// alpha.
	/// </summary>
	private void PanelOutIn(string panelName,string obj_name ,bool isIn, float time)
	{
		GameObject child = gameObject.transform.Find("Camera/"+panelName+"/"+obj_name).gameObject;
		TweenAlpha t_alpha = child.gameObject.GetComponent<TweenAlpha>();
		t_alpha = child.gameObject.GetComponent<TweenAlpha>();
		if( t_alpha != null )
		{
			GameObject.Destroy( t_alpha );
		}
		
		if( isIn )
		{
			t_alpha = child.gameObject.AddComponent<TweenAlpha>();
			t_alpha.from = 0;
			t_alpha.to = 1;
			t_alpha.method = UITweener.Method.Linear;
			t_alpha.style = UITweener.Style.Once;
			t_alpha.duration = time;
			t_alpha.animationCurve = mTweenCurve;
		}
		else
		{
			t_alpha = child.gameObject.AddComponent<TweenAlpha>();
			t_alpha.from = 1;
			t_alpha.to = 0;
			t_alpha.method = UITweener.Method.Linear;
			t_alpha.style = UITweener.Style.Once;
			t_alpha.duration = time;
			t_alpha.animationCurve = mTweenCurve;	
		}
	}
	/// <summary>
	/// With isIn true it adds a 0.05 s ping-pong move, a 0.05 s shrink from ten times size and a
	/// 0.1 s fade in. With isIn false it only removes the existing TweenPosition.
	/// </summary>
	private void PanelFarNearMove(string panelName, bool isIn ,string obj_name,Vector3 start, Vector3 end)
	{
		GameObject panel =  gameObject.transform.Find("Camera/"+panelName).gameObject;
		GameObject child = panel.transform.Find(obj_name).gameObject;
		TweenPosition t_position = child.GetComponent<TweenPosition>();
		if( t_position != null )
		{
			GameObject.Destroy( t_position );
		}
		
		if( isIn )
		{
			t_position = child.AddComponent<TweenPosition>();
			t_position.method = UITweener.Method.Linear;
			t_position.style = UITweener.Style.PingPong;
			t_position.from = start;
			t_position.to = end;
			t_position.duration = 0.05f;
			t_position.animationCurve = mTweenCurve;
			t_position.transform.localPosition = t_position.from;
		}
		TweenScale t_scale = child.GetComponent<TweenScale>();
		t_scale = null;
		if( t_scale != null )
		{
			GameObject.Destroy( t_scale );
		}
		if( isIn )
		{
			t_scale = child.AddComponent<TweenScale>();
			t_scale.method = UITweener.Method.Linear;
			t_scale.style = UITweener.Style.Once;
			t_scale.from = new Vector3(10,10,1);
			t_scale.to = Vector3.one;
			t_scale.duration = 0.05f;
			t_scale.animationCurve = mTweenCurve;
		}
		if( isIn )
		{
			PanelOutIn (panelName,obj_name, true,0.1f);
		}
	}
	
	/// <summary>
	/// Formats seconds as mm:ss, adding an hh: prefix when showHour is set or the time reaches an
	/// hour. For example, 3725 gives 1 hour, 2 minutes and 5 seconds, so "01:02:05" either way, and
	/// 125 with showHour false gives "02:05". Hours of 10 or more print without padding.
	/// </summary>
	public static string GetTextBySeconds( int seconds, bool showHour )
	{
		int hours = seconds / 3600;
		int mins = ( seconds - hours * 3600 ) / 60;
		int secs = seconds - hours * 3600 - mins * 60;
		string strTime = string.Empty;
		if (hours < 10)
		{
			if (hours > 0 || showHour) strTime = strTime + "0" + hours + ":";
		}
		else
		{
			strTime = strTime + hours + ":";
		} 
		
		if (mins < 10)
		{
			strTime = strTime + "0" + mins + ":";
		}
		else 
		{
			strTime = strTime + mins + ":";
		}
		
		if (secs < 10)
		{
			strTime = strTime + "0" + secs;
		}
		else
		{
			strTime += secs;
		}  
		
		return strTime;
	}
}
