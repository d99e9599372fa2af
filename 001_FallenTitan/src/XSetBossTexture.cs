/*
 * Renders a single monster model into an off-screen texture for display in the UI. Awake builds a
 * model parent, a camera and a light as children, then InitModel takes a temporary RenderTexture
 * and makes it the camera's target. Start, which Unity runs after Awake, finds that camera and
 * light by name, adjusts them and loads the model through ChangeModel. Callers show the result
 * with setTexture and turn the model with RotateModel, and OnDestroy returns the texture to the
 * temporary pool.
 */
using UnityEngine;
using System.Collections;
using ZalveFen;

public class XSetBossTexture : MonoBehaviour
{
	public int WIDTH;
	public int HEIGHT;

	private RenderTexture m_rendertexture = null;
	private GameObject m_Player_fbx = null;
	/// <summary>
	/// Names the prefab folder; ChangeModel loads anim/monster/base/res_name/res_name.prefab.
	/// </summary>
	public string res_name = "1218006";

	/// <summary>
	/// The camera, the light and every part of the model are put on this layer, and the camera
	/// renders only that layer.
	/// </summary>
	private string m_player_layer = "Default";
	private GameObject m_camera_obj = null;
	private GameObject m_light_obj = null;
	private GameObject m_player_parent =null;
	
	void Start ()
	{
		// Finds the camera created in Awake by its name.
		Camera c = this.gameObject.transform.Find("ModelCamera").GetComponent<Camera>();
		c.transform.localPosition = new Vector3(0,30,-520);
		Light l = this.gameObject.transform.Find("ModelLight").GetComponent<Light>();
		// Overrides the 1.13 intensity set in InitModel.
		l.intensity =0.25f;
		// Passes false because nothing is loaded yet, so there is no model to delete first.
		StartCoroutine(ChangeModel(false));
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnDestroy()
	{
		if (m_rendertexture != null)
		{
			// Returns the texture taken with GetTemporary in InitModel.
			RenderTexture.ReleaseTemporary(m_rendertexture);
		}
	}

	void Awake ()
	{
		if(this.m_player_parent ==null)
		{
			m_player_parent = new GameObject("Player_parent");
			m_player_parent.transform.parent = gameObject.transform;
			// ChangeModel later moves this parent to x = 21.46.
			m_player_parent.transform.localPosition = new Vector3(40f,-105f,0f);
			m_player_parent.transform.localScale = new Vector3(35f,35f,35f);
			m_player_parent.transform.localEulerAngles = new Vector3(0,180,0);
		}
	
		// Get Vars
		if(this.m_camera_obj == null)
		{
			m_camera_obj = new GameObject("ModelCamera");
			m_camera_obj.gameObject.name = "ModelCamera";

			m_camera_obj.transform.parent =this.gameObject.transform;
			m_camera_obj.transform.localPosition = Vector3.zero;
			m_camera_obj.transform.localScale = Vector3.one;
			m_camera_obj.layer = LayerMask.NameToLayer(m_player_layer);

			Camera c = m_camera_obj.AddComponent<Camera>();
			// Bit mask with one bit for the named layer, so the camera draws only objects on that
			// layer.
			c.cullingMask = (1 << LayerMask.NameToLayer(m_player_layer));
			
			c.fieldOfView = 50.0f;
			c.farClipPlane = 10;
			c.nearClipPlane = 0.1f;
			c.clearFlags = CameraClearFlags.SolidColor;
			
			m_camera_obj.gameObject.SetActive(true);
		}

		if(this.m_light_obj == null)
		{
			m_light_obj = new GameObject("ModelLight");
			m_light_obj.transform.parent =this.gameObject.transform;
			m_light_obj.transform.localPosition = Vector3.zero;
			m_light_obj.transform.localScale = Vector3.one;
			m_light_obj.layer = LayerMask.NameToLayer(m_player_layer);
			
			m_light_obj.AddComponent<Light>();
		}

		// Needs the camera and light objects created just above.
		InitModel();
	}

	public IEnumerator LoadScene()
	{
		yield return StartCoroutine(LoadScene("RY-CZ"));
	}
	
	// 初始化
	private void InitModel()
	{
		// The size comes from the WIDTH and HEIGHT fields as set before Awake, and 24 is the
		// depth-buffer bit count.
		m_rendertexture = RenderTexture.GetTemporary(WIDTH, HEIGHT, 24, RenderTextureFormat.ARGB32);
		m_rendertexture.name = "CameraTexture";
		
		Camera c = m_camera_obj.GetComponent<Camera>();
		c.targetTexture = m_rendertexture;
		c.fieldOfView = 50f;
		// Aspect is fixed at 1 and is not derived from WIDTH and HEIGHT.
		c.aspect = 1;
		
		Light l = m_light_obj.GetComponent<Light>();
		l.type = LightType.Directional;
		l.intensity = 1.13f;
	}

	// 加载场景
	public IEnumerator LoadScene(string scene_name)
	{	
		GTResourceManager.GameObjectHolder h = new GTResourceManager.GameObjectHolder();
		// h.obj stays null when the load fails, and the coroutine then ends without changes.
		yield return StartCoroutine(GTResourceManager.CreateGameObjectAsync(h, "model/scene/" + scene_name + "/" + scene_name + ".prefab", true));
		
		if (h.obj == null)
		{
			yield break;
		}
		
		GameObject obj = h.obj;
		
		obj.transform.parent =  GTSceneManager.GetManager().GetCurrentScene().transform;
		obj.transform.position = Vector3.zero;
		obj.transform.localPosition = Vector3.zero;
		obj.transform.localScale = Vector3.one;
		
		// Set Layer
		Helper.SetLayer(obj.transform, "GROUND");
	}

	public IEnumerator ChangeModel(bool Delete_Existed)
	{
		// The previous model is removed before loading only when Delete_Existed is true; otherwise
		// CheckIfExisted handles duplicates afterwards.
		if (Delete_Existed && m_Player_fbx != null)
			Object.DestroyImmediate(m_Player_fbx.gameObject);
		
		// Load New
		GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
		Helper.Log(res_name);
		string resPath = "anim/monster/base/" + res_name + "/";
		string baseBodyPath = resPath + res_name + ".prefab";
		yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsync(holder, baseBodyPath, true));
		m_camera_obj.gameObject.SetActive(true);
		
		m_Player_fbx = holder.obj;
		
		// Every loaded model gets this name, which CheckIfExisted searches for.
		m_Player_fbx.gameObject.name = "tufu";
		m_Player_fbx.transform.parent = m_player_parent.transform;
		m_Player_fbx.transform.localPosition = new Vector3(0, -0.5f, 0);
		m_Player_fbx.transform.localScale = Vector3.one;
		m_Player_fbx.transform.localEulerAngles = Vector3.one;
		m_Player_fbx.layer = LayerMask.NameToLayer(m_player_layer);
		
		m_player_parent.transform.localPosition = new Vector3(21.46f, -105f, 0);
		// 角色上挂脚本
		m_Player_fbx.AddComponent<FTAddAnimationEnent>();
		// Without this only the root carries the layer, and the camera mask would cull the child
		// meshes.
		InitChild(m_Player_fbx.gameObject);
		
		Renderer[] renders = m_Player_fbx.GetComponentsInChildren<Renderer>();
		foreach(Renderer r in renders)
		{
			// Each renderer gets a new unlit material that keeps its original main texture, so the
			// model's look does not depend on the light.
			Material new_mat = new Material(Shader.Find("Unlit/Texture"));
			new_mat.mainTexture = r.material.mainTexture;
			r.material = new_mat;
		}
		
		Animation animation = m_Player_fbx.GetComponent<Animation>();
		if (animation != null)
		{
			// Needs an animation clip named idle; StopAll halts any other clip that is playing.
			animation.Play("idle",PlayMode.StopAll);
		}

		// Runs after the new model is attached, so it sees both the old and the new models.
		CheckIfExisted();
		yield return 0;
	}
	
	// 旋转模型
	public void RotateModel(Vector2 delta)
	{
		if (m_player_parent != null)
		{
			
			// A horizontal drag turns the model around its vertical axis at half a degree per
			// unit, so delta.x = 10 gives -5 degrees.
			float yAngle = -delta.x * 0.5f;
			
			m_player_parent.transform.Rotate(Vector3.up, yAngle);
		}
	}
	
	private void InitChild(GameObject obj)
	{
		Transform[] all_trans = obj.transform.GetComponentsInChildren<Transform>();
		
		foreach(Transform i in all_trans)
		{
			i.gameObject.layer = LayerMask.NameToLayer(m_player_layer);
		}
	}

	// 设置texture
	public IEnumerator setTexture(UITexture texture)
	{
		if (this.m_rendertexture == null)
			yield break;
		// Before the texture exists, the coroutine ends and leaves the UITexture unchanged.
		texture.mainTexture = m_rendertexture;
		texture.shader = Shader.Find("Unlit/Transparent Colored");
		yield return 0;
	}

	private void CheckIfExisted()
	{
		if(m_player_parent == null)
		{
			Helper.LogError("Create3DModelToShow Error !");
		}
		FTAddAnimationEnent[] enent = this.gameObject.transform.GetComponentsInChildren<FTAddAnimationEnent>();
		// When more than one model is present, the first one named tufu in hierarchy order is
		// destroyed, which removes one duplicate per call.
		if(enent.Length >1)
		{
			foreach(FTAddAnimationEnent e in enent)
			{
				if(e.gameObject.name =="tufu")
				{
					Object.DestroyImmediate(e.gameObject);
					return;
				}
			}
		}
		return ;
	}
}
