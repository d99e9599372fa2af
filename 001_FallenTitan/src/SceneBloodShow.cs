/*
 * Draws a monster's health as two scaled bars. top jumps to the new health on each HpChange event,
 * while mid shrinks toward it at 50 units per second and calls a registered callback when it
 * catches up. setOwner must run before Start, which reads the monster's details.
 */
using UnityEngine;
using FallenTitan;

public class SceneBloodShow : MonoBehaviour {
	
	public delegate void ChangeEndDel();
	
	private enum BloodType
	{
		buttom = 0,
		mid = 1,
		top = 2
	}
	
	private readonly float m_ChangeSpeed = 50.0f;
	private ChangeEndDel m_ChangeEndDel = null;
	Monster m_Monster = null;
	float m_Length;
	
	bool m_IsChange = false;
	
	Transform m_Top;
	Transform m_Mid;
	
	public SceneBloodShow()
	{
		
	}
	
	// Use this for initialization
	void Start () {
		if (m_Monster.details == null)
			return;
		m_Length = 76.0f;
		ClientEvent.singleton().registerEvent(EventId.HpChange, onHpChange, m_Monster);
		// Health is capped at full and scaled to 76 units; 30 of 60 hp gives 38.
		float bloodPercent = (float)m_Monster.details.hp/(float)m_Monster.details.maxHp;
		if (bloodPercent > 1.0f)
		{
			bloodPercent = 1.0f;
		}
		float xScale = bloodPercent*m_Length;
		m_Top = transform.Find("top");
		m_Mid = transform.Find("mid");
		
		if (xScale == 0.0f)
		{
			xScale = 0.00001f;
		}
		m_Top.localScale = new Vector3(xScale, m_Top.localScale.y, m_Top.localScale.z);
		m_Mid.localScale = new Vector3(xScale, m_Mid.localScale.y, m_Mid.localScale.z);		
	}
	
	// Update is called once per frame
	void Update () {
		if (!m_IsChange)
			return;
		float mid_xScale = m_Mid.localScale.x - Time.deltaTime*m_ChangeSpeed;
		// mid only moves down: if health rose so that mid is below top, it snaps to top on the
		// first frame. Going from 76 to 38 at 50 per second takes 0.76 s.
		if (mid_xScale <= m_Top.localScale.x)
		{
			mid_xScale = m_Top.localScale.x;
			if (m_ChangeEndDel != null && m_ChangeEndDel.Target != null && m_ChangeEndDel.Target.ToString () != "null")
			{
				m_ChangeEndDel();
			}
			m_IsChange = false;
		}
		m_Mid.localScale = new Vector3(mid_xScale, m_Mid.localScale.y, m_Mid.localScale.z);
	}
	
	public void registerChangeEnd(ChangeEndDel del)
	{
		// Only one callback is kept. It runs at once when no change is in progress.
		m_ChangeEndDel = null;
		if (!m_IsChange)
			del();
		else
			m_ChangeEndDel = del;
		
	}
	public void setOwner(Monster owner)
	{
		m_Monster = owner;
	}
	
	private void onHpChange(EventId eveId, EventBase eveData)
	{
		float bloodPercent = (float)m_Monster.details.hp/(float)m_Monster.details.maxHp;
		if (bloodPercent > 1.0f)
		{
			bloodPercent = 1.0f;
		}
		float xScale = bloodPercent*m_Length;
		if (xScale == 0.0f)
		{
			xScale = 0.00001f;
		}
		m_Top.localScale = new Vector3(xScale, m_Top.localScale.y, m_Top.localScale.z);
		m_IsChange = true;
	}
}
