/*
 * Places an obstacle model for one big wave after the scene XML loads. OnLoadedXml waits for
 * CreateModel, which loads a prefab asynchronously and replaces any earlier model. It then sets
 * the copy to the WALL layer, stretches it along x and gives it a fixed BoxCollider. Finally it
 * registers the obstacle with FTObstacleGroup so waves can show or hide it.
 */
using System.Xml.Serialization;
using UnityEngine;
using System.Collections;
using System;

public class FTObstacle : FTSceneObject
{
	private FTObstacle m_Obstacle;
	private string m_assert_path = "effect/SceneEff/luzhang/luzhang.prefab";
	[HideInInspector]
	public Attribute attribute = new Attribute();
	
	[System.Serializable]
	[XmlRootAttribute("FTObstacle")]
	public class Attribute : FTSceneObject.ObjectAttribute
	{
		[XmlAttribute]
		public int big_wave_num;
        [XmlAttribute]
        public int obstacle_num;
	}
	
	void Awake()
	{
		m_Obstacle = this;
	}
	
	public override FTComponent.FTAttribute GetAttribute()
	{
		return UpdateTransform(attribute);
	}
	
	public override void SetAttribute(FTComponent.FTAttribute attr)
	{
		base.SetAttribute(attr);
		
		attribute = attr as Attribute;
	}
	
	public override void OnCreateSceneObject()
	{
	}
	
	public override IEnumerator OnLoadedXml()
	{
		yield return StartCoroutine(CreateModel());
	}
	
	private IEnumerator CreateModel()
	{
		ZalveFen.GTResourceManager.GameObjectHolder holder = new ZalveFen.GTResourceManager.GameObjectHolder();
		
		yield return FTSceneManager.GetManager().StartCoroutine(ZalveFen.GTResourceManager.CreateGameObjectAsync(holder, m_assert_path, true));
		
		UnityEngine.Object asset = holder.obj;
		
		GameObject model = null;
		
		if (asset != null)
        {
			ClearModel();
			model = Instantiate(asset) as GameObject;
			// The queen component marks models so that ClearModel can find and remove them on a
			// later load.
			model.AddComponent<queen>();
            
            SetLayer(model.transform, "WALL");
			
            model.transform.parent = m_Obstacle.transform;
            model.transform.localPosition = new Vector3(2.5f, 0f, 0f); 
			model.transform.localEulerAngles = Vector3.zero;
            // X scale is multiplied by obstacle_num/2 - 1 using integer division: 6 gives 2, 4
            // leaves the scale unchanged, and 2 or 3 give 0.
            model.transform.localScale = new Vector3(model.transform.localScale.x * ((m_Obstacle.attribute.obstacle_num/2 ) - 1), model.transform.localScale.y, model.transform.localScale.z);

            BoxCollider collider = model.gameObject.AddComponent<BoxCollider>();


            collider.size = new Vector3(3.81f, 3.45f, 1.0f);
            collider.center = new Vector3(0.0f, 1.8f, 0.0f);
		}
        
        // Registration happens even when the asset failed to load.
        FTObstacleGroup.GetInstance().AddObstacle(this);

		// The instantiated copy stays; this call destroys the loaded source object.
		UnityEngine.Object.DestroyObject(asset);
		
		yield break;
	}
	
	private void ClearModel()
	{
		queen[] models = m_Obstacle.GetComponentsInChildren<queen>();
		
		foreach (queen model in models)
		{
			UnityEngine.Object.DestroyImmediate(model.gameObject);
		}
	}

	private void SetLayer(Transform root, string layer_name)
	{
		if (root == null)
		{
			return;
		}

		// Covers the root and its active descendants, since GetComponentsInChildren skips inactive
		// children by default.
		Transform[] all_child = root.GetComponentsInChildren<Transform>();
		foreach(Transform child in all_child)
		{
			child.gameObject.layer = LayerMask.NameToLayer(layer_name);
		}
	}
}
