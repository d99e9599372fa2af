using UnityEngine;

/// <summary>
/// 减速BuffEff
/// </summary>
class JianSuEff : BuffEffect
{

	/// <summary>
	/// Holds no logic of its own; all its behaviour comes from BuffEffect.
	/// </summary>
	public JianSuEff()
	{
	}
}
