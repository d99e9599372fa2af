/*
 * Floating damage popups drawn in UI space over a point in the 3D scene. Each popup projects the
 * viewer's world position through the scene camera to the screen, then through the UI camera into
 * UI space. A random offset is added, and the result is projected back into a scene point,
 * m_ScenePos. update() re-projects m_ScenePos each frame, so the popup stays over the same world
 * spot while the camera moves. SingleImageDamage shows one sprite; DamageNum fills a prefab with
 * sign and digit sprites. When the final tween ends, animFinish asks the owning DamageViewer to
 * remove the popup.
 */
using UnityEngine;

public class DamageImageShow
{
	public enum ShowType
	{
        ST_NumBegin, 
        ST_GreenNum,
        ST_OrangeNum,
        ST_RedNum,
        ST_GrayNum,
        ST_BlueNum, 
        ST_NumEnd, 
        ST_SingleImageBegin,
        ST_Buff, 
        ST_Block,
        ST_Miss, 
        ST_SingleImageEnd,
        ST_Crit

	}
	
	protected GameObject 	m_Object;
	protected ShowType		m_Type;
	protected DamageViewer 	m_Owner;
	//瞄准的位置
	protected Vector3		m_ScenePos;
	protected GameObject	m_Parent;
	
	protected DamageImageShow(DamageViewer parent, ShowType type, Character owner)
	{
		m_Owner = parent;
		m_Type = type;
		// The hash code is added so each popup's objects get distinct names.
		m_Parent = new GameObject("ShowParent" + GetHashCode());
		m_Parent.transform.parent = m_Owner.obj.transform;
		m_Parent.transform.localRotation = Quaternion.identity;
		m_Parent.transform.localScale = Vector3.one;
		m_Object = new GameObject("DamageShow" + GetHashCode());
		m_Object.transform.parent = m_Parent.transform;
		m_Object.transform.localRotation = Quaternion.identity;
		m_Object.transform.localScale = Vector3.one;
		
		Vector3 worldPos = parent.pos;
		
		Camera mainCamera = FallenTitan.FTCharacterManager.GetManager().GetScene().getSceneCamera();
		Camera uiCamera = FallenTitan.FTCharacterManager.GetManager().GetScene().getUICamera();

        //找到屏幕上屏幕
        worldPos = mainCamera.WorldToScreenPoint(worldPos);
        worldPos = uiCamera.ScreenToWorldPoint(worldPos);
        m_Parent.transform.position = worldPos;
        // Setting local z to 0 keeps the popup on the UI plane after the world-space placement.
        m_Parent.transform.localPosition = new Vector3(m_Parent.transform.localPosition.x, m_Parent.transform.localPosition.y, 0);
		
		// The offset is up to ±30 in x and ±15 in y local units, so popups from hits in quick
		// succession spread apart.
		Vector3 randomOffsetPos = new Vector3(Random.Range(-30f, 30f), Random.Range(-15f, 15f), 0);
		
		m_Parent.transform.localPosition += randomOffsetPos;
		
		// The offset UI position is converted back through both cameras into a scene point. This
		// lets update() track the offset spot, not the original one.
		m_ScenePos = uiCamera.WorldToScreenPoint(new Vector3(m_Parent.transform.position.x, m_Parent.transform.position.y, worldPos.z));
		m_ScenePos = mainCamera.ScreenToWorldPoint(m_ScenePos);

	}
	
	protected DamageImageShow()
	{
	}
	
	protected virtual void animFinish(UITweener tween)
	{
		// This runs as the onFinished handler of the final alpha tween.
		m_Owner.removeImageShow(this);
	}

    public void destory()
	{
		// Destroying m_Parent also removes m_Object and every sprite below it.
		Object.Destroy(m_Parent);
	}
	
	public void update()
	{
		Camera mainCamera = FallenTitan.FTCharacterManager.GetManager().GetScene().getSceneCamera();
		Camera uiCamera = FallenTitan.FTCharacterManager.GetManager().GetScene().getUICamera();
		
		Vector3 worldPos = mainCamera.WorldToScreenPoint(m_ScenePos);
		worldPos = uiCamera.ScreenToWorldPoint(worldPos);
		
		// The transform is reassigned only when the projected x or y actually changed.
		if(worldPos.x != m_Parent.transform.position.x || worldPos.y != m_Parent.transform.position.y)
		{
			m_Parent.transform.position = worldPos;
            m_Parent.transform.localPosition = new Vector3(m_Parent.transform.localPosition.x, m_Parent.transform.localPosition.y, 0);
		}
	}
}

/// <summary> 
/// 单色图片
/// </summary>
class SingleImageDamage : DamageImageShow
{
	public SingleImageDamage(DamageViewer parent, ShowType type, Character owner)
		:base(parent, type,  owner)
	{
		UIAtlas mAtlas = DamageViewer.getAtlas();
		
		GameObject numParent = new GameObject("Image" + type.ToString());
		numParent.transform.parent = m_Object.transform;
		ZalveFen.GTSceneManager.SetLayerRecursively(numParent, parent.obj.layer);
		numParent.transform.localScale = Vector3.one;
		numParent.transform.localPosition = Vector3.zero;
		numParent.transform.localRotation = Quaternion.identity;
		UISprite coloSprite = numParent.AddComponent<UISprite>();
		
		coloSprite.atlas = mAtlas;
		// getImageName maps only block and miss; other types get an empty sprite name.
		coloSprite.spriteName = getImageName(m_Type);
		
		coloSprite.MakePixelPerfect();

        // The tweens go on m_Object, so the child sprite moves and fades with it.
        DamageImageAnim.addAnim(DamageImageAnim.AnimType.AT_UpAlpha, m_Object, animFinish);

		// The layer is applied again after the sprite child exists, so the whole popup draws on
		// the owner's layer.
		ZalveFen.GTSceneManager.SetLayerRecursively(m_Object, m_Owner.obj.layer);
	}
	
	public SingleImageDamage(DamageViewer parent, string spriteName, Character owner, ShowType type)
		:base(parent, type, owner)
	{
		UIAtlas mAtlas = DamageViewer.getAtlas();
		
		GameObject numParent = new GameObject("Image" + spriteName);
		numParent.transform.parent = m_Object.transform;
		ZalveFen.GTSceneManager.SetLayerRecursively(numParent, parent.obj.layer);
		numParent.transform.localScale = Vector3.one;
		numParent.transform.localPosition = Vector3.zero;
		numParent.transform.localRotation = Quaternion.identity;
		UISprite coloSprite = numParent.AddComponent<UISprite>();
		
		coloSprite.atlas = mAtlas;
		// This overload uses the caller's sprite name directly instead of mapping it from the
		// ShowType.
		coloSprite.spriteName = spriteName;
		
		coloSprite.MakePixelPerfect();

        DamageImageAnim.addAnim(DamageImageAnim.AnimType.AT_UpAlpha, m_Object, animFinish);
		
		ZalveFen.GTSceneManager.SetLayerRecursively(m_Object, m_Owner.obj.layer);
	}
	
	private string getImageName(ShowType type)
	{
		switch(type)
		{
		case ShowType.ST_Block:
			return "block";
		case ShowType.ST_Miss:
			return "miss";
		default:
			return string.Empty;
		}
	}
}

/// <summary>
/// 数字图片
/// </summary>
class DamageNum : DamageImageShow
{
    /// <summary>
    /// The prefab is loaded once and cached for every DamageNum; getData instantiates a fresh copy
    /// for each popup.
    /// </summary>
    static GameObject m_Data = null;

	/// <summary>
	/// This constructor skips the base constructor's object creation. It repeats the camera
	/// placement using the prefab copy as m_Parent and leaves m_Object unassigned.
	/// </summary>
	public DamageNum(DamageViewer parent, ShowType type, int num, Character owner)
	{
		m_Owner = parent;
		m_Type = type;
		
		GameObject parentObj = getData();
		parentObj.transform.parent = m_Owner.obj.transform;
		parentObj.transform.localPosition = Vector3.zero;
		parentObj.transform.localScale = Vector3.one;
		parentObj.transform.localRotation = Quaternion.identity;
		m_Parent = parentObj;
		
		Vector3 worldPos = parent.pos;
		
		Camera mainCamera = FallenTitan.FTCharacterManager.GetManager().GetScene().getSceneCamera();
		Camera uiCamera = FallenTitan.FTCharacterManager.GetManager().GetScene().getUICamera();

        //找到屏幕上屏幕
        worldPos = mainCamera.WorldToScreenPoint(worldPos);
        worldPos = uiCamera.ScreenToWorldPoint(worldPos);
        m_Parent.transform.position = worldPos;
        m_Parent.transform.localPosition = new Vector3(m_Parent.transform.localPosition.x, m_Parent.transform.localPosition.y, 0);
		
		Vector3 randomOffsetPos = new Vector3(Random.Range(-30f, 30f), Random.Range(-15f, 15f), 0);
		
		m_Parent.transform.localPosition += randomOffsetPos;
		
		m_ScenePos = uiCamera.WorldToScreenPoint(new Vector3(m_Parent.transform.position.x, m_Parent.transform.position.y, worldPos.z));
		m_ScenePos = mainCamera.ScreenToWorldPoint(m_ScenePos);
		
		
		//分级数字
		System.Collections.Generic.List<int> numSplit = null;
		Helper.splitNum(num, out numSplit);
		
		if(num >= 0)
		{
			// A sign slot is put at the front of the list: -1 for zero and positive values, -2 for
			// negative ones. getImageName turns these into "add" and "reduce".
			numSplit.Insert(0, -1);
		}
		else
		{
			numSplit.Insert(0, -2);
		}
		
		Transform numParent = parentObj.transform.Find("NumMove");
		
		for(int i = 0; i != numSplit.Count; i++)
		{
			// Entry i fills child "num(i+1)", so the sign sprite always goes in num1 and the
			// digits follow.
			Transform tp = numParent.Find("num"+(i+1));
			tp.gameObject.SetActive(true);
			UISprite s = tp.GetComponent<UISprite>();
			s.spriteName = getImageName(type, numSplit[i]);
		}
	}
	
	private static GameObject getData()
	{
		if(m_Data == null)
		{
			m_Data = Resources.Load("ui/fight_damage/NormalNum", typeof(GameObject)) as GameObject;
		}
		
		return Object.Instantiate(m_Data) as GameObject;
	}

	private string getImageName(ShowType type, int num)
	{
		string numStr;
		
		if(num == -1)
		{
			numStr = "add";
		}
		else if( num == -2)
		{
			numStr = "reduce";
		}
		else
		{
			numStr = num.ToString();
		}
		
		// For example, ST_RedNum with 7 gives "red_7", and with -1 gives "red_add". Types without
		// a colour produce names like "_7".
		numStr = getColorName(type) + "_" + numStr;
		
		return numStr;
	}
	
	
	private string getColorName(ShowType type)
	{
		switch(type)
		{
		case ShowType.ST_GreenNum:
			return "green";
		case ShowType.ST_RedNum:
			return "red";
		case ShowType.ST_BlueNum:
			return "blue";
		case ShowType.ST_GrayNum:
			return "gray";
		case ShowType.ST_OrangeNum:
			return "orange";
		default:
			return string.Empty;
		}
	}
}
