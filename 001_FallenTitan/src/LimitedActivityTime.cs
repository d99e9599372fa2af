/*
 * Shows a countdown on this object's UILabel. Each frame while m_start is set, it subtracts the
 * time since m_begintime from m_time seconds. It then writes only the largest non-zero unit,
 * followed by an opening or closing text chosen by ActivityStart. Callers set these values through
 * the properties and set m_start, and the countdown clears m_start itself once it reaches zero.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using PBMessage;
using FallenTitan;

public class LimitedActivityTime : MonoBehaviour {

	private bool m_isstart;
	public bool m_start;
	private long m_time;
	private float m_begintime;
	private List<GM_TimeLimit> m_timelist;
	public UILabel m_label;
	public bool ActivityStart
	{
		get{return m_isstart;}
		set{m_isstart=value;}

	}
	public long SetSeconds
	{
		set{m_time=value;}
	}
	public float BeginTime
	{
		set{m_begintime=value;}
	}
	public List<GM_TimeLimit> SetTimeList
	{
		set{m_timelist = value;}
	}
	void Start () {
		// Overwrites any BeginTime set before Start runs, so a newly added component counts from
		// its first frame.
		m_begintime=Time.time;
		m_label=transform.GetComponent<UILabel>();
	}
	
	// Update is called once per frame
	void Update () {

		if(m_start)
		{
			// With m_time 100 and 30 seconds elapsed, 70 remains; the result is clamped so it
			// never shows negative values.
			float time =(float)m_time-(Time.time-m_begintime);
			if(time<=0)
			{
				time=0;
			}
			SetLabelShow(time,m_isstart);
		}
	}
	private void Reset()
	{
		if(m_timelist!=null)
		{
			m_isstart=false;
			DateTime currentTime = FTServerTimer.Instance().getServerDataTime();
			DateTime startTime =  System.TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
			long totalSeconds = (long)(currentTime - startTime).TotalSeconds;
			for(int i=0;i<m_timelist.Count;i++)
			{
				GM_TimeLimit gm=m_timelist[i];
				if(totalSeconds>gm.starttime && totalSeconds<gm.endtime)
				{
					m_isstart=true;
				}
			}
			m_time=LimitedActivityManager.GetManager().Getdurtime(m_timelist,totalSeconds,m_isstart);
		}
	}
	private void SetLabelShow(float seconds,bool isstart)
	{
		if (m_label != null)
		{
			// 90061 seconds gives 1 day, 1 hour, 1 minute, 1 second, and only "1" with the day
			// text is shown.
			int day = (int)seconds / 24/3600;
			int hour = (int)(seconds -day*3600*24) / 3600;
			int minute = (int)(seconds - day*3600*24 - hour * 3600) / 60;
			int second = (int)(seconds - day*3600*24 - hour * 3600 - minute * 60);
			string statrts=string.Empty;
			string prefixString = string.Empty;
			if(!isstart)
			{
				statrts=Localization.Localize("activity_open");
			}
			else
			{
				statrts=Localization.Localize("activity_close");
				prefixString = "[00FF00]";
			}
			if(day>0)
			{
				m_label.text = prefixString + day.ToString()+Localization.Localize("daylater")+statrts;
			}
			else if(hour>0)
			{
				m_label.text = prefixString + hour.ToString()+Localization.Localize("hourlater")+statrts;
				
			}
			else if(minute>0)
			{
				m_label.text = prefixString + minute.ToString()+Localization.Localize("minutelater")+statrts;
			}
			else if(second>=0)
			{
				m_label.text = prefixString + second.ToString()+Localization.Localize("secondslater")+statrts;
			}
			// Exact zero happens only through the clamp above, which stops further updates.
			if(seconds == 0f)
			{
				m_start=false;
			}
		}
	}
}
