/*
 * Shows the local player's character, with its current fashion and weapon, in a render texture for
 * an NGUI UITexture that drag input can rotate. Start copies four fashion values from the local
 * player and calls InitModel, which builds a parent object for the model, the render texture, an
 * inactive camera and a light. ChangeModel loads the body through the shared holder, then
 * activates the camera, parents the model, gives its renderers unlit materials and plays its idle
 * animation. setTexture does nothing until InitModel has made the texture, and OnDestroy releases
 * it.
 */
using System;

using UnityEngine;
using FallenTitan;
using System.Collections;
using System.Collections.Generic;
using ZalveFen;

public class Crate3DShopTexture : MonoBehaviour 
{
    /// <summary>
    /// Set while ChangeModel waits for a load. A call made in the meantime returns at once, and its
    /// request is not retried.
    /// </summary>
    bool is_loading = false;
    GameObject camera_obj;
    RenderTexture renderTexture;
    GameObject light_obj, Player_fbx;
    GameObject m_player_parent;
    public int w = 256;
    public int h = 256;
    public float z = 200000.0f;
    string m_str_layer = "Default";
    /// <summary>
    /// One holder shared by every ChangeModel call; each load fills holder.obj.
    /// </summary>
    ZalveFen.GTResourceManager.GameObjectHolder holder = new ZalveFen.GTResourceManager.GameObjectHolder();
    string[] proName = new string[] { "warrior", "mage", "archer", "pastor" };
    /// <summary>
    /// Weapon id passed to the body loader; set it through getweaponId before calling ChangeModel.
    /// </summary>
    private int m_weaponId = new int();
    public List<int> fashion_list;

    void Start()
    {
        int[] fashion = new int[6];
        fashion = FTPlayerLocal.Instance().fashion;
        // Only the first four entries of the player's fashion array are used, so that array must
        // hold at least four values.
        this.fashion_list = new List<int> { fashion[0], fashion[1], fashion[2], fashion[3] };//总共4位
        InitModel();

    }
	
	void Awake()
	{
	}

    void InitModel()
    {
        m_player_parent = new GameObject("PlayerParent");
        m_player_parent.transform.parent = gameObject.transform;
        m_player_parent.transform.localPosition = Vector3.zero;
        m_player_parent.transform.localEulerAngles = new Vector3(0, 180, 0);
        // This object is the parent of every loaded model. RotateMode spins it, and its scale of 8
        // enlarges whatever is placed under it.
        m_player_parent.transform.localScale = new Vector3(8f, 8f, 8f);

        transform.localPosition = new Vector3(0, 0f, z);
        renderTexture = RenderTexture.GetTemporary(w, h, 24, RenderTextureFormat.ARGB32);
        renderTexture.name = "CameraTexture";
        if (camera_obj == null)
        {
            camera_obj = new GameObject("ModelCamera");

            camera_obj.transform.parent = transform;
            Camera _camera = camera_obj.AddComponent<Camera>();

            _camera.gameObject.layer = LayerMask.NameToLayer(m_str_layer);

            _camera.clearFlags = CameraClearFlags.Color;

            _camera.targetTexture = renderTexture;
            _camera.fieldOfView = 31;
            // Layer 0 only, the Default layer that LoopChild puts the model on.
            _camera.cullingMask = 1;
            _camera.farClipPlane = 100;// 最远看到的距离 
            _camera.nearClipPlane = 0.001f;// 最近看到的距离

            camera_obj.transform.localPosition = new Vector3(0, 4f, -45f);
            camera_obj.transform.localScale = new Vector3(1, 1, 1);
            // Kept inactive so that nothing renders until ChangeModel has a model to show.
            camera_obj.SetActive(false);
        }
        light_obj = new GameObject("ModelLight");
        
        Light _light = light_obj.AddComponent<Light>();
        _light.gameObject.layer = LayerMask.NameToLayer(m_str_layer);

        _light.transform.parent = transform;
        _light.transform.localPosition =  new Vector3(18.99292f , 2.903076f ,-10.40817f );
        _light.transform.Rotate(new Vector3(320.1342f, 37.1492f, 180.0487f));
        _light.transform.localScale = Vector3.one;
        _light.type = LightType.Directional;
        _light.intensity = 0.25f;
        _light.enabled = true;
    }
    public int getweaponId
    {
        get
        {
            return m_weaponId;
        }
        set
        {
            m_weaponId = value;
        }
    }

    public IEnumerator ChangeModel(Profession profession)
    {
        if (is_loading)
        {
            yield break;
        }
        is_loading = true;
	    // Loads the body for the fashion list, weapon id and profession into holder, and waits for
	    // the load to finish.
	    yield return FTSceneManager.GetManager().StartCoroutine( CharacterFashion.getFashionBody( holder, this.fashion_list, this.m_weaponId, profession) );
        is_loading = false;
        if (holder == null || holder.obj == null)
        {
            yield break;
        }
        transform.localPosition = new Vector3(0, 0f, z);
        camera_obj.SetActive(true);

        Player_fbx = holder.obj;

        Player_fbx.name = getProfessionName(profession);
        // Both operands are the same layer index, so the OR gives that same index.
        Player_fbx.layer = LayerMask.NameToLayer(m_str_layer) | LayerMask.NameToLayer(m_str_layer);
        Player_fbx.transform.parent = m_player_parent.transform;
        Player_fbx.transform.localPosition = Vector3.zero;
		Player_fbx.transform.localScale = Vector3.one;
        Player_fbx.transform.localEulerAngles = Vector3.one;
        LoopChild(Player_fbx);
        
        Renderer [] renders = Player_fbx.GetComponentsInChildren<Renderer>();
        foreach (Renderer render in renders)
        {
            // Each renderer gets a new material using Unity's Unlit/Texture shader that keeps only
            // the original main texture, so the model is drawn without lighting.
            Material cloneMaterial = new Material(Shader.Find("Unlit/Texture"));
            cloneMaterial.mainTexture = render.material.mainTexture;
            render.material = cloneMaterial;
        }   
        Animation tempAnim = Player_fbx.GetComponent<Animation>();
        if( tempAnim != null )
		{
			tempAnim.Play("idle", PlayMode.StopAll);
		}
        yield return 0;
    }

    void LoopChild(GameObject obj)
    {
        Transform[] tra = obj.transform.GetComponentsInChildren<Transform>();

        foreach (Transform child in tra)
        {
            child.gameObject.layer = LayerMask.NameToLayer(m_str_layer);
        }
    }

    // load 2D pic on ngui
    public IEnumerator setTexture(UITexture texture)
    {
        if (renderTexture == null)
        {
            yield break;
        }
        
        texture.mainTexture = renderTexture;
        texture.shader = Shader.Find("Unlit/Transparent Colored");

        yield return 0;
    }

    public void RotateMode(Vector2 delta)
    {
        if (m_player_parent != null)
        {
            // A horizontal drag turns the model around the vertical axis by delta.x degrees, in
            // the opposite sign.
            m_player_parent.transform.Rotate(Vector3.up, -delta.x);
        }
    }
    public String getProfessionName(Profession profession)
    {
        // Each of the four names covers three professions; for example P_ICEMAGE gives "mage". Any
        // profession outside these twelve gives an empty string.
        int number = (int)profession;
        string name = string.Empty;
        // 获取专业名称
        if (number == (int)Profession.P_WARRIOR || number == (int)Profession.P_FIGHTGOD || number == (int)Profession.P_MADWARRIOR)
        {
            name = proName[0];
        }
        else if (number == (int)Profession.P_MAGE || number == (int)Profession.P_ICEMAGE || number == (int)Profession.P_FIREMAGE)
        {
            name = proName[1];
        }
        else if (number == (int)Profession.P_ARCHER || number == (int)Profession.P_MAGICMAN || number == (int)Profession.P_RANGER)
        {
            name = proName[2];
        }
        else if (number == (int)Profession.P_SAINTS || number == (int)Profession.P_LIGHTKNIGHTS || number == (int)Profession.P_DARKKNIGHTS)
        {
            name = proName[3];
        }
        return name;
    }
    void Update()
    {
    }

    void OnDestroy()
    {
        if (renderTexture != null)
        {
            RenderTexture.ReleaseTemporary(renderTexture);
        }
    }


 
}
