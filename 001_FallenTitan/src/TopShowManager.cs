/*
 * Keeps floating UI labels above characters, drop items and jump points, each loaded as a prefab
 * under one root panel object and tracked in a dictionary per kind. Client events drive the
 * lifecycle: create events start coroutines that load, check and register a label, destroy events
 * remove and destroy it, and move or camera events queue entries in the adjust caches. update,
 * called by the owner each frame, drains those caches into screen-space repositioning, rechecks
 * on-screen visibility every 1.5 seconds, and hides the local player's blood bar some time after
 * damage. destory unregisters every handler the constructor registers.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using ZalveFen;
using FallenTitan;

class TopShowManager
{
	/// <summary>
	/// Seconds left before the local player's label is hidden again; onHpChange sets it to 3 and
	/// update counts it down, so zero or below means no countdown is running.
	/// </summary>
	private float playerBloodShowTime = 0.0f;

	/// <summary>
	/// Frame time summed by update; once it reaches 1.5 the visibility pass runs and this is reset
	/// to 0.
	/// </summary>
	private float m_CurrentPastTime = 0f;
	/// <summary>
	/// Root that every label prefab is loaded under; the NPC click handlers also switch it on and
	/// off to hide all labels at once.
	/// </summary>
	private GameObject m_Object = null;

	/// <summary>
	/// Live labels per object; an entry is added only after its prefab has loaded and passed the
	/// checks in createTopShow.
	/// </summary>
	private Dictionary<Character,GameObject> m_CharacterTop = new Dictionary<Character, GameObject>();
	private Dictionary<FTDropItem,GameObject> m_DropItemTop = new Dictionary<FTDropItem, GameObject>();
	private Dictionary<JumpPoint,GameObject> m_CityEntranceTop = new Dictionary<JumpPoint, GameObject>();

	/// <summary>
	/// Pending repositions filled by adjustTopShowPos and applied then cleared in update, so each
	/// label moves at most once per frame however many events name it.
	/// </summary>
	private Dictionary<Character,GameObject> m_CharacterAdjustCache = new Dictionary<Character, GameObject>();
	private Dictionary<FTDropItem,GameObject> m_DropItemAdjustCache = new Dictionary<FTDropItem, GameObject>();
	private Dictionary<JumpPoint,GameObject> m_CityEntranceAdjustCache = new Dictionary<JumpPoint, GameObject>();
	/// <summary>
	/// False while an NPC click is being shown; update returns at once, so the timers and queued
	/// repositions stay frozen until it is set back.
	/// </summary>
	private bool m_Enable = true;

	/// <summary>
	/// parent must be non-null; the root sits 20 units forward of it in local space and carries the
	/// UIPanel that the labels are loaded under.
	/// </summary>
	public TopShowManager( GameObject parent )
	{
		m_Object = new GameObject( "TopShowManager" );
		m_Object.transform.parent = parent.transform;
		m_Object.transform.localPosition = new Vector3( 0.0f, 0.0f, 20.0f );
		m_Object.transform.localRotation = Quaternion.identity;
		m_Object.transform.localScale = Vector3.one;
		m_Object.AddComponent<UIPanel>();

		ClientEvent.singleton().registerEvent(EventId.RoleCreate, onRoleCreate);
		ClientEvent.singleton().registerEvent(EventId.RoleDie, onRoleDie);
		ClientEvent.singleton().registerEvent(EventId.RoleMove, onRoleMove);
		ClientEvent.singleton().registerEvent(EventId.RoleRelive, onRoleRelive);
		ClientEvent.singleton().registerEvent(EventId.RoleDestroy, onRoleDestory);
		ClientEvent.singleton().registerEvent(EventId.DropItemCreate, onDropItemCreate);
		ClientEvent.singleton().registerEvent(EventId.DropItemDestroy, onDropItemDestory);
		ClientEvent.singleton().registerEvent(EventId.SceneCameraMoveByPlayerLocal, onCameraMove);
		ClientEvent.singleton().registerEvent(EventId.RoleNameChange, onRoleTopShowChange);
		ClientEvent.singleton().registerEvent(EventId.RoleTitleChange, onRoleTopShowChange);
		ClientEvent.singleton().registerEvent(EventId.RoleGangChange, onRoleTopShowChange);
		ClientEvent.singleton().registerEvent(EventId.RoleVipLvChange, onRoleTopShowChange);
		ClientEvent.singleton().registerEvent(EventId.EntranceCreate, onEntranceCreate);
		ClientEvent.singleton().registerEvent(EventId.DropItemMove, onDropItemMove);
		// HpChange is registered with the local player as an extra argument; onHpChange also
		// checks the character itself.
		ClientEvent.singleton().registerEvent(EventId.HpChange, onHpChange,FTPlayerLocal.Instance());
		ClientEvent.singleton().registerEvent(EventId.ClickNpc, onNpcShow);
		ClientEvent.singleton().registerEvent(EventId.ClickNpcReturn, onNpcShowEnd);
	}

	/// <summary>
	/// Only unregisters handlers; the root object and the labels already created are left in place.
	/// </summary>
	public void destory()
	{
		ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onRoleCreate);
		ClientEvent.singleton().unregisterEvent(EventId.RoleDie, onRoleDie);
		ClientEvent.singleton().unregisterEvent(EventId.RoleMove, onRoleMove);
		ClientEvent.singleton().unregisterEvent(EventId.RoleRelive, onRoleRelive);
		ClientEvent.singleton().unregisterEvent(EventId.RoleDestroy, onRoleDestory);
		ClientEvent.singleton().unregisterEvent(EventId.DropItemCreate, onDropItemCreate);
		ClientEvent.singleton().unregisterEvent(EventId.DropItemDestroy, onDropItemDestory);
		ClientEvent.singleton().unregisterEvent(EventId.SceneCameraMoveByPlayerLocal, onCameraMove);
		ClientEvent.singleton().unregisterEvent(EventId.RoleNameChange, onRoleTopShowChange);
		ClientEvent.singleton().unregisterEvent(EventId.RoleTitleChange, onRoleTopShowChange);
		ClientEvent.singleton().unregisterEvent(EventId.RoleGangChange, onRoleTopShowChange);
		ClientEvent.singleton().unregisterEvent(EventId.RoleVipLvChange, onRoleTopShowChange);
		ClientEvent.singleton().unregisterEvent(EventId.EntranceCreate, onEntranceCreate);
		ClientEvent.singleton().unregisterEvent(EventId.DropItemMove, onDropItemMove);
		ClientEvent.singleton().unregisterEvent(EventId.HpChange, onHpChange);
		ClientEvent.singleton().unregisterEvent(EventId.ClickNpc, onNpcShow);
		ClientEvent.singleton().unregisterEvent(EventId.ClickNpcReturn, onNpcShowEnd);
	}

	/// <summary>
	/// Name, title, gang and VIP changes rebuild a player's label by calling init again; a
	/// character whose label is still loading has no entry yet and is skipped.
	/// </summary>
	private void onRoleTopShowChange( EventId eveId, EventBase eveData )
	{	
		Character ch = eveData.ch;
		if( ch.type != CharacterType.CT_Player )
			return;

		GameObject uiObj = null;
		if(!m_CharacterTop.TryGetValue( ch, out uiObj ))
			return;

		if( uiObj == null )
			return;

		PlayerTopShow topShow = uiObj.GetComponent<PlayerTopShow>();
		if( topShow == null )
			return;
		
		topShow.init( ch );
	}

	/// <summary>
	/// A camera move shifts every label on screen, so all three kinds are queued.
	/// </summary>
	private void onCameraMove( EventId eveId, EventBase eveData )
	{	
		foreach( KeyValuePair<Character,GameObject> pair in m_CharacterTop )
		{
			adjustTopShowPos( pair.Key,pair.Value );
		}	
		foreach( KeyValuePair<FTDropItem,GameObject> pair in m_DropItemTop ) 
		{
			adjustTopShowPos( pair.Key,pair.Value );
		}
		foreach( KeyValuePair<JumpPoint,GameObject> pair in m_CityEntranceTop ) 
		{
			adjustTopShowPos( pair.Key,pair.Value );
		}
	}

	/// <summary>
	/// The event data is not read, so every drop item label is queued, not only the one that moved.
	/// </summary>
	private void onDropItemMove( EventId eveId, EventBase eveData )
	{	
		foreach( KeyValuePair<FTDropItem,GameObject> pair in m_DropItemTop ) 
		{
			adjustTopShowPos( pair.Key,pair.Value );
		}	
	}

	/// <summary>
	/// Loading is asynchronous; the coroutine runs on the scene manager because this class has no
	/// MonoBehaviour of its own to start one.
	/// </summary>
	private void onRoleCreate( EventId eveId, EventBase eveData )
	{	
		FTSceneManager.GetManager().StartCoroutine(createTopShow( eveData.ch ));
	}

	/// <summary>
	/// Monster moves are ignored here; their labels only move on camera or local player moves, or
	/// when the visibility pass shows them again.
	/// </summary>
	private void onRoleMove( EventId eveId, EventBase eveData )
	{
		if(eveData.ch.type == CharacterType.CT_Monster)
		{
			return;
		}

		Character ch = eveData.ch;
		// When the local player moves, every label is queued; another character's move queues only
		// that character's label.
		if( ch == FTPlayerLocal.Instance() )
		{
			if(m_CharacterTop.Count!=0)
			{
				foreach( KeyValuePair<Character,GameObject> pair in m_CharacterTop )
				{
					adjustTopShowPos( pair.Key,pair.Value );
				}	
			}

			if(m_DropItemTop.Count!=0)
			{
				foreach( KeyValuePair<FTDropItem,GameObject> pair in m_DropItemTop )
				{
					adjustTopShowPos( pair.Key,pair.Value );
				}	
			}

			if(m_CityEntranceTop.Count!=0)
			{
				foreach(KeyValuePair<JumpPoint,GameObject> pair in m_CityEntranceTop)
				{
					adjustTopShowPos( pair.Key,pair.Value );
				}
			}
		}
		else 
		{
			if(m_CharacterTop.Count!=0)
			{
				GameObject uiObj = null;
				if(! m_CharacterTop.TryGetValue( eveData.ch,out uiObj))
					return;
				adjustTopShowPos( eveData.ch,uiObj );
			}
		}
	}

	/// <summary>
	/// The label stays in m_CharacterTop after death so onRoleRelive can bring it back.
	/// </summary>
	private void onRoleDie( EventId eveId, EventBase eveData )
	{
		GameObject uiObj = null;
		if( !m_CharacterTop.TryGetValue( eveData.ch, out uiObj ))
		{
			return;
		}

		TopShow topShow = uiObj.GetComponent<TopShow>();
		if( topShow != null )
		{
			topShow.hide();
		}
	}

	private void onRoleRelive( EventId eveId, EventBase eveData )
	{	
		GameObject uiObj = null;
		if( !m_CharacterTop.TryGetValue( eveData.ch,out uiObj ) )
		{
			return;
		}

		// Revival restores the alpha of each widget under the label to 1 rather than calling a
		// show method on TopShow.
		foreach( UIWidget uiWidget in uiObj.GetComponentsInChildren<UIWidget>() )
		{
			uiWidget.alpha = 1;
		}

	}

	private void onRoleDestory( EventId eveId, EventBase eveData )
	{	
		GameObject uiObj = null;
		if( m_CharacterTop.TryGetValue( eveData.ch,out uiObj ) )
		{
			// Removed from the dictionary first so later loops and lookups no longer see the label
			// being destroyed.
			m_CharacterTop.Remove( eveData.ch );
			GameObject.Destroy( uiObj );
		}
	}

	private void onDropItemCreate( EventId eveId, EventBase eveData )
	{
		// Relies on the event really being a DropItemEvent; the as cast leaves data null
		// otherwise.
		DropItemEvent data = eveData as DropItemEvent;
		FTSceneManager.GetManager().StartCoroutine(createTopShow( data.dropItem ));
	}

	private void onDropItemDestory( EventId eveId, EventBase eveData )
	{	
		DropItemEvent data = eveData as DropItemEvent;
		GameObject uiObj = null;
		if( m_DropItemTop.TryGetValue( data.dropItem,out uiObj ) )
		{
			m_DropItemTop.Remove( data.dropItem );
			GameObject.Destroy( uiObj );
		}
	}

	private void onEntranceCreate( EventId eveId, EventBase eveData)
	{
		EntranceEvent data = eveData as EntranceEvent;
		FTSceneManager.GetManager().StartCoroutine(createTopShow( data.point ));
	}
	private IEnumerator createTopShow( FTDropItem item )
	{
		// Skips null items and items that already have a label.
		if( item == null )
			yield break;
		
		if( m_DropItemTop.ContainsKey( item ) )
			yield break;
		
		string resName = "ui/ItemTop.prefab";
		
		GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
		yield return FTSceneManager.GetManager().StartCoroutine(Helper.loadObject(resName,holder,m_Object));

		if( holder.obj == null )
			yield break;
		
		// The item or the root may be gone after the load's yield, so both are checked again and
		// the loaded object is destroyed if either is.
		if( item == null || m_Object == null )
		{
			GameObject.Destroy( holder.obj );
			yield break;
		}
		
		TopShow show = holder.obj.GetComponent<TopShow>();
		if( show == null )
		{
			GameObject.Destroy( holder.obj );
			yield break;
		}
		
		// Registered only after init, then placed at once so the label does not show at its load
		// position until the next update.
		holder.obj.name="TopUi_DropItem_"+ item.id;
		show.init( item );
		m_DropItemTop.Add( item,holder.obj );
		
		exeAdjustTopShowPos( item,holder.obj );
	}
	
	private IEnumerator createTopShow( Character ch )
	{
		if( ch == null )
			yield break;
		
		// Guards against duplicate create events; two creates for one character within the same
		// load window can both pass it, so it is made again after the load.
		if( m_CharacterTop.ContainsKey( ch ) )
			yield break;
		
		// Players in scene types from ST_City to ST_PveDungeon inclusive get PlayerBloodTop,
		// except during a 3v3 battle; players elsewhere get PlayerTop. Box-type monsters, NPCs and
		// pets owned by the local player get their own prefabs; other pets and every other type
		// get no label.
		string resName; 
		if( ch.type == CharacterType.CT_Player )
		{		
			SceneType sceneType = FTWorldInformation.Instance().getSceneTypeById( FTSceneManager.GetManager().getMainScene().id );
			if( sceneType >= SceneType.ST_City && sceneType <= SceneType.ST_PveDungeon )
			{
				if(BattleBase.singleton()!=null && BattleBase.singleton().NowType == BATTLETYPE.BATTLE_3V3)
				{
					resName = "PlayerTop";
				}
				else
				{
					resName = "PlayerBloodTop";
				}			
			}
			else
			{
				resName = "PlayerTop";
			}
		}
		else if( ch.type == CharacterType.CT_NoobstacleMonster)
		{
			resName = "BoxTop";
		}
		else if( ch.type == CharacterType.CT_Npc)
		{
			resName = "NpcTop";
		}
		else if(ch.type == CharacterType.CT_Pet)
		{
			if(((Pet)ch).owner == FTPlayerLocal.Instance())
			{
				resName = "PetTop";
			}
			else
			{
				yield break;
			}

		}
		else
		{
			yield break;
		}
		StringBuilder res = new StringBuilder();
		res.AppendFormat("ui/{0}.prefab",resName);
				
		GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
		yield return FTSceneManager.GetManager().StartCoroutine(Helper.loadObject(res.ToString(),holder,m_Object));

		if( holder.obj == null )
			yield break;
		
		// Besides the objects vanishing during the load, ch.obj being null means the character's
		// model is gone, so the label is dropped.
		if( ch == null || ch.obj == null || m_Object == null || m_CharacterTop.ContainsKey( ch ) )
		{
			GameObject.Destroy( holder.obj );
			yield break;
		}
		
		TopShow show = holder.obj.GetComponent<TopShow>();
		if( show == null )
		{
			GameObject.Destroy( holder.obj );
			yield break;
		}
		
		// Named from the enum name and id, for example an NPC with id 12 becomes
		// "TopUi_CT_Npc_12".
		holder.obj.name="TopUi_"+ch.type+"_"+ch.id;
		show.init( ch );
		
		m_CharacterTop.Add( ch,holder.obj );
		// The blood bar starts hidden and is only shown by onHpChange; exeAdjustTopShowPos below
		// then returns early because the object is inactive.
		if(resName == "PlayerBloodTop")
		{
			holder.obj.SetActive(false);
		}
		exeAdjustTopShowPos( ch,holder.obj );
	}

	private IEnumerator createTopShow( JumpPoint Object )
	{
		if( Object == null )
			yield break;
		
		if( m_CityEntranceTop.ContainsKey( Object ) )
			yield break;
		
		string resName = "ui/EntranceTop.prefab";
		
		GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
		yield return FTSceneManager.GetManager().StartCoroutine(Helper.loadObject(resName,holder,m_Object));

		if( holder.obj == null )
			yield break;
		
		if( Object == null || m_Object == null )
		{
			GameObject.Destroy( holder.obj );
			yield break;
		}
		
		TopShow show = holder.obj.GetComponent<TopShow>();
		if( show == null )
		{
			GameObject.Destroy( holder.obj );
			yield break;
		}
		
		// Uses this manager's hash code, not the point's, so every entrance label gets the same
		// name.
		holder.obj.name="TopUi_Entrance_"+ GetHashCode();
		show.init( Object );
		m_CityEntranceTop.Add( Object,holder.obj );
		
		exeAdjustTopShowPos( Object,holder.obj );
	}

	/// <summary>
	/// Queues only; if the item is already queued the first object stays in the cache.
	/// </summary>
	private void adjustTopShowPos( FTDropItem item,GameObject obj )
	{
		if( m_DropItemAdjustCache.ContainsKey(item) == false )
		{
			m_DropItemAdjustCache.Add( item,obj );
		}	
	}

	/// <summary>
	/// Applies a queued reposition at once; unlike the other two overloads it does not skip
	/// inactive labels.
	/// </summary>
	private void exeAdjustTopShowPos( FTDropItem item,GameObject obj )
	{
		if( obj == null )
			return;
		
		FTSceneMain scene = FTSceneManager.GetManager().getMainScene();
		if(scene == null) return;
		
		UnityEngine.Camera sceneCamera = scene.getSceneCamera();
		if(sceneCamera == null) return;
		
		UnityEngine.Camera uiCamera = scene.getUICamera();
		if(uiCamera == null) return;
		
		Vector3 worldPos = item.gameObject.transform.position;
		// Anchor is the item's height plus 0.5 units above its position; it is projected to screen
		// pixels, z is zeroed, and the UI camera turns it back into a world point on the UI plane.
		Vector3 worldTopPos = new Vector3( worldPos.x,worldPos.y+item.height+0.5f,worldPos.z );
		Vector3 screenPos = sceneCamera.WorldToScreenPoint(worldTopPos);
		screenPos.z = 0;
		screenPos = uiCamera.ScreenToWorldPoint(screenPos);
		obj.transform.position =screenPos;
		Vector3 localPos = obj.transform.localPosition;
		// Local z is forced to 0 so the label stays flat in the root panel's plane.
		obj.transform.localPosition = new Vector3( localPos.x,localPos.y,0 );
	}

	private void adjustTopShowPos( Character ch,GameObject obj )
	{
		if( m_CharacterAdjustCache.ContainsKey(ch) == false )
		{
			m_CharacterAdjustCache.Add( ch,obj );
		}	
	}

	/// <summary>
	/// Characters take a different path from items: screen pixels are moved to be relative to the
	/// screen centre and scaled by the UI camera's orthographic size, then set as local position.
	/// With a 1280x720 screen, a head projected at (960, 540) becomes (320, 180); with
	/// orthographicSize 1 the label's localPosition is (320, 180, 0).
	/// </summary>
	private void exeAdjustTopShowPos( Character ch,GameObject obj )
	{
		if( obj == null )
			return;

		if(!obj.activeSelf) return;

		FTSceneMain scene = FTSceneManager.GetManager().getMainScene();
		if(scene == null) return;

		UnityEngine.Camera sceneCamera = scene.getSceneCamera();
		if(sceneCamera == null) return;

		UnityEngine.Camera uiCamera = scene.getUICamera();
		if(uiCamera == null) return;

		// Anchor is the character's height plus 0.4 units above its position.
		Vector3 worldPos = new Vector3(ch.pos.x,ch.pos.y + ch.height + 0.4f,ch.pos.z);

		Vector3 screenPos = sceneCamera.WorldToScreenPoint(worldPos);	
		screenPos.z = 0;
		screenPos.x -= Screen.width / 2f;
		screenPos.y -= Screen.height / 2f;
		screenPos *= (uiCamera.orthographicSize);
		obj.transform.localPosition = screenPos;
	}

	private void adjustTopShowPos( JumpPoint ch,GameObject obj )
	{
		if( m_CityEntranceAdjustCache.ContainsKey(ch) == false )
		{
			m_CityEntranceAdjustCache.Add( ch,obj );
		}	
	}

	
	/// <summary>
	/// Entrances have no height field, so the anchor is a fixed 1.5 units above the point; the rest
	/// matches the drop item conversion.
	/// </summary>
	private void exeAdjustTopShowPos( JumpPoint Object,GameObject obj )
	{
		if( obj == null )
			return;
		
		if(!obj.activeSelf) return;
		
		FTSceneMain scene = FTSceneManager.GetManager().getMainScene();
		if(scene == null) return;
		
		UnityEngine.Camera sceneCamera = scene.getSceneCamera();
		if(sceneCamera == null) return;
		
		UnityEngine.Camera uiCamera = scene.getUICamera();
		if(uiCamera == null) return;
		
		Vector3 worldPos = Object.transform.position;
		Vector3 worldTopPos = new Vector3( worldPos.x,worldPos.y+1.5f,worldPos.z );
		Vector3 screenPos = sceneCamera.WorldToScreenPoint(worldTopPos);
		screenPos.z = 0;
		screenPos = uiCamera.ScreenToWorldPoint(screenPos);
		obj.transform.position =screenPos;
		Vector3 localPos = obj.transform.localPosition;
		obj.transform.localPosition = new Vector3( localPos.x,localPos.y,0 );
	}
	
	/// <summary>
	/// While an NPC is being shown, all labels are hidden by deactivating the root and update stops
	/// doing work.
	/// </summary>
	private void onNpcShow(EventId eveId, EventBase data)
	{
		m_Enable = false;
		if(m_Object != null)
		{
			m_Object.SetActive(false);
		}
	}

	private void onNpcShowEnd(EventId eveId, EventBase data)
	{
		m_Enable = true;
		if(m_Object != null)
		{
			m_Object.SetActive(true);
		}
	}

	/// <summary>
	/// Must be called once per frame by the owner; the steps run in order: blood bar timer,
	/// visibility pass, then the queued repositions.
	/// </summary>
	public void update()
	{
		if(!m_Enable){ return; }

		m_CurrentPastTime += Time.deltaTime;

		if(playerBloodShowTime > 0.0f)
		{
			playerBloodShowTime -= Time.deltaTime;
			
			// When the timer runs out the local player's label is deactivated; the timer is reset
			// to exactly 0 only if that label exists.
			if(playerBloodShowTime <= 0.0f)
			{
				foreach( KeyValuePair<Character,GameObject> pair in m_CharacterTop )
				{
					if( pair.Key == FTPlayerLocal.Instance() && pair.Value != null)
					{
						pair.Value.SetActive(false);
						playerBloodShowTime = 0.0f;
					}
				}	
			}
		}

		// Every 1.5 seconds, active labels whose anchor has left the screen are deactivated, and
		// inactive ones whose anchor is back on screen are activated and queued for repositioning.
		// Dead monsters are skipped, so their labels keep their current state.
		if( m_CurrentPastTime >= 1.5f ) 
		{
			foreach( KeyValuePair<Character,GameObject> pair in m_CharacterTop ) 
			{			
				if(pair.Key.type == CharacterType.CT_Monster && pair.Key.hasBodyState( BodyState.BS_Die ) == true )
					continue;
					
				Vector3 worldPos = pair.Key.pos;
				if( pair.Value.activeSelf == true )
				{				
					if( isPosInScreen(worldPos) == false )
					{
						pair.Value.SetActive( false );
					}
				}
				else 
				{
					// The local player's label is never re-shown by this pass; only onHpChange
					// turns it back on.
					if( pair.Key == FTPlayerLocal.Instance() )
						continue;
					if( isPosInScreen(worldPos) == true )
					{
						pair.Value.SetActive( true );
					
						adjustTopShowPos( pair.Key,pair.Value );
					}
				}
			}
		
			foreach( KeyValuePair<FTDropItem,GameObject> pair in m_DropItemTop )
			{
				Vector3 worldPos = pair.Key.gameObject.transform.position;
				if( pair.Value.activeSelf == true )
				{
					if( isPosInScreen(worldPos) == false )
					{
						pair.Value.SetActive( false );
					}
				}
				else 
				{			
					if( isPosInScreen(worldPos) == true )
					{
						pair.Value.SetActive( true );
						adjustTopShowPos( pair.Key,pair.Value );	
					}
				}
			}

			foreach(KeyValuePair<JumpPoint, GameObject> pair in m_CityEntranceTop)
			{
				Vector3 worldPos = pair.Key.gameObject.transform.position;
				if(pair.Value.activeSelf == true)
				{
					if( isPosInScreen(worldPos) == false )
					{
						pair.Value.SetActive( false );
					}
				}
				else 
				{			
					if( isPosInScreen(worldPos) == true )
					{
						pair.Value.SetActive( true );
						adjustTopShowPos( pair.Key,pair.Value );	
					}
				}
			}

			m_CurrentPastTime = 0f;
		}

		// Each cache is applied and then cleared, so an entry queued this frame moves the label
		// once; entries whose key or label is null are skipped.
		if( m_CharacterAdjustCache.Count != 0 )
		{
			foreach( KeyValuePair<Character,GameObject> pair in m_CharacterAdjustCache )
			{
				if( pair.Key != null && pair.Value != null )
				{
					exeAdjustTopShowPos( pair.Key,pair.Value );
				}
			}
			
			m_CharacterAdjustCache.Clear();
		}
		
		if( m_DropItemAdjustCache.Count != 0 )
		{
			foreach( KeyValuePair<FTDropItem,GameObject> pair in m_DropItemAdjustCache )
			{
				if( pair.Key != null && pair.Value != null) 
				{
					exeAdjustTopShowPos( pair.Key,pair.Value );
				}
			}
			
			m_DropItemAdjustCache.Clear();
		}
		
		if( m_CityEntranceAdjustCache.Count != 0)
		{
			foreach( KeyValuePair<JumpPoint, GameObject> pair in m_CityEntranceAdjustCache )
			{
				if( pair.Key != null && pair.Value != null)
				{
					exeAdjustTopShowPos( pair.Key, pair.Value );
				}
			}

			m_CityEntranceAdjustCache.Clear();
		}
	}

	/// <summary>
	/// Uses only the projected x and y, with a 30 pixel margin: on a 1280x720 screen, x from -30 to
	/// 1310 and y from -30 to 750 count as on screen.
	/// </summary>
	private bool isPosInScreen( Vector3 pos )
	{
		FTSceneMain scene = FTSceneManager.GetManager().getMainScene();
		if(scene == null) return false;

		UnityEngine.Camera sceneCamera = scene.getSceneCamera();
		if(sceneCamera == null) return false;
		
		Vector3 worldPos = sceneCamera.WorldToScreenPoint(pos);

		int topBarNum = 30;
		if( worldPos.x < -topBarNum || worldPos.x > Screen.width + topBarNum  || worldPos.y < - topBarNum || worldPos.y > Screen.height + topBarNum )
		{
			return false;
		}
		
		return true;
	}
	
	/// <summary>
	/// Finds ch's label and calls intoCopySceneInform on it, treating its TopShow as a
	/// PlayerTopShow.
	/// </summary>
	private void intoCopySceneInform(Character ch)
	{		
		foreach( KeyValuePair<Character,GameObject> pair in m_CharacterTop )
		{
			if(pair.Key == ch && pair.Value != null)
			{
				TopShow topShow = pair.Value.GetComponent<TopShow>();
				PlayerTopShow inform = topShow as PlayerTopShow;
				inform.intoCopySceneInform();
			}
		}
		
	}
	
	/// <summary>
	/// Reacts only to events for the local player whose int value is zero or below; other events
	/// return at once.
	/// </summary>
	private void onHpChange( EventId eveId, EventBase eveData )
	{	
		CharacterIntEvent data = eveData as CharacterIntEvent;
		if( data == null || data.i > 0 || data.ch != FTPlayerLocal.Instance() )
			return;
		
		// The label is reactivated and queued only when the timer has nearly run out (under 0.1
		// seconds) and the main scene is a battle; otherwise it is already showing.
		if(playerBloodShowTime<0.1f)
		{
			foreach(KeyValuePair<Character,GameObject> pair in m_CharacterTop)
			{
				if(pair.Key == FTPlayerLocal.Instance() && FTSceneManager.GetManager().getMainScene().isBattle() && pair.Value != null )
				{
					pair.Value.SetActive(true);
					adjustTopShowPos( pair.Key,pair.Value );
				}
			}
		}
		// Every qualifying hit restarts the 3 second timer, so a hit at 0 s and another at 2 s
		// keep the bar shown until 5 s.
		playerBloodShowTime = 3f;
		
	}
}
