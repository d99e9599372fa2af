/*
 * Renders a loaded effect object into a render texture for display on an NGUI UITexture. On Awake,
 * or on demand in Load_Effect, it moves itself to a local height of 2000 and creates the texture,
 * a child camera that draws into it, and a directional light that starts switched off. Load_Effect
 * turns the light on, loads the effect asynchronously, parents it under this object and puts it
 * and all its children on the Default layer. setTexture limits the camera to layer 0 and hands the
 * texture to the UITexture, and OnDestroy releases the texture.
 */
using UnityEngine;
using FallenTitan;
using ZalveFen;
using System.Collections;

public class Crate3DEffectTexture:MonoBehaviour
{
    GameObject camera_obj;
    RenderTexture renderTexture;
    GameObject light_obj;
    GameObject effect_obj;
    public int w = 256;
    public int h = 256;
    string m_str_layer = "Default";
    public GameObject Light_Obj
    {
        get { return light_obj; }
    }

    void Awake()
    {
        // If any of the three is missing, a full rebuild runs and creates a new camera, light and
        // texture.
        if (camera_obj == null || light_obj == null || renderTexture == null)
        {
            InitCreateModel();
        }
    }

    void InitCreateModel()
    {
        transform.localPosition = new Vector3(0, 2000f, 0);

        // A temporary render texture with a 24-bit depth buffer; it has to be returned through
        // ReleaseTemporary, which OnDestroy does.
        renderTexture = RenderTexture.GetTemporary(w, h, 24, RenderTextureFormat.ARGB32);
        renderTexture.name = "effectTexture";
        renderTexture.filterMode = FilterMode.Point;
		
		
        camera_obj = new GameObject("ModelCamera");

        camera_obj.transform.parent = transform;
        Camera _camera = camera_obj.AddComponent<Camera>();

        _camera.gameObject.layer = LayerMask.NameToLayer(m_str_layer);
        
        _camera.clearFlags = CameraClearFlags.Color;
       
        _camera.targetTexture = renderTexture;
        _camera.fieldOfView = 27;
        
        camera_obj.transform.localPosition = new Vector3(48f, 114f, -1000);
        camera_obj.transform.localScale = new Vector3(1, 1, 1);
        camera_obj.SetActive(false);
        camera_obj.SetActive(true);

        light_obj = new GameObject("ModelLight");

        Light _light = light_obj.AddComponent<Light>();
        _light.gameObject.layer = LayerMask.NameToLayer(m_str_layer);

        _light.transform.parent = transform;
        _light.transform.localPosition =  new Vector3(18.99292f , 2.903076f ,-10.40817f );
        _light.transform.Rotate(new Vector3(320.1342f, 213.1492f, 180.0487f));
        _light.transform.localScale = Vector3.one;
        _light.type = LightType.Directional;
        _light.intensity = 1.13f;
        // The light stays off until Load_Effect turns it on.
        _light.enabled = false;
    }

    public IEnumerator setTexture(UITexture texture)
    {
        
        Camera _camera = camera_obj.GetComponent<Camera>();
        // A mask value of 1 selects only layer 0, which is Unity's built-in Default layer, the one
        // m_str_layer names.
        _camera.cullingMask = 1;
        texture.mainTexture = renderTexture;
        texture.shader = Shader.Find("Unlit/Transparent Colored");

        yield return 0;
    }

    public IEnumerator Load_Effect( string path)
    {
        if (camera_obj == null || light_obj == null || renderTexture == null)
        {
            InitCreateModel();
        }

        Light _light = light_obj.GetComponent<Light>();
        _light.enabled = true;
        // This changes the ambient light of the whole scene, not only this model.
        RenderSettings.ambientLight = Color.white;

        GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();	
        // Waits until the resource manager's coroutine has finished filling holder.
        yield return FTSceneManager.GetManager().StartCoroutine( GTResourceManager.CreateGameObjectAsync( holder, path, true ) );
        
        // holder was created above and is never null here, so its loaded object is checked too,
        // and the method stops when nothing was loaded.
        if (holder == null || holder.obj == null)
        {
            yield break;
        }
 
        effect_obj = holder.obj;

        effect_obj.layer  = LayerMask.NameToLayer(m_str_layer);
       
        effect_obj.transform.parent = transform;

        effect_obj.transform.localPosition = new Vector3( 30,-40, -135);        
        effect_obj.transform.localScale = new Vector3(160, 160, 160);
        effect_obj.transform.Rotate(new Vector3(0f, 180, 0));     
        // Sets the layer again on every descendant so the whole effect falls inside the camera's
        // mask.
        LoopChild(effect_obj);

        yield return 0;

    }

    void LoopChild(GameObject obj)
    {
        // GetComponentsInChildren also returns this object's own Transform, so the root is
        // included.
        Transform[] tra = obj.transform.GetComponentsInChildren<Transform>();

        foreach (Transform child in tra)
        {
            child.gameObject.layer = LayerMask.NameToLayer(m_str_layer);
        }
    }

    void Start()
    {   
    }

    void Update()
    {
    }

    void OnDestroy()
    {
        if (renderTexture != null)
        {
            RenderTexture.ReleaseTemporary(renderTexture);
            renderTexture = null;
        }
    }



}
