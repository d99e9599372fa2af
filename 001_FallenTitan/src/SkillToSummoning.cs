/*
 * Summon-on-skill effect: while the buff runs, every skill motion from RMT_Skill_1 up to
 * RMT_SkillEnd calls onSkillTrigger at its 0 event point. Each call must pass a cooldown and a
 * chance roll, kills the summon with the largest existTime when the owner already has
 * max_repeat_times living summons of this type, then picks a nearby grounded point and either asks
 * the server for the new character or, in a local battle, adds it directly.
 */
using UnityEngine;
using FallenTitan;
using System.Collections.Generic;

/// <summary>
/// 技能召唤
/// </summary>
class SkillToSummoning : BuffEffect
{
	/// <summary>
	/// 触发概率
	/// </summary>
	int m_Percent = 0;

	/// <summary>
	/// 触发CD
	/// </summary>
	float m_Cd = 0f;

	/// <summary>
	/// 召唤物类型
	/// </summary>
	int m_TypeId = 0;

	/// <summary>
	/// 存在时间
	/// </summary>
	float m_ExistTime = 0f;

	/// <summary>
	/// 最后召唤时间
	/// </summary>
	float m_LastSummoningTime = 0f;

	/// <summary>
	/// 0 means no cap on living summons.
	/// </summary>
	int m_MaxCount = 1;

	public SkillToSummoning()
	{
	}

	public override void onBuffBegin()
	{
		base.onBuffBegin();

		// 增加技能释放事件监听
		for( RoleMotionType moType = RoleMotionType.RMT_Skill_1;
            moType != RoleMotionType.RMT_SkillEnd; moType++ )
		{
			// The loop relies on the skill motions being consecutive enum values up to
			// RMT_SkillEnd, which itself is excluded.
			m_Owner.getAnim().addAnimEvent( moType, 0f, onSkillTrigger );
		}
	}

	public override void onBuffEnd()
	{
		for( RoleMotionType moType = RoleMotionType.RMT_Skill_1;
		    moType != RoleMotionType.RMT_SkillEnd; moType++ )
		{
			m_Owner.getAnim().removeAnimEvent( moType, 0f, onSkillTrigger );
		}
		base.onBuffEnd();
	}

	protected override void parseParam( localItem tableData )
	{
		base.parseParam(tableData);
		m_Percent = tableData.getByColumnName( "trigger_chance", 0 );
		m_Cd = tableData.getByColumnName( "cd", 0 );
		m_TypeId = System.Convert.ToInt32( tableData.getByColumnName( "propertyid", "0" ) );
		m_MaxCount = tableData.getByColumnName( "max_repeat_times", 0 );
		m_ExistTime = tableData.getByColumnName( "keep_time", 0 );
	}

	/// <summary>
	/// foreachCharacter callback: data is the list being filled, and only living summons of this
	/// owner with m_TypeId are added.
	/// </summary>
	private void getAllSummon( Character ch, object data )
	{
		List<Summoning> allNodes = data as List<Summoning>;

		if( ch.type != CharacterType.CT_Summoning )
			return;
		Summoning thisSummon = ch as Summoning;

		if( thisSummon.summoner != m_Owner )
			return;

		if( thisSummon.typeId != m_TypeId )
			return;

		if( thisSummon.hasBodyState( BodyState.BS_Die ) )
			return;

		allNodes.Add( thisSummon );
	}


	/// <summary>
	/// 触发召唤
	/// </summary>
	private void onSkillTrigger( RoleMotionType motion, float time )
	{
		if( m_BuffId == 0 )
		{
			return;
		}

		// A last time of 0 means nothing was summoned yet, so the cooldown is skipped; otherwise
		// at least m_Cd seconds must have passed.
		if( m_LastSummoningTime != 0 && Time.time - m_LastSummoningTime < m_Cd )
			return;

		int percent = Random.Range( 0, 10000 );
		// Rolls 0 to 9999 pass at or below trigger_chance, so 10000 always summons and 0 passes
		// only on a roll of 0.
		if( percent > m_Percent )
		{
			return;
		}

		if( m_MaxCount != 0 )
		{
			List<Summoning> allSummon = new List<Summoning>();
			FTCharacterManager.GetManager().foreachCharacter( getAllSummon, allSummon );
			// At the cap one existing summon is killed so the new one takes its place.
			if( allSummon.Count >= m_MaxCount )
			{
				Summoning oldest = null;
				foreach( Summoning tmp in allSummon )
				{
					if( oldest == null )
					{
						oldest = tmp;
					}
					else
					{
						// The largest existTime wins, and >= lets later entries win ties.
						if( tmp.existTime >= oldest.existTime )
						{
							oldest = tmp;
						}
					}

				}

				if( oldest != null )
				{
					oldest.gotoDie( true );
				}
			}
		}

		// 如果召唤的是怪物，那么不许漏写怪物的名字
		PBMessage.GM_RoleEntryInfo info = new PBMessage.GM_RoleEntryInfo();
		PBMessage.GM_BattleRoleInfo fullInfo = null;
		info.id = 0;
		info.moveSpeed = 10000;
		Vector3 pos = getSummonPos();
		// The world point is converted to server coordinates before going into the entry info.
		Vector2 testPos = FTCharacterManager.GetManager().PosWorldToServer( pos );
		info.posX = testPos.x;
		info.posy = testPos.y;
		info.sceneID = FTSceneManager.GetManager().getMainScene().id;
		info.standPoint = m_Owner.standPoint;
		info.type = 6; //召唤怪物
		info.typeId = m_TypeId;
		info.summonerType = (int)m_Owner.type;
		info.summonerId = m_Owner.id;
		info.name = string.Empty;
		info.id = 0;
		info.existsTime = (int)m_ExistTime;

		// Online battles only ask the server to create the summon; local battles fill in the
		// monster data themselves, set its camp to the owner's, and add the character through a
		// coroutine on the scene manager.
		if( !BattleBase.localBattle() )
		{

			FTClientManager.GetManager().SendProtoBuf<PBMessage.GM_RoleEntryInfo>( GameMessage.GM_CLIENT_NOTIFY_BATTLE_NEW_CHARACTER, info );
		}
		else
		{
			Character.getLocalMonsterDetails( m_TypeId, out fullInfo );
			if( fullInfo != null )
			{
				info.name = fullInfo.name;
				fullInfo.camps = m_Owner.standPoint;
				info.fullInfo.Add( fullInfo );
			}
			FTSceneManager.GetManager().StartCoroutine( FTCharacterManager.GetManager().addCharacter( info ) );
		}

		// The cooldown starts once the request is made, whichever branch ran.
		m_LastSummoningTime = Time.time;
	}

	/// <summary>
	/// Tries up to 30 random points whose x and z offsets from the owner are each between 1.2 and 5
	/// units either way, keeping the first one ComputeCharacterPosY gives a non-zero height; after
	/// 30 misses it returns the owner's own position.
	/// </summary>
	private Vector3 getSummonPos()
	{
		bool findPos = false;
		Vector3 resPos = Vector3.zero;
		int tryCount = 0;
		while( !findPos && tryCount < 30 )
		{
			float spaceX = 0;
			// Re-rolls until the offset exceeds 1.2, keeping the summon off the owner's spot.
			while( Mathf.Abs( spaceX ) <= 1.2f )
				spaceX = Random.Range( -5f, 5f );
			resPos = m_Owner.pos;
			resPos.x += spaceX;

			float spaceZ = 0;
			while( Mathf.Abs( spaceZ ) <= 1.2f )
				spaceZ = Random.Range( -5f, 5f );
			resPos.z += spaceZ;
			resPos.y = 0;

			resPos = FTCharacterManager.GetManager().ComputeCharacterPosY( resPos );
			// A height of 0 is taken as no ground found.
			if( resPos.y != 0 )
			{
				findPos = true;
			}
			else
			{
				tryCount++;
			}
		}
		if( tryCount >= 30 )
		{
			return m_Owner.pos;
		}
		return resPos;
	}
}
