using UnityEngine;
/// <summary>
/// 感电
/// </summary>
class GanDianEff : BuffEffect {
	public GanDianEff()
	{
	}
}
