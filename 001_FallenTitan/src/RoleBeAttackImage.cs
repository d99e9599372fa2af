/*
 * Draws one arrow sprite near the local player, turned toward where a damager stands on screen,
 * then fades it out. The constructor builds the object and its child sprite, attaches a delayed
 * TweenAlpha, and picks a rotation and offset from the damager's screen position relative to the
 * player's. When the fade finishes, destoryImage hands the image back to its owner, whose update
 * later calls destory.
 */
using UnityEngine;
using FallenTitan;

class RoleBeAttackImage
{
	private GameObject m_Object = null;
	private RoleBeAttackEff m_Owner = null;
	
	public RoleBeAttackImage(RoleBeAttackEff owner, GameObject parent, GameObject damager)
	{
		m_Owner = owner;
		m_Object = new GameObject("RoleBeAttackImage" + GetHashCode());
		m_Object.layer = parent.layer;
		m_Object.transform.parent = parent.transform; 
		m_Object.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
		m_Object.transform.localRotation = Quaternion.identity;
		m_Object.transform.localScale = Vector3.one;
		ZalveFen.GTSceneManager.SetLayerRecursively(m_Object, parent.layer);
		
		GameObject iamge_object = new GameObject("iamge" +GetHashCode());
		iamge_object.layer = m_Object.layer;
		iamge_object.transform.parent = m_Object.transform; 
		iamge_object.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
		iamge_object.transform.localRotation = Quaternion.identity;
		iamge_object.transform.localScale = Vector3.one;
		iamge_object.layer = m_Object.layer;
		
		UIAtlas altas = DamageViewer.getAtlas();
		UISprite sprite = iamge_object.AddComponent<UISprite>();
		sprite.atlas = altas;
		sprite.spriteName = "beAttackImage";
		sprite.MakePixelPerfect();
		
		// The arrow stays opaque for 0.35 s and then fades over 0.25 s, so onFinished fires about
		// 0.6 s after creation.
		TweenAlpha tween = m_Object.AddComponent<TweenAlpha>();
		tween.style = UITweener.Style.Once;
		tween.duration = 0.25f;
		tween.from = 1.0f;
		tween.to = 0.0f;
		tween.delay = 0.35f;
		tween.onFinished = destoryImage;
		
		Camera cam = FTCharacterManager.GetManager().GetScene().getSceneCamera();
		// Both points are projected with the scene camera, so the comparisons below are in screen
		// pixels with y growing upward.
		Vector3 roleScreenPos = cam.WorldToScreenPoint(FTPlayerLocal.Instance().pos);
		Vector3 damagerScreenPos = cam.WorldToScreenPoint(damager.transform.position);
		if (damagerScreenPos.x == roleScreenPos.x)
		{
			if (damagerScreenPos.y > roleScreenPos.y)
			{
				m_Object.transform.Rotate(new Vector3(0.0f, 0.0f, 0.0f));
				m_Object.transform.localPosition = new Vector3(25, 75, 0);
			}
			else
			{
				m_Object.transform.Rotate(new Vector3(0.0f, 0.0f, 180.0f));
				m_Object.transform.localPosition = new Vector3(25, 0, 0);
			}
		}
		
		if (damagerScreenPos.y == roleScreenPos.y)
		{
			if (damagerScreenPos.x > roleScreenPos.x)
			{
				m_Object.transform.Rotate(new Vector3(0.0f, 0.0f, 90.0f));
				m_Object.transform.localPosition = new Vector3(-25, 75, 0);
			}
			else
			{
				m_Object.transform.Rotate(new Vector3(0.0f, 0.0f, -90.0f));
				m_Object.transform.localPosition = new Vector3(25, 75, 0);
			}
		}
		
		
		// For a damager above, the angle is 30 degrees when the horizontal gap is no larger than
		// the vertical one, else 60. It is positive on the left and negative on the right, so 10
		// px left and 30 px up gives 30 degrees at (-25, 75).
		if (damagerScreenPos.y > roleScreenPos.y)
		{
			if (damagerScreenPos.x < roleScreenPos.x)
			{
				if ((roleScreenPos.x-damagerScreenPos.x) <= (damagerScreenPos.y-roleScreenPos.y))
				{
					m_Object.transform.Rotate(new Vector3(0.0f, 0.0f, 30.0f));
				}
				else
				{
					m_Object.transform.Rotate(new Vector3(0.0f, 0.0f, 60.0f));
				}
				m_Object.transform.localPosition = new Vector3(-25, 75, 0);
			}
			else
			{
				if ((damagerScreenPos.x - roleScreenPos.x) <= (damagerScreenPos.y-roleScreenPos.y))
				{
					m_Object.transform.Rotate(new Vector3(0.0f, 0.0f, -30.0f));
				}
				else
				{
					m_Object.transform.Rotate(new Vector3(0.0f, 0.0f, -60.0f));
				}
				m_Object.transform.localPosition = new Vector3(25, 75, 0);
			
			}
		}
		else
		{
			// Below or level, the arrow tilts 150 degrees when the vertical gap is at least the
			// horizontal one, else 120; the sign depends on the side.
			if (damagerScreenPos.x < roleScreenPos.x)
			{
				if ((roleScreenPos.x-damagerScreenPos.x) > (roleScreenPos.y-damagerScreenPos.y))
				{
					m_Object.transform.Rotate(new Vector3(0.0f, 0.0f, 120.0f));
				}
				else
				{
					m_Object.transform.Rotate(new Vector3(0.0f, 0.0f, 150.0f));
				}
				m_Object.transform.localPosition = new Vector3(-25, 0, 0);
			}
			else
			{
				if ((damagerScreenPos.x - roleScreenPos.x) > (roleScreenPos.y-damagerScreenPos.y))
				{
					m_Object.transform.Rotate(new Vector3(0.0f, 0.0f, -120.0f));
				}
				else
				{
					m_Object.transform.Rotate(new Vector3(0.0f, 0.0f, -150.0f));
				}
				m_Object.transform.localPosition = new Vector3(25, 0, 0);
			}
		}
	}
	
	public void destoryImage(UITweener tween)
	{
		// This only queues the image; its GameObject is destroyed later, when the owner's update
		// calls destory.
		m_Owner.destroyBeAttactImage(this);
	}
	
	public void destory()
	{
		GameObject.Destroy(m_Object);
	}
}
