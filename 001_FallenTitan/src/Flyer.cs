/*
 * Spawns and drives a flyer object whose behaviour comes from plug components. prepare reads an
 * XML element to name the flyer, set its lifetime, optionally add a trigger collider and add one
 * plug per child element that passes the owner's skill filters; clone instead copies those
 * settings from an already prepared flyer. init then places the flyer relative to a target and
 * leaves it inactive. Once running, Update starts time-based plugs and ends the flyer after its
 * keep time, while hit, hitJudge and physics contacts fire moments that run registered callbacks
 * and start moment-bound plugs.
 */
using UnityEngine;
using FallenTitan;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

public class Flyer : MonoBehaviour
{

	/// <summary>
	/// Plugs in XML order, or in component order after clone; Update scans them every frame for
	/// time-based starts.
	/// </summary>
	List<FlyerPlug> m_Plugs = new List<FlyerPlug>();

	List<FlyerPhysicCollider> m_PhysicColliders = new List<FlyerPhysicCollider>();

	/// <summary>
	/// Callbacks per moment, run in registration order before the moment-bound plugs in
	/// onMomentTrigger.
	/// </summary>
	Dictionary<FlyerMoment, List<delFlyerPlugCallBack>> m_FlyerPlugsData = new Dictionary<FlyerMoment, List<delFlyerPlugCallBack>>();
	/// <summary>
	/// Plugs bound to a given moment; onMomentTrigger still filters them by state and time window
	/// before starting them.
	/// </summary>
	Dictionary<FlyerMoment, List<FlyerPlug>> m_FlyerMomentData = new Dictionary<FlyerMoment, List<FlyerPlug>>();

	/// <summary>
	/// Seconds since Start or init, compared against plug begin and end times and against
	/// m_KeepTime.
	/// </summary>
	private float m_Time = 0;

	Character m_Owner;

	GameObject m_Parent;

	/// <summary>
	/// Lifetime in seconds from the keepTime attribute; Update calls end once m_Time reaches it.
	/// </summary>
	float m_KeepTime;
	/// <summary>
	/// 是否需要物理碰撞
	/// </summary>
	bool m_IsPhysicCollision = false;

	public bool phyicCollision
	{
		get
		{
			return m_IsPhysicCollision;
		}
	}

	/// <summary>
	/// Plug types kept only when the owner is the local player; parseXml destroys them for any
	/// other owner.
	/// </summary>
	static Type[] s_LocalPlayerPlug = {
		typeof( FlyerVibrationPlug )
	};
	/// <summary>
	/// 由XML数据配置Flyer
	/// </summary>
	public void prepare( XmlElement xmlData, Character owner )
	{
		// m_Owner has to be set before parseXml, which reads the owner's skills to filter plugs.
		m_Owner = owner;
		parseXml( xmlData );

		// Moves the whole hierarchy, including any collider parseXml added, onto the flyer trigger
		// layer.
		ZalveFen.GTSceneManager.SetLayerRecursively( gameObject, (int)LayerType.LT_FlyerTrigger );
	}

	/// <summary>
	/// 克隆对象
	/// </summary>
	public void clone( Flyer source, Character owner )
	{
		m_Owner = owner;
		m_KeepTime = source.m_KeepTime;
		m_Parent = source.m_Parent;
		// Reuses collider components already on this object and points each at this flyer instead
		// of creating new ones.
		m_PhysicColliders.AddRange( GetComponents<FlyerPhysicCollider>() );
		foreach( FlyerPhysicCollider tmp in m_PhysicColliders )
		{
			tmp.init( this );
		}

		m_Plugs.AddRange( GetComponents<FlyerPlug>() );
		// Source plugs are paired by index, so this relies on both objects listing their plug
		// components in the same order.
		FlyerPlug[] SourcePlug = source.GetComponents<FlyerPlug>();
		for( int i = 0; i != m_Plugs.Count; ++i )
		{
			m_Plugs[i].clone( SourcePlug[i] );
			m_Plugs[i].registerFlyer();
		}
	}

	public void unprepare()
	{
		foreach( FlyerPlug tmp in m_Plugs )
		{
			tmp.unprepare();
		}
	}

	/// <summary>
	/// Position is the offset taken in the target's local space; forward follows the owner's facing
	/// when the target is the owner's own object, otherwise the target's forward; the extra euler
	/// rotation is then applied on top and the parent's scale is copied.
	/// </summary>
	public void init( Character owner, GameObject parent, GameObject targetObj, Vector3 offset, Vector3 rorate )
	{
		m_Owner = owner;
		m_Parent = parent;
		gameObject.transform.parent = FTSceneManager.GetManager().transform.FindChild( FlyerManager.name );
		gameObject.transform.position = targetObj.transform.TransformPoint( offset );
		if( targetObj == owner.obj )
			gameObject.transform.forward = owner.dir;
		else
			gameObject.transform.forward = targetObj.transform.forward;
		gameObject.transform.Rotate( rorate );
		gameObject.transform.localScale = parent.transform.localScale;
		gameObject.SetActive( false );
		// The clock is cleared so the plug schedule counts from zero.
		m_Time = 0;
	}

	public void Update()
	{
		m_Time += Time.deltaTime;
		for( int i = 0; i < m_Plugs.Count; i++ )
		{
			FlyerPlug plug = m_Plugs[i];
			// Only plugs with a non-negative begin time, not yet run and not bound to a moment
			// start here; moment-bound plugs wait for onMomentTrigger.
			if( plug.beginTime >= 0 && plug.state == PlugState.SPS_UnAction && plug.triggerMoment == FlyerMoment.FM_None &&  m_Time >= plug.beginTime )
			{
				// A plug that refuses to start is marked Actioned so it is not retried every
				// frame.
				if( plug.beginAble() )
					plug.begin();
				else
					plug.state = PlugState.SPS_Actioned;
			}
		}

		// Ending after the plug pass lets plugs due on the last frame still start.
		if( m_Time >= m_KeepTime )
		{
			end();
		}
	}

	public void Start()
	{
		m_Time = 0;
	}

	/// <summary>
	/// 结束当前
	/// </summary>
	public bool end()
	{
		// enabled acts as the alive flag: a second call returns false and does not hand the flyer
		// to FlyerManager again.
		if( !enabled )
			return false;

		enabled = false;
		m_Time = 0;
		gameObject.SetActive( false );
		FlyerManager.singleton().destoryFlyer( this );
		return true;
	}

	private void parseXml( XmlElement xmlData )
	{
		name = xmlData.GetAttribute( "name" );
		m_KeepTime = Convert.ToSingle( xmlData.GetAttribute( "keepTime" ) );

		// 先加载一次碰撞体数据
		if( xmlData.HasAttribute( "colliderSize" ) )
		{
			Vector3 collidersize = Helper.stringToVector3( xmlData.GetAttribute( "colliderSize" ) );
			// colliderCenter is optional; a zero centre leaves the BoxCollider's default centre.
			Vector3 collidercenter = Vector3.zero;
			if( xmlData.HasAttribute( "colliderCenter" ) )
			{
				collidercenter = Helper.stringToVector3( xmlData.GetAttribute( "colliderCenter" ) );
			}

			// 添加碰撞体组件
			addPhysicCollider( gameObject, collidersize, collidercenter );
		}


		foreach( XmlNode xmlNode in xmlData.ChildNodes )
		{
			XmlElement xmlElement = xmlNode as XmlElement;
			if( xmlElement == null )
				continue;

			string className = xmlElement.GetAttribute( "name" );

			Boolean bLoadPlug = true;


			// needSkill lists comma separated skill ids the owner must all have; one missing id
			// skips this plug.
			if( xmlElement.HasAttribute( "needSkill" ) )
			{
				string needSkill = xmlElement.GetAttribute( "needSkill" );

				string[] skillIdList = needSkill.Split( new string[] { "," }, System.StringSplitOptions.None );
				foreach( string id in skillIdList )
				{
					if( owner.hasSkill( Convert.ToInt32( id ) ) == false ) // 必须具备
					{
						bLoadPlug = false;
						break;
					}
				}

				if( bLoadPlug == false )
					continue;
			}

			// withoutSkill skips the plug if the owner has any of the listed ids.
			if( xmlElement.HasAttribute( "withoutSkill" ) )
			{
				string withoutSkill = xmlElement.GetAttribute( "withoutSkill" );

				string[] skillIdList = withoutSkill.Split( new string[] { "," }, System.StringSplitOptions.None );
				foreach( string id in skillIdList )
				{
					if( owner.hasSkill( Convert.ToInt32( id ) ) == true ) // 必须不具备
					{
						bLoadPlug = false;
						break;
					}
				}

				if( bLoadPlug == false )
					continue;
			}

			// The element's name attribute is the type name of the component to add.
			FlyerPlug plug = (FlyerPlug)gameObject.AddComponent( className );
			if( plug != null && s_LocalPlayerPlug.Contains( plug.GetType() ) && owner != FTPlayerLocal.Instance() )
			{
				Destroy( plug );
				continue;
			}

			if( plug == null )
			{
				Helper.LogError( "flyer plug create errorplug name=" + className + ",flyerlName=" + name );
				continue;
			}

			// Plugs whose init fails are logged and left out of m_Plugs.
			if( plug.init( this, xmlElement ) == false )
			{
				Helper.LogError( "flyer plug init error,flyerName=" + name + ",plugType=" + plug.GetType() );
				continue;
			}
			// Added disabled and tracked in m_Plugs, where Update and onMomentTrigger decide when
			// begin is called.
			plug.enabled = false;
			m_Plugs.Add( plug );
		}
	}

	public void hitJudge( Character toRole )
	{
		onMomentTrigger( FlyerMoment.FM_JudgeHit, toRole );
	}

	public void hit( Character toRole )
	{
		onMomentTrigger( FlyerMoment.FM_Hit, toRole );
	}

	private void onMomentTrigger( FlyerMoment moment, Character ch )
	{
		// FM_None marks plugs that start by time, so it never fires a moment.
		if( moment == FlyerMoment.FM_None )
			return;

		List<delFlyerPlugCallBack> callBackData = null;
		m_FlyerPlugsData.TryGetValue( moment, out callBackData );
		if( callBackData != null )
		{
			for( int i = 0; i < callBackData.Count; i++ )
			{
				callBackData[i]( ch );
			}
		}

		List<FlyerPlug> FlyerPlugData = null;
		m_FlyerMomentData.TryGetValue( moment, out FlyerPlugData );
		if( FlyerPlugData != null )
		{
			for( int i = 0; i < FlyerPlugData.Count; i++ )
			{
				FlyerPlug plug = FlyerPlugData[i];
				// Each plug starts at most once: anything already actioned or bound to a different
				// moment is skipped.
				if( plug.state != PlugState.SPS_UnAction || plug.triggerMoment != moment )
					continue;
				// beginTime 0 starts on any trigger; endTime 0 leaves the window open after
				// beginTime; otherwise m_Time must lie in [beginTime, endTime]. With 0.5 and 1.0,
				// a hit at 0.7 starts the plug, while one at 1.2 leaves it UnAction.
				if( plug.beginTime == 0 || ( m_Time >= plug.beginTime && plug.endTime == 0 ) ||
					( m_Time >= plug.beginTime && m_Time <= plug.endTime ) )
				{
					if( plug.beginAble() )
						plug.begin();
					else
						plug.state = PlugState.SPS_Actioned;
				}
			}
		}
	}

	public void OnDestroy()
	{
		m_Plugs.Clear();
	}

	/// <summary>
	/// FM_PhysicCollide fires only for character contacts while physic collision is switched on;
	/// touching the parent object or a landscape collider fires its own moment regardless, passing
	/// the character, which may be null.
	/// </summary>
	public void onPhysicCollide( GameObject collider )
	{
		Character commonCh = FTCharacterManager.GetManager().getCharacterByObj( collider );
		if( commonCh != null )
		{
			if( m_IsPhysicCollision )
				onMomentTrigger( FlyerMoment.FM_PhysicCollide, commonCh );
		}

		FlyerMoment sence = FlyerMoment.FM_None;
		if( collider == m_Parent )
			sence = FlyerMoment.FM_ColliderSender;
		else if( collider.layer == (int)LayerType.LT_LandScapeCollider )
			sence = FlyerMoment.FM_GroundCollider;

		if( sence != FlyerMoment.FM_None )
		{
			onMomentTrigger( sence, commonCh );
		}
	}

	public void enablePhysicCollision( bool b )
	{
		m_IsPhysicCollision = b;
	}

	/// <summary>
	/// Collects the BoxCollider of every registered collider object without checking whether it is
	/// enabled; the out list is always new.
	/// </summary>
	public void getEnableWeaponCollider( out List<BoxCollider> colliders )
	{
		colliders = new List<BoxCollider>();
		foreach( FlyerPhysicCollider collider in m_PhysicColliders )
		{
			BoxCollider tmpBox = collider.GetComponent<BoxCollider>();
			if( tmpBox != null )
			{
				colliders.Add( tmpBox );
			}
		}
	}

	/// <summary>
	/// 把flyer碰撞体和刚体关联
	/// </summary>
	public FlyerPhysicCollider addPhysicCollider( GameObject parent )
	{
		return addPhysicCollider( parent, Vector3.zero, Vector3.zero );
	}

	/// <summary>
	/// A zero size or centre keeps the BoxCollider default. The trigger gets a kinematic,
	/// gravity-free Rigidbody with continuous dynamic detection, since Unity reports trigger
	/// contacts only when a Rigidbody is involved.
	/// </summary>
	public FlyerPhysicCollider addPhysicCollider( GameObject parent, Vector3 size, Vector3 center )
	{
		BoxCollider collider = parent.AddComponent<BoxCollider>();
		if( size != Vector3.zero )
			collider.size = size;
		if( center != Vector3.zero )
			collider.center = center;
		collider.isTrigger = true;
		Rigidbody body = parent.AddComponent<Rigidbody>();
		body.useGravity = false;
		body.isKinematic = true;
		body.detectCollisions = true;
		body.collisionDetectionMode = CollisionDetectionMode.ContinuousDynamic;
		FlyerPhysicCollider FlyerCollider = parent.AddComponent<FlyerPhysicCollider>();
		FlyerCollider.init( this );
		m_PhysicColliders.Add( FlyerCollider );
		return FlyerCollider;
	}

	/// <summary>
	/// Only forgets the collider components on the object and its children; the components stay
	/// attached.
	/// </summary>
	public void removePhysicCollider( GameObject parent )
	{
		FlyerPhysicCollider parentCollider = parent.GetComponent<FlyerPhysicCollider>();
		if( parentCollider != null && m_PhysicColliders.Contains( parentCollider ) )
		{
			m_PhysicColliders.Remove( parentCollider );
		}

		FlyerPhysicCollider[] childCollider = parent.GetComponentsInChildren<FlyerPhysicCollider>();
		foreach( FlyerPhysicCollider collider in childCollider )
		{
			if( m_PhysicColliders.Contains( collider ) )
				m_PhysicColliders.Remove( collider );
		}
	}

	/// <summary>
	/// 可以在FLyer注册回掉
	/// </summary>
	public void registerFlyerPlugData( FlyerMoment moment, delFlyerPlugCallBack callBack )
	{
		List<delFlyerPlugCallBack> momentData = null;
		m_FlyerPlugsData.TryGetValue( moment, out momentData );
		// Null callbacks are ignored; an existing list is appended in place, and removing and
		// re-adding the key stores that same list again.
		if( callBack != null )
		{
			if( momentData != null )
			{
				momentData.Add( callBack );
				m_FlyerPlugsData.Remove( moment );
				m_FlyerPlugsData.Add( moment, momentData );
			}
			else
			{
				momentData = new List<delFlyerPlugCallBack>();
				momentData.Add( callBack );
				m_FlyerPlugsData.Add( moment, momentData );
			}
		}
	}

	public void registerFlyerMomentData( FlyerMoment moment, FlyerPlug plug )
	{
		List<FlyerPlug> momentData = null;
		m_FlyerMomentData.TryGetValue( moment, out momentData );
		// Null plugs are ignored; a plug registered twice for one moment appears twice, though it
		// can only start once.
		if( plug != null )
		{
			if( momentData != null )
			{
				momentData.Add( plug );
				m_FlyerMomentData.Remove( moment );
				m_FlyerMomentData.Add( moment, momentData );
			}
			else
			{
				momentData = new List<FlyerPlug>();
				momentData.Add( plug );
				m_FlyerMomentData.Add( moment, momentData );
			}
		}
	}

	public GameObject parent
	{
		get
		{
			return m_Parent;
		}
	}

	public Character owner
	{
		get
		{
			return m_Owner;
		}
	}

	public GameObject obj
	{
		get
		{
			return gameObject;
		}
	}

	/// <summary>
	/// Listener signature for moment callbacks; the character is null for sender or ground contacts
	/// that involve no character.
	/// </summary>
	public delegate void delFlyerPlugCallBack( Character ch );
}
