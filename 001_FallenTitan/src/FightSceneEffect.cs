/*
 * Holds no state or behaviour; its only member is an empty constructor.
 */
using UnityEngine;

class FightSceneEffect
{
	public FightSceneEffect()
	{
	}
}
