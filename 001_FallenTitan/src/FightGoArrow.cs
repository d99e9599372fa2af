/*
 * Points the player toward a dungeon's boss with a "go" sprite and an arrow sprite on their own
 * panel. update, called by the owner, detects entry into a PVE dungeon scene, finds the matching
 * room and asks AutoPathfinding for a path to the boss position. Each RoleMove event of the local
 * player then calls arrowMove, which aims both sprites at the farthest path point still on screen.
 * Visibility goes through setEnable, where false shows the panel and true hides it, and destory
 * removes the RoleMove handler and the objects.
 */
using System;
using UnityEngine;


using FallenTitan;


/// <summary>
/// 导航箭头
/// </summary>
class FightGoArrow
{
	Vector3 m_endPos;
	AutoPathfinding m_AutoPathFinding;
	
	GameObject m_Object;
	GameObject m_GoObject;
	GameObject m_ArrowObject;
	/// <summary>
	/// Zero means no boss position is known; setEndPos treats it as a request to hide the arrow.
	/// </summary>
	Vector3 m_BossPos = Vector3.zero;
	float m_Angle;
	
	/// <summary>
	/// Set once per dungeon entry, so update searches the rooms only on the first frame in a PVE
	/// dungeon; cleared on leaving.
	/// </summary>
	bool m_IsInDungeon;
	Camera m_Camera;
	
	public FightGoArrow(GameObject parent)
	{
		// The FightArrow atlas is loaded once into a static shared by every instance.
		if (p_Atlas == null)
		{
			p_Atlas = Resources.Load("ui/fight_damage/FightArrow", typeof(UIAtlas)) as UIAtlas;
		}
		
		m_Object = new GameObject("FightGoArrow");
		m_Object.transform.parent = parent.transform;
		m_Object.transform.localPosition = new Vector3(100,0,0);
		m_Object.transform.localRotation = Quaternion.identity;
		m_Object.transform.localScale = Vector3.one;
		m_Object.AddComponent<UIPanel>();
		ZalveFen.GTSceneManager.SetLayerRecursively( m_Object, parent.layer );
		
		
		GameObject imgGo = new GameObject("GoImage");
		imgGo.transform.parent = m_Object.transform;
		imgGo.transform.localPosition = new Vector3(0,0,0);
		imgGo.transform.localRotation = Quaternion.identity;
		imgGo.transform.localScale = Vector3.one;
		ZalveFen.GTSceneManager.SetLayerRecursively( imgGo, m_Object.layer );
		
		UISprite schedule_sprite = imgGo.AddComponent<UISprite>();
		schedule_sprite.atlas = p_Atlas;
		schedule_sprite.spriteName = "go";
		schedule_sprite.MakePixelPerfect();
		
		m_GoObject = imgGo;
		
		GameObject arrowGo = new GameObject("ArrowObject");
		arrowGo.transform.parent = m_Object.transform;
		arrowGo.transform.localPosition = new Vector3(imgGo.transform.localPosition.x + 50, imgGo.transform.localPosition.y,0);
		arrowGo.transform.localRotation = Quaternion.identity;
		arrowGo.transform.localScale = Vector3.one;
		ZalveFen.GTSceneManager.SetLayerRecursively( arrowGo, m_Object.layer );
		
		UISprite arrow_sprite = arrowGo.AddComponent<UISprite>();
		arrow_sprite.atlas = p_Atlas;
		arrow_sprite.spriteName = "arrow";
		arrow_sprite.MakePixelPerfect();
		
		m_ArrowObject = arrowGo;
		
		ClientEvent.singleton().registerEvent(EventId.RoleMove, onRoleMove);
		
		m_Object.SetActive(false);
	}
	
	private static UIAtlas p_Atlas = null;
	
	public void destory()
	{
		ClientEvent.singleton().unregisterEvent(EventId.RoleMove, onRoleMove);
		UnityEngine.Object.Destroy(m_Object);
	}
	
	private void onRoleMove(EventId eveId, EventBase eveData)
	{
		if (eveData.ch == FTPlayerLocal.Instance() && m_IsInDungeon)
		{
			arrowMove();
		}
	}
	
	public void setEndPos()
	{
		setEndPos(m_BossPos);
	}
	
	private void setEndPos(Vector3 pos)
	{
		if (FTPlayerLocal.Instance().obj == null)
		{
			return ;
		}
		
		// A zero target hides the arrow instead of starting a path search.
		if (pos == Vector3.zero)
		{
			setEnable(true);
			return ;
		}
		
		if (m_AutoPathFinding == null)
		{
			m_AutoPathFinding = new AutoPathfinding(m_Object);
		}
		
		m_endPos = pos;
		
		Vector3 startPos = FTPlayerLocal.Instance().pos;
		
		m_AutoPathFinding.findPath(startPos, m_endPos);
	}
	
	// 根据导航的路点刷新箭头位置
	public void arrowMove()
	{	
		if (m_AutoPathFinding == null)
		{
			return ;
		}
		
		Pathfinding.Path path = m_AutoPathFinding.getPath();
		if (path == null)
		{
			setEnable(true);
			return ;
		}
		
		Vector3 turnPos = Vector3.zero;
		// Falls back to the first waypoint when no waypoint is on screen.
		if (path.vectorPath.Count != 0)
		{
			turnPos = path.vectorPath[0];
		}
		
		// 从终点向前找出在屏幕内的最大下标
		for (int i = path.vectorPath.Count - 1; i >= 0; --i)
		{
			if (isPosInScreen(path.vectorPath[i]))
			{
				turnPos = path.vectorPath[i];
				break;
			}
		}
		
		if (m_Camera == null)
		{
			m_Camera = FTSceneManager.GetManager().getMainScene().getSceneCamera();
		}
		
		// Takes the direction in camera space, drops depth and normalises it. With Screen.height
		// 720, y is 360, so the "go" sprite sits 36 units and the arrow 108 units from the panel
		// origin along that direction. The arrow's right axis points the same way.
		Vector3 pos = m_Camera.transform.InverseTransformPoint(turnPos);
		pos.z = 0;
		
		pos.Normalize();
		
		float x = Screen.width * 0.5f;
		float y = Screen.height * 0.5f;
		
		m_GoObject.transform.localPosition = pos * y * 0.1f;
		m_ArrowObject.transform.localPosition = pos * y * 0.3f;
		
		m_ArrowObject.transform.right = pos;
	}
	
	private bool isPosInScreen(Vector3 pos)
	{
		FTSceneMain scene = FTSceneManager.GetManager().getMainScene();
		if (scene == null)
		{
			return false;
		}
		
		Camera cam = scene.getSceneCamera();
		if (cam == null)
		{
			return false;
		}
		
		Vector3 screenPos = cam.WorldToScreenPoint(pos);
		
		float factor = 30;
		
		// A 30-pixel margin, so points just past the screen edge still count as visible.
		if (screenPos.x >= -factor && screenPos.x <= Screen.width + factor
			&& screenPos.y >= -factor && screenPos.y <= Screen.height + factor)
		{
			return true;
		}
		
		return false;
	}
	
	public void update()
	{
		int sceneId = FTSceneManager.GetManager().getMainScene().id;
		SceneType sceneType = FTWorldInformation.Instance().getSceneTypeById(sceneId);
		string roomId = FTWorldInformation.Instance().getSceneIdById(sceneId);
		
		if (sceneType == SceneType.ST_PveDungeon)
		{
			if (m_IsInDungeon == false)
			{
				setEnable(false);
				
				m_IsInDungeon = true;
				
				// If no room's id matches roomId, the arrow is hidden. A null scene clears
				// m_IsInDungeon, so the search runs again on the next update.
				FTSceneMain scene = FTSceneManager.GetManager().getMainScene();
				if (scene != null)
				{
					FTGameRoom[] gameRoom = scene.GetComponentsInChildren<FTGameRoom>();
					foreach (FTGameRoom v in gameRoom)
					{
						if (v.attribute.id == roomId)
						{
							// Follow-camera rooms hide the arrow and never start pathfinding.
							if (v.attribute.cameraType == FTGameRoom.Attribute.CameraType.Type_Follow)
							{
								setEnable(true);
								return;
							}
							
							m_BossPos = Helper.stringToVector3(v.attribute.bossPos);
							
							setEndPos(m_BossPos);
							
							return;
						}
					}
					
					setEnable(true);
				}
				else
				{
					m_IsInDungeon = false;
				}
			}
		}
		else
		{
			if (m_Object.activeSelf)
			{
				m_Object.SetActive(false);
			}
			
			m_IsInDungeon = false;
		}
	}
	
	public void setEnable(bool b)
	{
		int sceneId = FTSceneManager.GetManager().getMainScene().id;
		
		// In scene id 1201 the arrow is always hidden, whatever b is.
		if (sceneId == 1201)
		{
			if (m_Object.activeSelf)
			{
				m_Object.SetActive(false);
			}
			
			return ;
		}

		// Inverted flag: false activates the panel and true deactivates it.
		if (!b)
		{
			if (m_Object.activeSelf == false)
			{
				m_Object.SetActive(true);
			}
		}
		else
		{
			if (m_Object.activeSelf)
			{
				m_Object.SetActive(false);
			}
		}
	}
}
