/*
 * Builds and drives an on-screen limited challenge panel for a normal stage from a server task.
 * The constructor prepares the finish-result message and starts loadObj on the scene manager.
 * loadObj picks the challenge kind from the task's limits, loads and places the panel prefab, and
 * registers either an event handler or a timer callback. The handlers count combos, hits or lost
 * health, switch the goal label once the limit is passed and write their totals into m_result.
 * NormalFb reads m_result at battle end, and destory unregisters the event handlers.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

public class Limited_dutyForNormalFb
{
    private enum DutyType
    {
        Attack_Monster = 0,
        Find_Goods = 1,
        Combo = 2,
        Attacked = 3,
        Blood = 4,
		Limited= 5,
		Score = 6,
    }

    private uint m_neednum;//限时任务参数现有参数类型
	public Test testtime;
    private GameObject m_Object;
    public PBMessage.GMTask m_task;
    
    private Transform find_num;
    private ImageNum m_imagenum;
    
    private UILabel label;
    private string Time_value = string.Empty;
    private int Be_Attacked = 0;
    private int BloodDecrease = 0;
    
    private DutyType m_type;
    private int M_Max_combo = 0;
    public PBMessage.GM_FBFinishResult m_result;
    
    public Limited_dutyForNormalFb(GameObject parent, PBMessage.GMTask task)
    {
       m_task = new PBMessage.GMTask();
       m_task = task;
       m_result = new PBMessage.GM_FBFinishResult();
       // The stage id comes from the current battle singleton, so a battle must already exist when
       // this runs.
       m_result.fbid = (uint)BattleBase.singleton().fbId;
       // This class is not a MonoBehaviour, so the coroutine runs on the scene manager; label,
       // find_num, m_imagenum and testtime stay null until loadObj reaches them.
       FTSceneManager.GetManager().StartCoroutine(loadObj(parent,task));
    }
    
    /// <summary>
    /// Removes the challenge's event handlers; the stage calls it when it ends.
    /// </summary>
    public void destory()
    {
        ClientEvent.singleton().unregisterEvent(EventId.LocalPlayerCombo, UpdateCombo);
        ClientEvent.singleton().unregisterEvent(EventId.BeAttack, UpdateAttacked);
        ClientEvent.singleton().unregisterEvent(EventId.HpChange, UpdateAttacked);
    }
    
    IEnumerator loadObj(GameObject parent, PBMessage.GMTask task)
    {
		Helper.Log("" + task.m_HurtLimit + "   task.m_HurtLimit" + task.m_ComboTimeLimit + "   task.m_ComboTimeLimit "
		           + task.m_BeAttackLimit + " task.m_BeAttackLimit" + task.m_TimeLimitStart + " task.m_TimeLimitStart ");
		// Only the first positive limit counts, in the order hurt, combo, be-attacked, time: a
		// task with hurt 0, combo 20 and be-attacked 5 becomes a Combo challenge needing 20, and
		// the be-attacked limit is ignored.
		if(task.m_HurtLimit>0)
		{
		m_type = DutyType.Blood;
		m_neednum=task.m_HurtLimit;
		}
		else if(task.m_ComboTimeLimit>0)
		{
		m_type = DutyType.Combo;
		m_neednum=task.m_ComboTimeLimit;
		}
		else if(task.m_BeAttackLimit>0)
		{
		m_type = DutyType.Attacked;
		m_neednum=task.m_BeAttackLimit;
		}
		else if(task.m_TimeLimitStart>0)
		{
		m_type = DutyType.Limited;
		m_neednum=task.m_TimeLimitStart;
		// The formatted text and the raw limit are both handed to the timer component in the
		// Limited case below.
		Time_value=FTFunctionClass.ChangeTime((int)m_neednum);
		}
		else
		{
		// With no positive limit the coroutine stops before loading anything, so no panel appears
		// and no handler is registered.
		Helper.LogError("LimitedDuty Error !");
		yield break;
		}
		
        GameObject obj = Resources.Load("ui/scene_fb_battle/limited duty") as GameObject;
        if( obj == null) 
        {
            Helper.LogError("limited duty error!limited duty.prefab not exists");
            yield break;
        }
        
        m_Object = Object.Instantiate(obj) as GameObject;
        m_Object.name = "limited duty";
        // The panel is parented to the given object, then rotation, scale and position are reset
        // so they are local to that parent.
        m_Object.transform.parent = parent.transform;
		testtime = m_Object.transform.Find("Time").GetComponent<Test>();
        m_Object.transform.localRotation = Quaternion.identity;
        m_Object.transform.localScale = Vector3.one;
        m_Object.transform.localPosition = new Vector3(300f,-40f,0.0f);
        
        // Gives the whole panel hierarchy the parent's layer.
        ZalveFen.GTSceneManager.SetLayerRecursively(m_Object, parent.layer);
		
		Transform show_obj = m_Object.transform.Find("Sprite blood");
		
		if(show_obj == null)
		{
			Helper.LogError("Can't find gameobject.Limited_dutyForNormalFb error");
			yield break;
		}
        UISprite showsprite = show_obj.GetComponent<UISprite>();
        string spritename = string.Empty;
        string label_content = string.Empty;
		Transform find_label = m_Object.transform.FindChild("Label goal");
        find_num = m_Object.transform.Find("nownum");
		m_imagenum = find_num.GetComponent<ImageNum>();
		// The count display stays hidden until the first matching event arrives.
		find_num.gameObject.SetActive(false);
		Transform find_time = m_Object.transform.Find("Time");
        
        switch(m_type)
        {
		case DutyType.Attack_Monster:
			if(find_label.gameObject.activeSelf)
				find_label.gameObject.SetActive(false);
			Helper.LogError("LimitedDuty error! There is no such duty in normalfb");
			break;
		case DutyType.Find_Goods:
			if(find_label.gameObject.activeSelf)
				find_label.gameObject.SetActive(false);
			Helper.LogError("LimitedDuty error! There is no such duty in normalfb");
			break;
		case DutyType.Combo:
			spritename = "combo";
			if(!find_label.gameObject.activeSelf)
                find_label.gameObject.SetActive(true);
			label_content = Localization.Localize("limited duty -1")+m_neednum.ToString()+")";
			find_time.gameObject.SetActive(false);
			// Each registration here is paired with an unregister in destory.
			ClientEvent.singleton().registerEvent(EventId.LocalPlayerCombo, new ClientEvent.EventDelegate(UpdateCombo));
			break;
		case DutyType.Attacked:
			spritename = "attacked";
			if(!find_label.gameObject.activeSelf)
                find_label.gameObject.SetActive(true);
            find_time.gameObject.SetActive(false);
			// The goal text is assembled from localized pieces with the limit number placed
			// between them.
			label_content = Localization.Localize("limited duty -1") + Localization.Localize("limited duty 0") + m_neednum.ToString() + Localization.Localize("limited duty 1");
			ClientEvent.singleton().registerEvent(EventId.BeAttack, new ClientEvent.EventDelegate(UpdateAttacked));
			break;
		case DutyType.Blood:
			spritename = "blood";
			if(!find_label.gameObject.activeSelf)
                find_label.gameObject.SetActive(true);
			find_time.gameObject.SetActive(false);
			
			label_content = Localization.Localize("limited duty -1") + Localization.Localize("limited duty 0")+m_neednum.ToString()+")";
			// Lost health comes from HpChange but goes through the same handler as hits;
			// UpdateAttacked branches on m_type.
			ClientEvent.singleton().registerEvent(EventId.HpChange, new ClientEvent.EventDelegate(UpdateAttacked));
			break;
		case DutyType.Limited:
			spritename = "duty";
			if(!find_label.gameObject.activeSelf)
                find_label.gameObject.SetActive(true);
			label_content=Localization.Localize("limited duty 4");
			find_time.gameObject.SetActive(true);
			// The timer calls ShowFailedLimited back, and the limit is passed with its formatted
			// text.
			testtime.RegisterLimited(ShowFailedLimited);
			testtime.SetTimeString(Time_value,(int)m_neednum);
			break;
		case DutyType.Score:
			if(find_label.gameObject.activeSelf)
				find_label.gameObject.SetActive(false);
			Helper.LogError("LimitedDuty error! There is no such duty in normalfb");
			break;
        }

        // For the kinds that log an error, spritename is still empty here.
        showsprite.spriteName = spritename;
        showsprite.MakePixelPerfect();
        
        label = find_label.GetComponent<UILabel>();
        label.text = label_content;
    }
	
	/// <summary>
	/// Ignores combos of other characters. The shown number is the current combo, while comborank
	/// keeps the highest seen: combos 12 then 5 leave comborank at 12. With a limit of 20, a combo
	/// of 20 does not change the label but 21 does, since the test is strictly greater.
	/// </summary>
	private void UpdateCombo(EventId eve, EventBase eveData)
	{
		if (eveData.ch.id == FTPlayerLocal.roleInfo.m_RoleID) 
		{
			
		    find_num.gameObject.SetActive(true);
            CharacterIntEvent e = (CharacterIntEvent)eveData;
			int data = e.i;
			m_imagenum.setNum(data);
			if(data>M_Max_combo)
			{
			M_Max_combo=data;
			}
			if(data>m_neednum)
			{
			label.text = Localization.Localize("limited duty 3");
			}
			m_result.comborank =(uint) M_Max_combo;
        }
	}	
	
	/// <summary>
	/// Blood challenges count only negative damage, subtracted so the total grows: damage -30 then
	/// -45 gives 75. The other kind adds one for every hit. Both switch the label only once the
	/// total is strictly above the limit.
	/// </summary>
	private void UpdateAttacked(EventId eve, EventBase eveData)
	{
		if (eveData.ch.id == FTPlayerLocal.roleInfo.m_RoleID) 
		{
			find_num.gameObject.SetActive(true);
            DamageEvent e = (DamageEvent)eveData;
			
			if(m_type==DutyType.Blood)
			{
			if(e.damage<0)
			{
			BloodDecrease=BloodDecrease-e.damage;
			m_imagenum.setNum(BloodDecrease);
			if(BloodDecrease>m_neednum)
			{
			label.text = Localization.Localize("limited duty 2");
			}
			m_result.hurtrank =(uint) BloodDecrease;
			}
			}
			else
			{
			Be_Attacked++;
			m_imagenum.setNum(Be_Attacked);
			if(Be_Attacked>m_neednum)
			{
			label.text = Localization.Localize("limited duty 2");
			}
			m_result.beattackrank =(uint) Be_Attacked;
			}
			
			
        }
	}
	/// <summary>
	/// Shows the same localized text the hit and health handlers show once their limit is passed.
	/// </summary>
	private void ShowFailedLimited()//当限时任务失败时执行的回调函数.
	{
		label.text = Localization.Localize("limited duty 2");
	}	
}
