/*
 * Damage bonus effect that adds propertyvalue to the percent bonus of the owner's attacks once for
 * each listed buff effect the target carries.
 */
using UnityEngine;
using System.Collections.Generic;

class SpecialBuffDamageEff : BuffEffect
{
	List<int> m_StructList = new List<int>();

	int m_DamageChangePer;

	public SpecialBuffDamageEff()
	{
	}

	public override void onBuffBegin()
	{
		base.onBuffBegin();
		m_Owner.addDamageAdditionalFunc( onDamage );
	}

	protected override void parseParam( localItem tableData )
	{
		base.parseParam(tableData);
		// propertyid is a comma separated id list; zero entries and duplicates are dropped, so the
		// default "0" leaves the list empty.
		string bufferIdList = tableData.getByColumnName( "propertyid", "0" );
		string[] tmpList = bufferIdList.Split( new string[] { "," }, System.StringSplitOptions.None );
		foreach( string tmp in tmpList )
		{
			int tmpId = System.Convert.ToInt32( tmp );
			if( tmpId == 0 || m_StructList.Contains( tmpId ) )
				continue;

			m_StructList.Add( tmpId );
		}

		m_DamageChangePer = System.Convert.ToInt32( tableData.getByColumnName( "propertyvalue", "0" ) );
	}

	public override void onBuffEnd()
	{
		m_Owner.removeDamageAdditionalFunc( onDamage );
		base.onBuffEnd();
	}

	public void onDamage( Character attacker, Character beAttack, ref FallenTitan.postAttack attackInfo )
	{
		if( attacker != m_Owner )
		{
			return;
		}

		// Bonuses stack per match: ids 3 and 7 both present with a value of 10 add 20.
		foreach( int tmp in m_StructList )
		{
			if( beAttack.hasBuffEff( tmp ) )
			{
				attackInfo.percentAddation += m_DamageChangePer;
			}
		}
	}
}
