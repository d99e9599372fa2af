/*
 * Once the summed frame time reaches one second, shows how many frames ran in that window on the
 * Frame label and the server timer's latency on the Ping label, then starts a new window.
 */
using UnityEngine;

public class FramePingShow : MonoBehaviour {

	UILabel m_Frame;
	UILabel m_Ping;

		
	float m_TimeKeep;
	int m_FrameCount;

	void Start () 
	{
		m_Frame = transform.Find("Frame").GetComponent<UILabel>();
        m_Ping = transform.Find("Ping").GetComponent<UILabel>();
	}
	
	void Update () 
	{
		m_TimeKeep += Time.deltaTime;
		
		m_FrameCount++;
		if(m_TimeKeep>=1.0f)
		{
			if(m_Frame != null)
			{
				m_Frame.text = "帧率="+m_FrameCount;
				m_FrameCount = 0;
			}
			
			if(m_Ping!=null)
			{
                m_Ping.text = "延时=" + FallenTitan.FTServerTimer.Instance().latency;
			}
			m_TimeKeep = 0.0f;
		}
	}
}
