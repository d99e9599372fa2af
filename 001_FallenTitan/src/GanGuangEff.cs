/*
 * Both overrides only call the base, so the effect adds no behavior.
 */
using UnityEngine;
/// <summary>
/// 致盲
/// </summary>
class GanGuangEff : BuffEffect {
	
	public GanGuangEff()
	{
	}
	
	public override void onBuffBegin ()
	{
		base.onBuffBegin ();
	}
	
	public override void update ()
	{
		base.update ();
	}
}
