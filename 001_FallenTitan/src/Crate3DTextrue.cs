/*
 * Renders a character model into a 256 by 256 render texture for display on an NGUI UITexture.
 * Awake finds or builds the model camera, the temporary texture and two directional lights, and
 * creates a PlayerParent holder. SetEuipInfo fills fashion_list and m_weapon_id, which ChangeMode
 * and ChangeMiddleMode read when they load a model asynchronously under that holder. setTexture
 * points a UITexture at the same render texture, RotateMode spins the holder, and ClearModel or
 * CheckModelNum trim its children. The loaded scene lives in a static field that every instance
 * shares.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using FallenTitan;

using ZalveFen;
using GTResourceManager = ZalveFen.GTResourceManager;

using PBMessage;

public class Crate3DTextrue : MonoBehaviour
{
	/// <summary>
	/// Width and height in pixels of the temporary render texture requested in InitCreateModel;
	/// changing them after Awake has no effect on the texture already created.
	/// </summary>
	public int w = 256;//长宽个256像素
	public int h = 256;
	private GameObject camera_obj;
	private RenderTexture renderTexture;
	private GameObject light_obj;
	private GameObject light_left_obj;
	
	private GameObject Player_fbx;
	private GameObject m_player_parent;
	
	private Profession m_current_prosession;
	
	/// <summary>
	/// Set only when InitCreateModel creates its own camera, so RoleCamera stays null when an
	/// existing ModelCamera was found in the scene.
	/// </summary>
	private Camera m_role_camera;
	
	/// <summary>
	/// Four fashion slots indexed by equipment grid, each holding an item type or 0; passed as is
	/// to CharacterFashion.getFashionBody.
	/// </summary>
	public List<int> fashion_list;
	private List<GMEquipInfo> m_equip_info;
	private string m_str_layer = "Default";
	/// <summary>
	/// Indexed by the Profession value in CheckModelNum, so the first four Profession values are
	/// expected to map to these names in this order.
	/// </summary>
	private string[] proName = new string[4] {"warrior","mage","archer","pastor"};
	
	public int m_weapon_id = 0;
	public Camera RoleCamera {
        get { return m_role_camera; }
    }     
    
    public GameObject Player_Fbx{
    	get{return Player_fbx;}
    }
    
    public GameObject Player_Parent{
    	get{return m_player_parent;}
    }
    
    public GameObject Light_Obj{
    	get{return light_obj;}
    }
    
	// Use this for initialization
	void Awake () 
	{
		// On a fresh component these fields are all null, so initialisation always runs here; the
		// check lets Awake be harmless if the fields were already set.
		if(camera_obj == null || light_obj == null ||
		   renderTexture == null)
		{
			fashion_list = new List<int>() {0,0,0,0};
			InitCreateModel();
			m_player_parent = new GameObject("PlayerParent");
    		m_player_parent.transform.parent = this.transform;
    		m_player_parent.transform.localPosition = Vector3.zero;
    		m_player_parent.transform.localScale = Vector3.one;
		}
	}
	
	/// <summary>
	/// Rebuilds the fashion slots and weapon id from scratch on each call, so items left over from
	/// a previous call are cleared; a null list leaves the previous state untouched.
	/// </summary>
	public void SetEuipInfo(List<GMEquipInfo> equip_info)
	{
		if(equip_info == null || fashion_list == null)
		{
			return ;
		}
		
		m_equip_info = equip_info;
		fashion_list = new List<int>() {0,0,0,0};
		m_weapon_id = 0;
		foreach(GMEquipInfo info in m_equip_info)
		{
			// packid -2 entries fill fashion slots by grid; a grid of 4 or more is dropped because
			// the list has only four entries.
			if(info.packid == -2)
			{
				if(fashion_list.Count > info.grid)
					fashion_list[info.grid] = info.type;
			}
			else if(info.packid == -1 && info.grid == 0)
			{
				m_weapon_id = info.type;
			}
		}
	}
	
	
	/// <summary>
	/// Called by Unity when the component is destroyed, releasing the temporary texture.
	/// </summary>
	void OnDestroy()
    {
        if (renderTexture != null)
        {
            RenderTexture.ReleaseTemporary(renderTexture);
        }
    }
	
	/// <summary>
	/// Builds the rendering rig: reuses the scene's ModelCamera for the local role if one exists,
	/// otherwise creates a camera under this object, and in both cases redirects it into a new
	/// temporary render texture. The two lights are created disabled and only switched on by
	/// SetLightIntensity.
	/// </summary>
	private void InitCreateModel()
	{
		if(FTCharacterManager.GetManager() != null && 
		FTCharacterManager.GetManager().GetScene() != null)
		{
			Transform obj = FTCharacterManager.GetManager().GetScene().gameObject.transform.Find("scene/character "+FTPlayerLocal.roleInfo.m_RoleID+"/ModelCamera");
			if(obj != null)
			{
				camera_obj = obj.gameObject;
			}
		}
		
		// Moves this object, and so its camera, lights and PlayerParent, to local z 2000.
		transform.localPosition = new Vector3(0f, 0f, 2000f);
		
		// Temporary textures must be returned with ReleaseTemporary, which OnDestroy does; the 24
		// requests a 24-bit depth buffer.
		renderTexture = RenderTexture.GetTemporary(w, h, 24, RenderTextureFormat.ARGB32);
        renderTexture.name = "CameraTexture";//创建texture命名
        renderTexture.filterMode = FilterMode.Point;//滤镜模式设为点过滤模式，就不会虚幻
        
        
        if(camera_obj == null)
        {
        	camera_obj = new GameObject("ModelCamera");
			camera_obj.transform.parent = this.transform;
			Camera camera = camera_obj.AddComponent<Camera>();
			camera.gameObject.layer = LayerMask.NameToLayer(m_str_layer);
	        camera.clearFlags = CameraClearFlags.SolidColor;
	        camera.targetTexture = renderTexture;
	        camera.fieldOfView = 27f;
	        m_role_camera = camera;
	        // orthographicSize only affects an orthographic camera; this camera keeps Unity's
	        // default perspective projection, where fieldOfView 27 is what frames the model.
	        camera.orthographicSize = 1f / FTSceneManager.screenScale;
			camera_obj.transform.localPosition = new Vector3(48f, 114f, -1000f);
			camera_obj.transform.localScale = new Vector3(1f, 1f, 1f);
			camera_obj.SetActive(true);
        	
        }
        else
        {
        	// The found camera keeps its own settings; only its output target is switched to the
        	// render texture.
        	Camera camera = camera_obj.GetComponent<Camera>();
        	camera.targetTexture = renderTexture;
        }
        
        light_obj = new GameObject("ModeRightlLight");
        Light light = light_obj.AddComponent<Light>();
        light.gameObject.layer = LayerMask.NameToLayer(m_str_layer);
        light.transform.parent = this.transform;
        light.transform.localPosition = new Vector3(19f, 3f, -10.5f);
        light.transform.Rotate(new Vector3(327f, 323f, 186f));
        light.transform.localScale = Vector3.one;
        
        light.type = LightType.Directional;
        light.intensity = 1.13f;
        light.enabled = false;
        
        light_left_obj = new GameObject("ModelLeftLight");
        Light light_left = light_left_obj.AddComponent<Light>();
        light_left.gameObject.layer = LayerMask.NameToLayer(m_str_layer);
        light_left.transform.parent = this.transform;
        light_left.transform.localPosition = new Vector3(18.99292f, 2.903076f, -10.40817f);
        light_left.transform.Rotate(new Vector3(30f, 215f, 171f));
        light_left.transform.localScale = Vector3.one;
        
        light_left.type = LightType.Directional;
        light_left.intensity = 1.13f;
        light_left.enabled = false;
	}
	
	
	/// <summary>
	/// 设置光源
	/// </summary>
	/// <param name='profession'>
	/// Profession.
	/// </param>
	/// <param name='is_enable'>
	/// Is_enable.
	/// </param>
	private void SetLightIntensity(Profession profession,bool is_enable)
	{
		// Both lights get a fixed cool tint on the left and a warm tint on the right, and are
		// switched on or off together by is_enable.
		string resName = Player.professhionToResName(profession);
		if(light_left_obj == null || light_obj == null)
		{
			return ;
		}
		float left_intensity = 0;
		float right_intensity = 0;
		switch(resName)
		{
		case "warrior":
			left_intensity = 0.72f;
			right_intensity = 0.82f;
			break;
		case "mage":
			left_intensity = 0.51f;
			right_intensity = 0.47f;
			break;
		case "archer":
			left_intensity = 0.42f;
			right_intensity = 0.56f;
			break;
		case "pastor":
			left_intensity = 0.76f;
			right_intensity = 1.04f;
			break;
		}
		right_intensity = 0.42f;
		left_intensity = 0.89f;
		
		Light _light = light_left_obj.GetComponent<Light>();
		if(_light != null)
		{
			_light.intensity = left_intensity;
			_light.color = new Color(195 / 255f, 238 / 255f, 1);
			_light.enabled = is_enable;
		}
		
		_light = light_obj.GetComponent<Light>();
		if(_light != null)
		{
			_light.intensity = right_intensity;
			_light.color = new Color(1, 251 / 255f, 98 / 255f);
			_light.enabled = is_enable;
		}
	}
	
	public void DeleteMode()
	{
		if(Player_fbx != null)
		{
			GameObject.Destroy(Player_fbx);
		}
	}
	/// <summary>
	/// Coroutine that loads the fashion body for profession and parents it under PlayerParent at
	/// the origin. It does not remove an earlier model, so callers use DeleteMode, ClearModel or
	/// CheckModelNum to avoid stacking models.
	/// </summary>
	public IEnumerator ChangeMode(Profession profession)
	{
		if(camera_obj == null || light_obj == null ||
		   renderTexture == null)
		{
			InitCreateModel();
		}
		SetLightIntensity(profession,true);
        // Captured before the yield, so the animation component gets the weapon id from the moment
        // of the call even if SetEuipInfo changes m_weapon_id while the body loads.
        int weapon_id = m_weapon_id;
		GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
		yield return FTSceneManager.GetManager().StartCoroutine(
        CharacterFashion.getFashionBody(holder,fashion_list,m_weapon_id,profession));
		// If loading fails nothing is attached and Player_fbx keeps its previous value.
		if(holder == null || holder.obj == null)
        {
        	yield break;
        }
        
        
        Player_fbx = holder.obj;
        Player_fbx.layer = LayerMask.NameToLayer(m_str_layer) | LayerMask.NameToLayer("Default");
		Player_fbx.transform.parent = m_player_parent.transform;
		Player_fbx.transform.localPosition = Vector3.zero;
		Player_fbx.transform.localScale = Vector3.one;
		Player_fbx.transform.localEulerAngles = Vector3.one;
		// Puts every child transform on the Default layer, which the camera culls on.
		LoopChild(Player_fbx);
		
		
		// Each renderer gets a fresh material with the vertex lit shader that keeps only the
		// original main texture; reading renderer.material makes a per-renderer copy first.
		Renderer[] renders = Player_fbx.GetComponentsInChildren<Renderer>();
		foreach(Renderer renderer in renders)
		{
			Material material = new Material(Shader.Find("ZalveFen/VertexLit/Diffuse"));
			material.mainTexture = renderer.material.mainTexture;
			renderer.material = material;
		}
		FTAddAnimationEnent animation_event =  Player_fbx.AddComponent<FTAddAnimationEnent>();
		if(animation_event != null)
		{
			animation_event.m_profession = profession;
			animation_event.m_weaponId = weapon_id;
		}
	}
	
	/// <summary>
	/// Same flow as ChangeMode, except that P_ProfessionCount loads a fixed prefab from
	/// anim/middlecharacter instead of a fashion body, and the weapon id is read after loading
	/// rather than before.
	/// </summary>
	public IEnumerator ChangeMiddleMode(Profession profession)
	{
		if(camera_obj == null || light_obj == null ||
		   renderTexture == null)
		{
			InitCreateModel();
		}
		
		SetLightIntensity(profession,true);
		
		GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
		if(profession!=Profession.P_ProfessionCount)
		{
			yield return FTSceneManager.GetManager().StartCoroutine(
            CharacterFashion.getFashionBody(holder,fashion_list,m_weapon_id,profession));
		}
		else
		{
			string resName = Player.professhionToResName(profession);
			// For example a resName of mage gives anim/middlecharacter/mage/mage.prefab.
			string path = "anim/middlecharacter/"+resName+"/"+resName+".prefab";
			yield return FTSceneManager.GetManager().StartCoroutine(
            GTResourceManager.CreateGameObjectAsync(holder, path, false));
		}
		
		if(holder == null || holder.obj == null)
        {
        	yield break;
        }
        
        
        Player_fbx = holder.obj;
        Player_fbx.layer = LayerMask.NameToLayer(m_str_layer) | LayerMask.NameToLayer("Default");
		Player_fbx.transform.parent = m_player_parent.transform;
		Player_fbx.transform.localPosition = Vector3.zero;
		Player_fbx.transform.localScale = Vector3.one;
		Player_fbx.transform.localEulerAngles = Vector3.one;
		LoopChild(Player_fbx);
		
		
		Renderer[] renders = Player_fbx.GetComponentsInChildren<Renderer>();
		foreach(Renderer renderer in renders)
		{
			string shader_name = null;
			if(profession == Profession.P_ARCHER)
			{
				shader_name = "ZalveFen/VertexLit/Diffuse";
			}
			else
			{
				shader_name = "ZalveFen/VertexLit/Diffuse";
			}
			Material material = new Material(Shader.Find(shader_name));
			material.mainTexture = renderer.material.mainTexture;
			renderer.material = material;
		}
		FTAddAnimationEnent animation_event =  Player_fbx.AddComponent<FTAddAnimationEnent>();
		if(animation_event != null)
		{
			animation_event.m_profession = profession;
			animation_event.m_weaponId = m_weapon_id;
		}
	}
	
	
	//场景
	public static GameObject m_current_scene;
	//动态读取加载场景
	public IEnumerator LoadScene(string scene_name)
    {
        GTResourceManager.GameObjectHolder h = null;
        
        if (m_current_scene == null)
        {
            h = new GTResourceManager.GameObjectHolder();


            yield return StartCoroutine(GTResourceManager.CreateGameObjectAsync(
            	h, "model/scene/" + scene_name+"/"+scene_name+".prefab", true));
            // Stored before the null check, so a failed load leaves the cache null and a later
            // call tries again.
            m_current_scene = h.obj;
            if (h.obj == null)
            {
            	yield break;
            }
        }
        if(h == null)
        {
        	yield break;
        }
        
        GameObject obj = h.obj;
        obj.transform.parent = GTSceneManager.GetManager().GetCurrentScene().transform;
        obj.transform.position = Vector3.zero;
        obj.transform.localPosition = Vector3.zero;
        // Scaled by the same screenScale that InitCreateModel divides orthographicSize by.
        obj.transform.localScale = Vector3.one * FTSceneManager.screenScale;
        Helper.SetLayer(obj.transform, "GROUND");
    }
    
    /// <summary>
    /// Destroys the cached scene at once but does not clear the field; Unity's overloaded null
    /// check then treats it as null, so LoadScene will load again.
    /// </summary>
    public static void DeleteScene()
    {
    	if(m_current_scene != null)
    	{
    		GameObject.DestroyImmediate(m_current_scene);
    	}
    }
    
    
    /// <summary>
    /// Turns the model holder about the world up axis by half the horizontal drag, reversed: a drag
    /// of 10 to the right turns it -5 degrees.
    /// </summary>
    public void RotateMode(Vector2 delta)
    {
    	if(m_player_parent != null)
    	{
    		float f = -(delta.x * 0.5f);
    		m_player_parent.transform.Rotate(Vector3.up, f);
    	}
    }
    
    
    private void LoopChild(GameObject obj)
	{
		// GetComponentsInChildren includes obj's own transform, so the root is set too.
		Transform[] trans = obj.transform.GetComponentsInChildren<Transform>();
		foreach (Transform child in trans)
		{
			child.gameObject.layer = LayerMask.NameToLayer(m_str_layer);
		}
	}
	
    /// <summary>
    /// 设置UITexture
    /// </summary>
    public IEnumerator setTexture(UITexture texture)
    {
    	if(camera_obj == null)
    	{
    		// Searches the scene root directly, unlike InitCreateModel, which looks under scene/;
    		// throws if no such camera exists.
    		camera_obj = FTCharacterManager.GetManager().GetScene().gameObject
				.transform.Find("character "+FTPlayerLocal.roleInfo.m_RoleID+"/ModelCamera").gameObject;
    	}
    	Camera camera = camera_obj.GetComponent<Camera>();
    	// A camera under the local role's character node renders only the local player layer; any
    	// other camera renders layer 0 only, since mask 1 is bit 0.
    	if(camera_obj.transform.parent.name == ("character "+FTPlayerLocal.roleInfo.m_RoleID))
    	{
			camera.cullingMask = GTSceneManager.GetLayerMask(GTSceneManager.LAYER.LOCAL_PLAYER);
			camera.nearClipPlane = 0.01f;
		}
		else
		{
			camera.cullingMask = 1;
		}
        texture.mainTexture = this.renderTexture;
        
        texture.shader = Shader.Find("Unlit/Transparent Colored");
        yield break;
    }
    
    
    /// <summary>
    /// Loads path plus .exr as a Texture2D and installs it as the only lightmap, replacing the
    /// scene's lightmaps; if loading fails the existing lightmaps are left unchanged.
    /// </summary>
    public IEnumerator SetLightMap(string path)
    {
    	LightmapData[] maps = new LightmapData[1];
    	maps[0] = new LightmapData();
    	GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();
        	yield return StartCoroutine(GTResourceManager.ResourcesLoadAsync(
            holder, path+".exr", typeof(Texture2D)));
            if(holder.obj == null)
            {
            	yield break;
            }
        	maps[0].lightmapFar = holder.obj as Texture2D;
        
        
        
        LightmapSettings.lightmaps = maps;
        LightmapSettings.lightmapsMode = LightmapsMode.NonDirectional;
        LightmapSettings.bakedColorSpace = ColorSpace.Linear;
    }
    
    public void ClearModel()
    {
    	if(m_player_parent == null)
    	{
    		return ;
    	}
    	// Children are collected first and destroyed afterwards; Destroy is deferred to the end of
    	// the frame, so the holder still shows them until then.
    	int child_count = m_player_parent.transform.childCount;
    	List<GameObject> destroy_list = new List<GameObject>();
    	for(int i = 0;i < child_count;i++)
    	{
    		Transform trans = m_player_parent.transform.GetChild(i);
    		if(trans != null)
    		{
    			destroy_list.Add(trans.gameObject);
    		}
    	}
    	
    	foreach(GameObject destroy_obj in destroy_list)
    	{
    		if(destroy_obj == null)
    		{
    			continue;
    		}
    		GameObject.Destroy(destroy_obj);
    	}
    	destroy_list.Clear();
    }
    
    
    /// <summary>
    /// Removes children of the holder whose name does not contain the profession name, while always
    /// leaving at least one child. With three non-matching children, the first two are removed and
    /// the third stays, because after two removals three minus two is no longer above one.
    /// </summary>
    public void CheckModelNum(Profession which_mode)
    {
    	if(m_player_parent == null)
    	{
    		return ;
    	}
    	
    	int child_count = m_player_parent.transform.childCount;
    	List<GameObject> destroy_list = new List<GameObject>();
    	if(child_count > 1)
    	{
    		// Indexes proName by the enum value, so which_mode must be 0 to 3 or this throws.
    		string name = proName[(int)which_mode];
    		int destory_num = 0;
    		for(int i = 0;i < child_count;i++)
    		{
    			Transform trans = m_player_parent.transform.GetChild(i);
    			if(trans == null)
    			{
    				continue;
    			}
    				
    			if(!trans.name.Contains(name) && (child_count - destory_num) > 1)
    			{
    				destroy_list.Add(trans.gameObject);
    				destory_num++;
    			}	
    		}
    		foreach(GameObject destroy in destroy_list)
    		{
    			if(destroy == null)
    			{
    				continue;
    			}
    				
    			// DestroyImmediate removes them within this call, unlike ClearModel's deferred
    			// Destroy.
    			GameObject.DestroyImmediate(destroy);
    		}
    		destroy_list.Clear();
    	}
    }
}
