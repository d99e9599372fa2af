/*
 * Login scene that builds its own camera, applies a baked lightmap and light probes, then loads
 * the "RY-CZ" ground prefab under the current scene. It also opens the create-role or select-role
 * window chosen by the static m_default_login_type. OnStart starts the loading coroutine and opens
 * the window in the same frame, so the window does not wait for loading. The loading steps run in
 * sequence, each yielding on a nested coroutine, and IsLoaded is set only after all of them
 * return.
 */
using UnityEngine;
using ZalveFen;
using System.Collections;
using FallenTitan;

public class FTSceneLoginRole : GTScene {

    private GameObject m_scene_camera;
    /// <summary>
    /// Static, so it can be set before the scene starts. Only LoginCreateRole and LoginSelectRole
    /// open a window; the LoginCount default opens none.
    /// </summary>
    public static TypeLoginRole m_default_login_type = TypeLoginRole.LoginCount;

    public GameObject SceneCamera {
        get { return m_scene_camera; }
    }

    protected override void OnStart() {
        base.OnStart();
        RenderSettings.fog = false;
        RenderSettings.ambientLight = Color.black;

        //播放背景音乐
        if (LocalConfig.singleton().GetConfig().Music) {
            StartCoroutine(AudioManager.singleton().playBg("Login.mp3"));
        }

        StartCoroutine(LoadScene());
        OpenWindowByType(m_default_login_type);
    }

    //创建游戏场景对象
    public IEnumerator LoadScene() {

        // The camera starts at depth 205 and is dropped to 0 here afterwards. A failed lightmap or
        // prefab load ends only its own nested coroutine, so this method still reaches IsLoaded.
        InitSceneCamera();
        yield return StartCoroutine(SetLightMap("model/scene/RY-CZ/RY-CZ_Lightmap"));
        yield return StartCoroutine(SetLightProbes("model/scene/RY-CZ/RY-CZ_LightProbes.asset"));
        yield return StartCoroutine(LoadScene("RY-CZ"));
        
        if (m_scene_camera != null)
            m_scene_camera.camera.depth = 0;

        IsLoaded = true;
    }

    //加载地表
    public IEnumerator LoadScene(string scene_name) {
        GTResourceManager.GameObjectHolder h = new GTResourceManager.GameObjectHolder();
        string[] sceneDepend = null;
        StringHolder strHolder = new StringHolder();
        yield return StartCoroutine(FTSceneBuild.getInstance().GetSceneBase(scene_name, strHolder));
        string sceneBase = strHolder.str;
        // When FTSceneBuild reports a scene base path, it becomes the single dependency for the
        // async prefab creation; otherwise sceneDepend stays null.
        if (sceneBase != null) {
            sceneDepend = new string[1];
            sceneDepend[0] = sceneBase;
            Helper.Log("get scene depend path :" + sceneDepend);
        }
        yield return StartCoroutine(GTResourceManager.CreateGameObjectAsync(h, "model/scene/" + scene_name + "/" + scene_name + ".prefab", true, sceneDepend));

        // A failed creation leaves h.obj null and ends here, without parenting or layering
        // anything.
        if (h.obj == null) { yield break; }

        GameObject obj = h.obj;
        // Parents the prefab to the scene active in GTSceneManager and resets position and scale.
        // The GROUND layer is one the login camera's culling mask includes.
        obj.transform.parent = GTSceneManager.GetManager().GetCurrentScene().transform;
        obj.transform.position = Vector3.zero;
        obj.transform.localPosition = Vector3.zero;
        obj.transform.localScale = Vector3.one;
        Helper.SetLayer(obj.transform, "GROUND");
    }

    public IEnumerator SetLightMap(string path) {
        LightmapData[] maps = new LightmapData[1];
        maps[0] = new LightmapData();
        // load light map textcure
        GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();
        // The .exr loads as a Texture2D into the far slot of a one-entry lightmap array. If
        // loading fails, LightmapSettings keeps its previous lightmaps.
        yield return StartCoroutine(GTResourceManager.ResourcesLoadAsync(holder, path + ".exr", typeof(Texture2D)));
        if (holder.obj == null) { yield break; }
        maps[0].lightmapFar = holder.obj as Texture2D;

        LightmapSettings.lightmaps = maps;
        LightmapSettings.lightmapsMode = LightmapsMode.Single;
        LightmapSettings.bakedColorSpace = ColorSpace.Linear;

        yield break;
    }

    public IEnumerator SetLightProbes(string path) {
        string lightprobesfile = path;

        //加载路径形式是 Resource/LightProbes
        if (System.IO.File.Exists(GTResourceManager.GetDataPath() + lightprobesfile + ".unity3d")) {
            GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();
            yield return StartCoroutine(GTResourceManager.ResourcesLoadAsync(holder, lightprobesfile, typeof(LightProbes)));

            if (holder.obj != null) { LightmapSettings.lightProbes = holder.obj as LightProbes; }
            else {
                Helper.LogWarning("load LightProbes.asset file is error,the object is not LightProbes");
                LightmapSettings.lightProbes = null;
            }
        }
        else {
            Helper.LogWarning("load LightProbes.asset file error,can not find file");
            LightmapSettings.lightProbes = null;
        }

        yield break;
    }

    private void OpenWindowByType(TypeLoginRole loginType) {
        switch (loginType) {
            case TypeLoginRole.LoginCreateRole:
                GTWindowManager.OpenWindow(this, "ui/scene_login_create_role/ui", GTWindow.WindowLayer.Window, typeof(LoginCreatetRoleWindow));
                break;
            case TypeLoginRole.LoginSelectRole:
                GTWindowManager.OpenWindow(this, "ui/scene_login_select_role/ui", GTWindow.WindowLayer.Window, typeof(LoginSelectRoleWindow));
                break;
            default:
                break;
        }
    }

    private void InitSceneCamera() {
        //创建摄像机
        if (m_scene_camera == null) {
            // Created only once and reused. It clears to black and renders only the GROUND and
            // PLAYER layers.
            m_scene_camera = new GameObject("ModelCamera");
            m_scene_camera.transform.parent = this.transform;
            Camera cs_camera = m_scene_camera.AddComponent<Camera>();
            cs_camera.gameObject.layer = LayerMask.NameToLayer("Default");
            cs_camera.clearFlags = CameraClearFlags.SolidColor;
            cs_camera.backgroundColor = Color.black;
            cs_camera.depth = 205;
            cs_camera.cullingMask = GTSceneManager.GetLayerMask(GTSceneManager.LAYER.GROUND) | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.PLAYER);
            m_scene_camera.transform.localPosition = new Vector3(2.72f, 0.46f, 4.5f);
            m_scene_camera.transform.localRotation = Quaternion.Euler(new Vector3(3.2f, 223.37f, 0));
            cs_camera.nearClipPlane = 0.3f;
            cs_camera.fieldOfView = 60;
            m_scene_camera.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            m_scene_camera.SetActive(true);
        }
    }

}
