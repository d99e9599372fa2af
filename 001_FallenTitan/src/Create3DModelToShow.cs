/*
 * Renders a character model off-screen for display in an NGUI texture. Awake copies the local
 * player's first four fashion ids, then builds a scaled parent, a camera and a light under this
 * object and binds the camera to a temporary WIDTH by HEIGHT render texture. ChangeModel loads a
 * body through CharacterFashion, parents it under the shared parent, gives its renderers unlit
 * materials and removes one older model. setTexture hands the render texture to a UITexture, and
 * RotateModel spins the parent.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using FallenTitan;
using ZalveFen;

public class Create3DModelToShow : MonoBehaviour
{
	#region Variable

	//截图宽度和长度
	public int WIDTH;     
	public int HEIGHT;

    //时装部分
    public List<int> m_fashionlist; 

    public uint ChangeRoldData{get { return Data_roleid; }set{Data_roleid = value;}
}//根据Data改变模型ID

    #endregion
    private int m_weaponId;//武器的ID号

    private GameObject m_camera_obj;//用于动态创建Camera的游戏物体
	private GameObject m_light_obj;//用于创建光源的CameraLight的游戏物体
	
	private RenderTexture m_rendertexture;//用于接受Camera无屏幕渲染返回的纹理
	
	
	private GameObject m_Player_fbx; // 创建出来的FBX模型对象 
	private GameObject m_player_parent; // 创建出来的FBX模型对象的父类
	private Profession m_cur_profession;//当前的职业


	//玩家所在层的名字
	private string m_player_layer = "Default";

    uint Data_roleid;

	private string[] proName = new string[4] {"warrior","mage","archer","pastor"}; 	
	void Start () 
	{
		
	}

    void Awake()
    {
        int[] fashion = FTPlayerLocal.Instance().fashion;

        // Expects the fashion array to have at least four entries; SetFashionList replaces this
        // list, and ChangeModel reads whichever list is current when it runs.
        m_fashionlist = new List<int> { fashion[0], fashion[1], fashion[2], fashion[3] };

        if (m_player_parent == null)
		{
			m_player_parent = new GameObject("Player_parent");
			m_player_parent.transform.parent = this.gameObject.transform;
			m_player_parent.transform.localPosition = Vector3.zero;
			// The parent's 250 scale and 180 degree turn apply to every model placed under it,
			// since ChangeModel gives the model itself unit scale.
			m_player_parent.transform.localScale = new Vector3(250,250,250);
            m_player_parent.transform.localEulerAngles = new Vector3(0, 180, 0);
		}

        if (m_camera_obj == null)
        {
            m_camera_obj = new GameObject("ModelCamera");
            m_camera_obj.name = "ModelCamera";
            m_camera_obj.transform.parent = this.gameObject.transform;
            m_camera_obj.transform.localPosition = new Vector3(-10f, 250f, -1100f);
            m_camera_obj.transform.localScale = Vector3.one;
            m_camera_obj.layer = LayerMask.NameToLayer(m_player_layer);

            Camera camera = m_camera_obj.AddComponent<Camera>();
            // A culling mask of 1 renders only layer 0, Unity's Default layer, and the camera,
            // light, model and all its children are placed on that layer.
            camera.cullingMask = 1;
            camera.fieldOfView = 45;
            camera.farClipPlane = 10;
            camera.nearClipPlane = 0.001f;
            camera.clearFlags = CameraClearFlags.SolidColor;

            m_camera_obj.gameObject.SetActive(true);


        }
        if (m_light_obj == null)
        {
            m_light_obj = new GameObject("ModelLight");
            m_light_obj.transform.parent = this.gameObject.transform;
            m_light_obj.transform.localPosition = Vector3.zero;
            m_light_obj.transform.localScale = Vector3.one;
            m_light_obj.layer = LayerMask.NameToLayer(m_player_layer);
            m_light_obj.AddComponent<Light>();
        }
        InitModel();

    }

    
    void Update () 
	{
		
	}

    #region Function
    //传入数据
    public int SetWeaponId
    {
        set
        {
            m_weaponId = value;
        }
    }

    public List<int> SetFashionList
    {
        set {
            m_fashionlist = value;
        }
    }
	//初始化各个模型摄像机
	void InitModel() 
	{	
		// WIDTH and HEIGHT must already hold their values when Awake runs, since the texture size
		// is fixed here; the texture comes from Unity's temporary pool with a 24-bit depth buffer.
		m_rendertexture = RenderTexture.GetTemporary(WIDTH, HEIGHT, 24, RenderTextureFormat.ARGB32);
        m_rendertexture.name = "CameraTexture";
		
		Camera camera = m_camera_obj.GetComponent<Camera> ();
		camera.targetTexture = m_rendertexture;
        // These override the field of view set in Awake and force a square aspect whatever the
        // texture size.
        camera.fieldOfView = 36;
        camera.aspect = 1f;
		Light light = m_light_obj.GetComponent<Light> ();
        light.type = LightType.Directional;
        light.intensity = 1.13f;
	}

	//根据职业和时装纹理播放对应的动画
	public IEnumerator ChangeModel(Profession profession,bool Delete_Existed)
	{
		m_cur_profession = profession;
			
		//当如果存在用模型就删除
		if(Delete_Existed && m_Player_fbx != null)
		{
            DestroyImmediate(m_Player_fbx.gameObject);	
		}
		 GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
          // Waits on a coroutine run by the scene manager, which fills holder.obj; the model is
          // only used after that finishes.
          yield return FTSceneManager.GetManager().StartCoroutine(CharacterFashion.getFashionBody(holder, m_fashionlist, m_weaponId, profession));
          m_camera_obj.gameObject.SetActive(true);
          m_Player_fbx = holder.obj;


          m_Player_fbx.transform.parent = m_player_parent.transform; 
          m_Player_fbx.name = getProfessionName(profession);
          m_Player_fbx.transform.localPosition = Vector3.zero;
          m_Player_fbx.transform.localScale = Vector3.one;
          m_Player_fbx.transform.localEulerAngles = Vector3.one;
          m_Player_fbx.layer = LayerMask.NameToLayer(m_player_layer);

          // Only the parent's x follows the camera, so the model sits on the camera's vertical
          // line while y and z go to 0.
          m_player_parent.transform.localPosition = new Vector3(m_camera_obj.transform.localPosition.x, 0, 0);


          // The added FTAddAnimationEnent also marks the object as a model for CheckIfExisted and
          // receives the current weapon id below.
          FTAddAnimationEnent animation_envent = m_Player_fbx.AddComponent<FTAddAnimationEnent>();

          InitChild(m_Player_fbx.gameObject);

          Renderer[] renders = m_Player_fbx.GetComponentsInChildren<Renderer>();
          foreach (Renderer r in renders)
          {
              // Each renderer gets a new Unlit/Texture material that keeps only its main texture,
              // so scene lighting does not shade the model.
              Material materials = new Material(Shader.Find("Unlit/Texture"));
              materials.mainTexture = r.material.mainTexture;
              r.material = materials;
          }

          if (animation_envent != null)
          {
              animation_envent.m_weaponId = m_weaponId;
          }
          CheckIfExisted();
          yield return 0;
	}


    void InitChild(GameObject obj)
    {
        Transform[] transforms = obj.transform.GetComponentsInChildren<Transform>();

        foreach (Transform trans in transforms)
        {
            trans.gameObject.layer = LayerMask.NameToLayer(m_player_layer);
        }
    }


	//检查是否已经存在,如果已经存在就删除存在的模型
	void CheckIfExisted()
	{
		if(m_player_parent == null)
		{
			Helper.LogError("Create3DModelToShow Error !");
		}

        // Models are found by their FTAddAnimationEnent component anywhere under this object.
        FTAddAnimationEnent[] scripts = gameObject.transform.GetComponentsInChildren<FTAddAnimationEnent>();

        // With two or more models, deletes the first one other than the current model; no
        // other duplicate is touched.
        if (scripts.Length > 1)
        {
            for (int i = 0; i < scripts.Length; i++)
            {
                if (scripts[i].gameObject != m_Player_fbx)
                {
                    DestroyImmediate(scripts[i].gameObject);
                    return;
                }
            }

        }
	}

    //设置纹理
    public IEnumerator setTexture(UITexture texture)
    {
        if (m_rendertexture == null)
        {
            // Before the render texture exists, the UITexture is left unchanged.
            yield break;
        }
        texture.mainTexture = m_rendertexture;
        texture.shader = Shader.Find("Unlit/Transparent Colored");
        yield return 0;
    }

    //旋转模型
    public void RotateModel(Vector2 delta)
    {
        if (m_player_parent != null)
        {
            // A horizontal drag turns the model half a degree per unit, against the drag: delta.x
            // = 10 turns the parent -5 degrees about its up axis.
            float RotateSpeed = -(delta.x * 0.5f);
            m_player_parent.transform.Rotate(Vector3.up, RotateSpeed);
        }
    }


    #endregion

    public string getProfessionName(Profession profession)
    {
        // Values 0, 4 and 5 map to warrior; 1, 6 and 7 to mage; 2, 8 and 9 to archer; and 3, 10
        // and 11 to pastor. For example, profession 6 names the model mage, and any other value
        // leaves the name empty.
        int pro = (int)profession;
        string professionName = string.Empty;
        if (pro == 0 || pro == 4 || pro == 5)
        {
            professionName = proName[0];
        }
        else if (pro == 1 || pro == 6 || pro == 7)
        {
            professionName = proName[1];
        }
        else if (pro == 2 || pro == 8 || pro == 9)
        {
            professionName = proName[2];
        }
        else if (pro == 3 || pro == 10 || pro == 11)
        {
            professionName = proName[3];
        }
        return professionName;
    }

}
