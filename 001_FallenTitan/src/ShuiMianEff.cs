/*
 * While the buff lasts, the owner has the BS_NoControler and BS_Steel states. m_CurrentTime counts
 * seconds in update, and a hit taken after more than m_EffTime removes the owner's buff with this
 * effect's buff id.
 */
using UnityEngine;

class ShuiMianEff : BuffEffect {
	private float m_CurrentTime;
	
	private readonly float m_EffTime = 1;
	
	public ShuiMianEff()
	{
	}
	
	protected override void parseParam (localItem tableData)
	{
		base.parseParam (tableData);
	}
	
	private void onBeattack(EventId eveId, EventBase data)
	{
		if(m_CurrentTime == -1)
		{
			return;
		}
		// Hits within the first second are ignored: a hit at 0.5 s does nothing, while one at 1.2
		// s ends the buff.
		if(m_CurrentTime <= m_EffTime)
		{
			return;
		}
		m_Owner.removeBuff(m_BuffId);
	}
	
	public override void update ()
	{
		base.update ();
		
		m_CurrentTime += Time.deltaTime;
	}
	
	public override void onBuffBegin ()
	{
		base.onBuffBegin ();
		
		m_Owner.addBodyState(BodyState.BS_NoControler, this.ToString() + this.GetHashCode());
		m_Owner.addBodyState(BodyState.BS_Steel, this.ToString() + this.GetHashCode());
		ClientEvent.singleton().registerEvent(EventId.BeAttack, new ClientEvent.EventDelegate(onBeattack), m_Owner);
	}
	
	public override void onBuffEnd ()
	{
		m_Owner.removeBodyState(BodyState.BS_NoControler, this.ToString() + this.GetHashCode());
		m_Owner.removeBodyState(BodyState.BS_Steel, this.ToString() + this.GetHashCode());
		ClientEvent.singleton().unregisterEvent(EventId.BeAttack,  new ClientEvent.EventDelegate(onBeattack));

		base.onBuffEnd ();
	}
}
