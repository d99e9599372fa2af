/*
 * Drives the main game scene: a coroutine chain loads the UI window, the scene described by XML
 * along with its camera rig and lights, the prompt dialog and the minimap, then the local player
 * and the battle hooks, and finally resolves the scene type and announces SceneLoadEnd. During
 * loading the local player component stays disabled and the type stays ST_Loading, and Load
 * restores both only at its end. Each frame, OnUpdate ticks the characters, polls multi-touch for
 * pinch zoom and updates the fight UI. OnLateUpdate then turns presses into ground moves, NPC
 * clicks, item pickups, mine touches or player selection, unless a UI camera's raycast hits first.
 * Camera angle and distance are passed on to FTCameraControlManage, and the minimap reads the
 * rig's yaw to rotate itself.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

using ZalveFen;

using ProtoBuf;
using System.Xml;
using FallenTitan;


public class FTSceneMain : GTScene
{
    /// <summary>
    /// Holds a single callback: registerLarful replaces any earlier one. HandleTouch invokes it
    /// when a held press ray hits the Larfull_battle tower's controller collider.
    /// </summary>
    private OpenBuyForLarful m_BuyforLarfulDel = null;
    /// <summary>
    /// Passed in as mIntent. When present, it supplies the scene XML name used by LoadScene and the
    /// numeric id used for battle hooks and for the scene-type lookup.
    /// </summary>
    public class Intent
    {
        public string sceneId;
        public int id;
    }

    public delegate void OpenBuyForLarful();

    /// <summary>
    /// Mail indicator objects. Each one is added once, and all of them are shown or hidden together
    /// through setLetterEff.
    /// </summary>
    private List<GameObject> m_LetterEff = new List<GameObject>();

    /// <summary>
    /// Pinch zoom clamps the camera distance to the range from MinCameraDistance to this value.
    /// OnAwake also starts the camera at this maximum distance.
    /// </summary>
    private static float MaxCameraDistance = 12.5f;
    private static float MinCameraDistance = 5.0f;
    /// <summary>
    /// Culling mask of the scene camera built in LoadScene. It covers every gameplay layer listed
    /// here, including trigger, scene effect, mine and drop-item layers that the directional
    /// light's own mask leaves out.
    /// </summary>
    public static readonly int s_SceneCameraMask =
          GTSceneManager.GetLayerMask(GTSceneManager.LAYER.GROUND)
        | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.VISIBLE_TRIGGER)
        | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.PLAYER)
        | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.LOCAL_PLAYER)
        | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.NPC)
        | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.MONSTER)
        | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.Machine)
        | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.WALL)
        | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.OBSTACLES)
        | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.SUMMONING)
        | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.SCENE_EFF)
        | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.PET)
        | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.Mine)
        | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.DROP_ITEM);
    /// <summary>
    /// Returns 0 when no intent was supplied. Load passes this value to the battle hooks and to
    /// FTWorldInformation to resolve the scene type.
    /// </summary>
    public int id
    {
        get
        {
            if (mIntent == null)
            {
                return 0;
            }
            return ((Intent)mIntent).id;
        }
    }

    public void registerLarful(OpenBuyForLarful del)
    {
        m_BuyforLarfulDel = del;
    }

    private SceneType m_Type = SceneType.ST_Loading;
    public SceneType type
    {
        get
        {
            return m_Type;
        }
    }

    public string scene_name = string.Empty;

    /// <summary>
    /// True only when the type's integer value is 4 or 5. While loading, the type is ST_Loading, so
    /// the answer during Load reflects that type.
    /// </summary>
    public bool isBattle()
    {
        return (int)type > 3 && (int)type < 6;
    }

    /// <summary>
    /// Applies the same 4-or-5 rule as isBattle, but to the type that FTWorldInformation reports
    /// for an arbitrary scene id, so it can be used before or without a loaded scene.
    /// </summary>
    public static bool isBattleId(int id)
    {
        SceneType t = FTWorldInformation.Instance().getSceneTypeById(id);
        return (int)t > 3 && (int)t < 6;
    }

    /// <summary>
    /// Duplicate registrations are ignored. A new object's starting visibility comes from the
    /// unread mail count: a count above zero shows it, and zero hides it.
    /// </summary>
    public void registerLetterEff(GameObject obj)
    {
        if (!m_LetterEff.Contains(obj))
        {
            m_LetterEff.Add(obj);

            if (EmailManager.GetInstance().GetNewEmailNum() > 0)
            {
                obj.SetActive(true);
            }
            else
            {
                obj.SetActive(false);
            }
        }
    }

    public void setLetterEff(bool b)
    {
        for (int i = 0; i != m_LetterEff.Count; i++)
        {
            m_LetterEff[i].SetActive(b);
        }
    }


    private GTWindow mUI = null;
    private GameObject mScene = null;
    private GTWindow mNotice = null;
    private FTGameScene mGameScene = null;
    private Camera mCameraScene = null;

  

    /// <summary>
    /// Pitch in degrees applied to the camera rig. OnAwake sets it to 35 before LoadScene builds
    /// the rig.
    /// </summary>
    private int mCameraAngle;
    /// <summary>
    /// Height of the camera rig. It starts at MaxCameraDistance, and pinch zoom changes it within
    /// the range from MinCameraDistance to MaxCameraDistance.
    /// </summary>
    private float mCameraDistance;
    //摄像机组合体，也就是一组摄像机
    private GameObject mcameraParent = null;

    /// <summary>
    /// Multi-touch tracker. UpdateCamera polls it every frame, and it reports two-finger moves to
    /// onTwoTouchEvent.
    /// </summary>
    multTouch m_Touch = null;

    /// <summary>
    /// An inactive empty object created under the scene root in LoadScene. Nothing else in this
    /// class reads it.
    /// </summary>
    private GameObject mMoveTarget = null;

    public int CameraAngle
    {
        get
        {
            return mCameraAngle;
        }

        // Stores the angle always, but moves the rig only once LoadScene has created it. The rig's
        // rotation is rebuilt from identity each time, so the new value replaces the old pitch
        // instead of adding to it, and the rig is placed at height 1.
        set
        {
            mCameraAngle = value;

            if (mcameraParent != null)
            {
                mcameraParent.transform.position = new Vector3(0, 1, 0);
                mcameraParent.transform.rotation = Quaternion.identity;
                mcameraParent.transform.Rotate(CameraAngle, 0, 0);

                FTCameraControlManage.GetInstance().SetSceneCameraAngle(CameraAngle);
            }
        }
    }

    public float CameraDistance
    {
        get
        {
            return mCameraDistance;
        }

        // FTCameraControlManage is told about the distance even before the rig exists. The rig is
        // rebuilt from identity: for example, a value of 8 puts it at height 8 with CameraAngle
        // pitch.
        set
        {
            mCameraDistance = value;
            FTCameraControlManage.GetInstance().SetSceneCameraDistance(mCameraDistance); 

            if (mcameraParent != null)
            {
                mcameraParent.transform.rotation = Quaternion.identity;
                mcameraParent.transform.position = new Vector3(0, mCameraDistance, 0);
                mcameraParent.transform.Rotate(CameraAngle, 0, 0);
            }
        } 
    }

    /// <summary>
    /// The angle is sent to the camera manager before base.OnAwake runs, and the distance is sent
    /// after it. The touch callback is wired here so that UpdateCamera can deliver pinch gestures
    /// from the first frame.
    /// </summary>
    protected override void OnAwake()
    {
        mCameraAngle = 35;
        FTCameraControlManage.GetInstance().SetSceneCameraAngle(CameraAngle);

        mCameraDistance = MaxCameraDistance;
        base.OnAwake();

        FTCameraControlManage.GetInstance().SetSceneCameraDistance(mCameraDistance);

        m_Touch = new multTouch();
        m_Touch.TwoTouchMove = new OnTouchEvent(this.onTwoTouchEvent);
        
    }

    protected override void OnStart()
    {
        base.OnStart();

        // Loading runs as a coroutine so that every asynchronous step below can wait for the one
        // before it.
        StartCoroutine(Load());
    }
    void LoadnpcchartTable()
    {
       
        
    }
    public static void log(string l)
    {
        Helper.LogWarning(l);
    }

    IEnumerator Load()
    {

        // The local player stays disabled until the last line of Load, so it does not act while
        // the scene, camera and map are still missing.
        FTPlayerLocal.Instance().enabled = false;
        AudioManager.singleton().stopBg();

        // The type stays ST_Loading until the real type is resolved from id near the end, so
        // isBattle is false throughout loading.
        m_Type = SceneType.ST_Loading;
        if (BattleBase.singleton() != null)
        {
            BattleBase.singleton().onSceneStartLoad(id);
        }

        // LoadUI and LoadScene must come first: LoadMap and UpdateMap use mUI, mGameScene and the
        // scene camera that these two steps create.
        yield return StartCoroutine(LoadUI());

        yield return StartCoroutine(LoadScene());

        yield return StartCoroutine(OpenPrompt());

        // Main_Listen on the UI root is optional here. When present, its chat content is refreshed
        // right after the prompt dialog loads.
        Main_Listen ml = mUI.transform.GetComponent<Main_Listen>();
        if (ml != null)
        {
            ml.ChatCententUpdate();
        }
        yield return StartCoroutine(LoadMap());

        // Polls touch once, then hands the rig transform to the camera manager. OnUpdate keeps
        // polling afterwards.
        UpdateCamera();
		FTCameraControlManage.GetInstance().SetSceneCamera(mcameraParent.transform);

      

        // The character manager is told that the scene is ready before the local player is loaded
        // into it. The battle hook then waits for its own scene loading once the player exists.
        FTCharacterManager.GetManager().OnSceneMainLoadComplete(this);

        yield return StartCoroutine(FTCharacterManager.GetManager().LoadPlayerLocal(this));

        if (BattleBase.singleton() != null)
        {
            yield return StartCoroutine(BattleBase.singleton().onLoadScene());
        }

        // Stronghold NPCs under the current room either start their wave at once (when boxWaveBig
        // is 0) or are attached to the small-wave list of each local wave whose id equals
        // boxWaveBig. The loop does not stop at the first match.
        if (FTSceneManager.GetManager().isRoleSee())
        {

            Transform npcGroup = this.mGameScene.currentRoom.transform.Find("FTGroup FTNPCStronghold");
            log("Load12:");
            if (npcGroup != null)
            {
                foreach (Transform tempObj in npcGroup)
                {
                    FTNPCStronghold npc = tempObj.GetComponent<FTNPCStronghold>();
                   

                    if (npc.attribute.boxWaveBig == 0)
                    {
                        npc.startWaveMonster();
                       
                    }
                    else
                    {
                        foreach (WaveInfo w in LocalWaveManager.singleton().loacalWaveInfo)
                        {
                            if (w.waveId == npc.attribute.boxWaveBig)
                            {
                                w.smallWave.Add(npc);
                            }

                        }
                    }
                }
             }
        }
        // One minimap refresh now that the player and the scene camera exist. The first call also
        // caches the minimap UI transforms.
        UpdateMap();

        // The scene type is taken from the world table by id. If the table returns ST_Loading, the
        // lookup found no type and an error is logged.
        m_Type = FTWorldInformation.Instance().getSceneTypeById(id);
        if (m_Type == SceneType.ST_Loading)
        {
            Helper.LogError("FTSceneMain::Load,scene id is not exist type,scene id = " + id);
        }

        // 显示和隐藏某些ui
        ml.ChangeUiState();

        // Music is started without waiting for it, so the flags and the events below do not wait
        // for the background track.
        StartCoroutine(LoadCurrentMusic());

        // IsLoaded is set before queued orders are processed and before the battle and
        // SceneLoadEnd notifications go out.
        IsLoaded = true;

        GameApplicationInformation.getInstance().processLostOrder();

        if (BattleBase.singleton() != null)
        {
            BattleBase.singleton().onSceneLoadEnd();
        }
        ClientEvent.singleton().sendEvent(EventId.SceneLoadEnd, new SceneEvent(this));

        FTPlayerLocal.Instance().enabled = true;
    }

    /// <summary>
    /// Loads the prompt dialog synchronously from resources. Depth-only clearing lets it draw over
    /// the scene without wiping it. Yielding 0 waits a single frame before Load continues.
    /// </summary>
    IEnumerator OpenPrompt()
    {
        string path = "ui/dialog/prompt";
        FTWindowsPrompt win = GTWindowManager.LoadWindowFromResources(this, path, GTWindow.WindowLayer.Dialog,
                typeof(FTWindowsPrompt), false) as FTWindowsPrompt;
        win.SetCameraClearFlags(CameraClearFlags.Depth);
        win.name = "prompt";

        yield return 0;
    }


    /// <summary>
    /// Players are unloaded and the fight UI is destroyed after the base teardown.
    /// </summary>
    protected override void OnOnDestroy()
    {
        base.OnOnDestroy();
        FTCharacterManager.GetManager().UnloadPlayers();
        if (FightSceneUI.singleton() != null)
        {
            FightSceneUI.singleton().destory();
        }
    }

    /// <summary>
    /// UpdateCamera polls touch here, so pinch zoom is handled in Update, before HandleTouch runs
    /// in LateUpdate.
    /// </summary>
    protected override void OnUpdate()
    {
        base.OnUpdate();
        FTCharacterManager.GetManager().Update();
        UpdateCamera();
        if (FightSceneUI.singleton() != null)
        {
            FightSceneUI.singleton().update();
        }
    }

    protected override void OnLateUpdate()
    {
        base.OnLateUpdate();
        HandleTouch();
    }

    /// <summary>
    /// Only a press sets mTouchInUI. A release leaves it unchanged, and the joystick receives both.
    /// </summary>
    public void GTUIImageButtonOnPress(GameObject obj, bool pressed)
    {
        if (pressed)
        {
            mTouchInUI = true;
        }
        FTJoyStick.GetJoyStick().OnPress(obj, pressed, mUI);
    }

    public void GTUIImageButtonOnClick(GameObject obj)
    {
        
    }

    public void GTUIImageButtonOnDrag(GameObject obj, Vector2 delta)
    {
        FTJoyStick.GetJoyStick().OnDrag(obj, delta, mUI);
    }

    public void GTUIImageButtonUpdate(GameObject obj)
    {
        FTJoyStick.GetJoyStick().Update(obj);
    }

    /// <summary>
    /// Returns true when the screen point hits any collider seen by an enabled NGUI camera that
    /// sits under a UIRoot child of this scene. Cameras without clipRaycasts are never tested, so
    /// they never block scene touches.
    /// </summary>
    private bool IsTouchUI(Vector3 inPos)
    {
        //UI上不判断碰撞。UI的碰撞优先。在UGUI中可以选择射线，不可以选择射线的UI是不获取射线的
        foreach(Transform tran1 in transform)
        {
            UIRoot root = tran1.GetComponent<UIRoot>();
            if (root == null)
            {
                continue;
            }
            foreach (Transform tran2 in root.transform)
            {
                UICamera cam = tran2.GetComponent<UICamera>();
                //从所有的UI相机得到射线
                if (cam == null || !cam.enabled)
                {
                    continue;
                }
                Camera c = cam.cachedCamera;

                if (c == null)
                {
                    continue;
                }

                // A point outside this camera's viewport (0 to 1 on both axes) cannot hit its UI,
                // so that camera is skipped.
                Vector3 vp = c.ScreenToViewportPoint(inPos);
                //相机没有渲染到就不判断了
                if (vp.x < 0 || vp.x > 1 || vp.y < 0 || vp.y > 1)
                {
                    continue;
                }

                //碰撞检测
                Ray ray = c.ScreenPointToRay(inPos);
                // Only layers that the camera both renders and accepts events on are tested.
                int mask = c.cullingMask & (int)cam.eventReceiverMask;
                // A positive rangeDistance is used as is. Otherwise the clip span is used: with
                // near 0.3 and far 100, the ray length is 99.7.
                float dist = cam.rangeDistance > 0f ? cam.rangeDistance : c.farClipPlane - c.nearClipPlane;

                if (cam.clipRaycasts)
                {
                    RaycastHit[] hits = Physics.RaycastAll(ray, dist, mask);
                    if (hits.Length > 0)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// GetMouseButton is true on every frame the button is held, so the ground, NPC, item, mine and
    /// tower actions below repeat each frame during a hold. The down branch handles player
    /// selection, and the up branch only casts a ray.
    /// </summary>
    void HandleTouch()
    {

        if (Input.GetMouseButton(0))
        {
            // A press that lands on UI never reaches the scene.
            if (IsTouchUI(Input.mousePosition))
            {
                return;
            }
            Ray ray = mCameraScene.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            
            //igonre the running for it's collider may be two layer ground and player
            if (Physics.Raycast(ray, out hit, float.PositiveInfinity,
                                GTSceneManager.GetLayerMask(GTSceneManager.LAYER.GROUND)
                              | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.NPC)
                              | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.DROP_ITEM)
                              | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.Mine)
                                ))
            {
                // The nearest collider across the four layers decides the action.
                GameObject obj = hit.transform.gameObject;
                // A ground hit walks the player there. Including ground in the mask also lets it
                // block NPCs, items and mines that lie behind it.
                if (obj.layer == GTSceneManager.GetLayer(GTSceneManager.LAYER.GROUND))
                {
                    FTCharacterManager.GetManager().TouchGround(hit);
                }
                else if (obj.layer == GTSceneManager.GetLayer(GTSceneManager.LAYER.NPC))
                {
                    NPCClick_Listen ml = hit.transform.gameObject.GetComponent<NPCClick_Listen>();
                    if(ml !=null)
                       ml.OnClick();
                }
                else if (obj.layer == GTSceneManager.GetLayer(GTSceneManager.LAYER.DROP_ITEM))
                {
                    // The search goes up the parents, so a drop item's collider may sit on a child
                    // object.
                    FTDropItem dropItem = NGUITools.FindInParents<FTDropItem>(hit.transform.gameObject);
                    if (dropItem != null)
                    {
                        dropItem.pickUp();
                    }
                }
                else if (obj.layer == (int)GTSceneManager.LAYER.Mine)
                {
                    Mine mine = obj.GetComponent<Mine>();
                    mine.onTouch(); 
                }
            }
            //主堡垒
            if (TouchLarfulTower())
            {
                // Reuses the same ray and tests it only against the tower's character controller
                // collider, regardless of what the layer raycast hit.
                if (Larfull_battle.m_tower.getcharactercontorller.Raycast(ray, out hit, float.PositiveInfinity))
                {
                    if (m_BuyforLarfulDel != null)
                        m_BuyforLarfulDel();

                }
            }

        }

        // A press on an NPC leaves the other-role buttons as they are. A press on a player shows
        // the buttons for that player's transform, and any other press hides them. This branch
        // does not check IsTouchUI.
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = mCameraScene.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, float.PositiveInfinity,
                GTSceneManager.GetLayerMask(GTSceneManager.LAYER.NPC)))
            {

            }
            else if (Physics.Raycast(ray, out hit, float.PositiveInfinity,
                GTSceneManager.GetLayerMask(GTSceneManager.LAYER.PLAYER)))
            {
                ClickOtherRole.GetInstance().SetButtonVisible(hit.transform, true);
            }
            else
            {
                ClickOtherRole.GetInstance().SetButtonVisible(hit.transform, false);
            }
        }

        if (Input.GetMouseButtonUp(0))
        {
            Ray ray = mCameraScene.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, float.PositiveInfinity,
                GTSceneManager.GetLayerMask(GTSceneManager.LAYER.NPC)))
            {

            }
        }
    }

    /// <summary>
    /// Routes all image-button events from the main UI to this scene's handlers. Press, drag and
    /// update go on to the joystick, which is registered with the same window.
    /// </summary>
    IEnumerator LoadUI()
    {
        GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();
        imageButtonDelegate.onPress = new GTUIImageButton.Delegate.OnPress(GTUIImageButtonOnPress);
        imageButtonDelegate.onClick = new GTUIImageButton.Delegate.OnClick(GTUIImageButtonOnClick);
        imageButtonDelegate.onDrag = new GTUIImageButton.Delegate.OnDrag(GTUIImageButtonOnDrag);
        imageButtonDelegate.update = new GTUIImageButton.Delegate.Update(GTUIImageButtonUpdate);


        GTWindowManager.WindowHolder winHolder = new GTWindowManager.WindowHolder();
        // Waits until the main UI window has finished loading before its delegate and clear flags
        // are set.
        yield return StartCoroutine(GTWindowManager.LoadWindowAsync(winHolder, this, "ui/scene_main/ui", GTWindow.WindowLayer.Base));
        mUI = winHolder.win;
        mUI.SetImageButtonDelegate(imageButtonDelegate);
        mUI.SetCameraClearFlags(CameraClearFlags.Depth);
        FTJoyStick.GetJoyStick().registerUi(mUI);

        // FightSceneUI is created only when the "ui/Camera" child exists. OnUpdate calls it every
        // frame once it exists.
        Camera uiCamera = getUICamera();

        if(uiCamera!=null)
           FightSceneUI.create(uiCamera.gameObject);

        yield return 0;
    }

    /// <summary>
    /// True only after LoadScene has found the game scene and an AstarPath component exists among
    /// its children.
    /// </summary>
    public bool hasAstarInfo()
    {
        if (mGameScene == null)
        {
            return false;
        }
        AstarPath ap = mGameScene.GetComponentInChildren<AstarPath>();
        if (ap == null)
        {
            return false;
        }

        return true;
    }

    IEnumerator LoadScene()
    {
        // Hierarchy built here: this object, then "scene" (mScene), then an unnamed child handed
        // to the XML loader. The move target, the camera rig, the directional light and the mines
        // manager also sit under mScene.
        mScene = new GameObject("scene");
        mScene.transform.parent = transform;

        GameObject scene = new GameObject();
        scene.transform.parent = mScene.transform;

        string sceneId = null;
        // Without an intent, the scene name comes from FTSceneManager. An empty name is only
        // logged, and loading still runs with it.
        if (mIntent == null)
        {
            sceneId = FTSceneManager.GetManager().sceneName;
            if (string.IsNullOrEmpty(sceneId))
            {
                Helper.LogError("scene id is null");
            }
        }
        else
        {
            sceneId = ((Intent)mIntent).sceneId;
        }

        log("xml sceneId = " + sceneId);
        float begintime = Time.realtimeSinceStartup;
        // The XML file name is the scene id plus ".txt", for example "city01" becomes
        // "city01.txt".
        yield return StartCoroutine(FTGameScene.LoadFromXml(scene, sceneId + ".txt"));
        Helper.LogWarning("load xmlfinsh:" + (Time.realtimeSinceStartup - begintime));
        Helper.Log("FTGameScene xml  finsh");
        // Transform.Find searches only mScene's direct children, so the loader must leave an
        // object named FTGameScene at that level.
        mGameScene = mScene.transform.Find("FTGameScene").GetComponent<FTGameScene>();

        mMoveTarget = new GameObject("move target");
        mMoveTarget.transform.parent = mScene.transform;
        mMoveTarget.SetActive(false);

        // The value 50 is replaced at once by CameraAngle, which is 35 after OnAwake.
        float rotateX = 50;
        rotateX = CameraAngle;
        float fieldOfView = 40;
        GameObject cameraParent = new GameObject("camera parent");
        mcameraParent = cameraParent;
        // The rig is placed at the current distance and pitched by the angle. The camera sits at
        // the rig's origin with no local rotation, so moving or turning the rig moves the view.
        cameraParent.transform.position = new Vector3(0, mCameraDistance, 0);
        cameraParent.transform.rotation = Quaternion.identity;
        cameraParent.transform.Rotate(rotateX, 0, 0);
        cameraParent.transform.parent = mScene.transform;

        GameObject cameraObj = new GameObject("camera");
        cameraObj.transform.parent = cameraParent.transform;
        cameraObj.transform.localPosition = Vector3.zero;
        cameraObj.transform.localRotation = Quaternion.identity;
        Camera cam = cameraObj.AddComponent<Camera>();
        cam.fieldOfView = fieldOfView;
        cam.depth = 1;
        cam.tag = "MainCamera";
        // Depth 1 and the MainCamera tag make this the scene camera. HandleTouch casts its rays
        // from it, and getSceneCamera returns it.
        cam.cullingMask = s_SceneCameraMask;
        mCameraScene = cam;
       mCameraScene.gameObject.AddComponent<CameraMove>();


        // Ambient light comes from the FTLight attributes. Fog is applied only when EffectFilter
        // allows it.
        if (FTLight.Instance() != null)
        {
            RenderSettings.ambientLight = FTComponent.stringToColor(FTLight.Instance().attribute.AmbientLightColor);
            if (EffectFilter.useFog)
            {
                RenderSettings.fog = FTLight.Instance().attribute.IsFog;
                RenderSettings.fogColor = FTComponent.stringToColor(FTLight.Instance().attribute.FogColor);
                RenderSettings.fogDensity = FTLight.Instance().attribute.FogDensity;
                // Linear fog uses the start and end distances. Unity applies fog density only to
                // its exponential modes.
                RenderSettings.fogMode = FogMode.Linear;
                RenderSettings.fogStartDistance = FTLight.Instance().attribute.FogStart;
                RenderSettings.fogEndDistance = FTLight.Instance().attribute.FogEnd;
            }
        }


        Helper.Log("create global dir light");
        GameObject light = new GameObject("global directional light");
        Light lit = light.AddComponent<Light>();
        lit.type = LightType.Directional;
        Helper.Log("golballight:" + FTLight.Instance().attribute. GolbalDirectionalLightColor);
        lit.color = FTComponent.stringToColor(FTLight.Instance().attribute.GolbalDirectionalLightColor);
        lit.intensity = FTLight.Instance().attribute.GolbalDirectionalLightIntensity;
        Helper.Log("golbadir:" + FTLight.Instance().attribute.GolbalDirectionalLightAngle);
        light.transform.localEulerAngles = FTComponent.StringToVector3(FTLight.Instance().attribute.GolbalDirectionalLightAngle);
        light.transform.parent = mScene.transform;
        // Realtime shadows are hard, at strength 0.8, when EffectFilter enables them, and are
        // turned off otherwise.
        if (EffectFilter.useRealtimeShadow)
        {
            lit.shadows = LightShadows.Hard;
            lit.shadowStrength = 0.8f;
        }
        else
        {
            lit.shadows = LightShadows.None;
        }
        lit.renderMode = LightRenderMode.Auto;
        // The directional light lights characters, ground and obstacles, but not the trigger,
        // scene effect, mine or drop-item layers that the camera renders.
        lit.cullingMask =
              GTSceneManager.GetLayerMask(GTSceneManager.LAYER.GROUND)
            | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.LOCAL_PLAYER)
            | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.MONSTER)
            | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.NPC)
            | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.PLAYER)
            | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.Machine)
            | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.WALL)
            | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.OBSTACLES)
            | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.SUMMONING)
            | GTSceneManager.GetLayerMask(GTSceneManager.LAYER.PET);

        GameObject selflight = null;
        //Player self point light
         {
            Helper.Log("begin create self lith");
            selflight = new GameObject("player self light");
            // Parenting the light to the scene camera makes it follow the camera. Its offset comes
            // from PlayerSelfLightPos.
            selflight.transform.parent =mCameraScene.transform ;
            Helper.Log("selflight pos:" + FTLight.Instance().attribute.PlayerSelfLightPos);
            selflight.transform.localPosition = FTComponent.StringToVector3(FTLight.Instance().attribute.PlayerSelfLightPos);
            Light temSefllight = selflight.AddComponent<Light>();
            // Vertex lighting and a mask of the local player, other players and monsters confine
            // this light to characters.
            temSefllight.renderMode = LightRenderMode.ForceVertex;
            temSefllight.type = LightType.Point;
            Helper.Log("selflight color:" + FTLight.Instance().attribute.PlayerSelfLightColor);
            temSefllight.color = FTComponent.stringToColor(FTLight.Instance().attribute.PlayerSelfLightColor);
            temSefllight.range = FTLight.Instance().attribute.PlayerSelfLightRange;
            temSefllight.intensity = FTLight.Instance().attribute.PlayerSelfLightIntensity;
            temSefllight.cullingMask = GTSceneManager.GetLayerMask(GTSceneManager.LAYER.LOCAL_PLAYER) |
                                       GTSceneManager.GetLayerMask(GTSceneManager.LAYER.PLAYER) |
                                       GTSceneManager.GetLayerMask(GTSceneManager.LAYER.MONSTER);

        }

        // Mines get their own manager object under the scene root.
        GameObject mineManager = new GameObject("mines");
        MiningManager ma = mineManager.AddComponent<MiningManager>();
        ma.transform.parent = mScene.transform;
    }

    /// <summary>
    /// Only a two-finger gesture counts, and both fingers must have started inside the central
    /// screen area from 30% to 66% of the width and of the height.
    /// </summary>
    private void onTwoTouchEvent(List<TouchFinger> touch)
    {
        if (touch.Count != 2)
        {
            return;
        }

        for(int i = 0; i < touch.Count; ++i)
        {
            if (touch[i].m_BeginPosition.x < UnityEngine.Screen.width * 0.3f
                || touch[i].m_BeginPosition.x > UnityEngine.Screen.width * 0.66f
                || touch[i].m_BeginPosition.y < UnityEngine.Screen.height * 0.3f
                || touch[i].m_BeginPosition.y > UnityEngine.Screen.height * 0.66f)
            {
                return;
            }
        }

        // The change in distance between the fingers, from start to now, drives the zoom.
        float beginLenght = (touch[0].m_BeginPosition - touch[1].m_BeginPosition).magnitude;
        float currentLenght = (touch[0].m_Position - touch[1].m_Position).magnitude;
        float lenghtDis = currentLenght - beginLenght;

        // The divisor is half of 30% of the screen width. With a width of 1000, that is 150
        // pixels.
        currentLenght = UnityEngine.Screen.width * 0.3f;

        lenghtDis /= (currentLenght * 0.5f);

        Helper.Log("beginLenght:" + beginLenght + " currentLenght:" + currentLenght);
        Helper.Log("id:" + touch[0].m_fingerID + " beginPos:" + touch[0].m_BeginPosition.ToString() + " currentPos:" + touch[0].m_Position.ToString());
        Helper.Log("id:" + touch[1].m_fingerID + " beginPos:" + touch[1].m_BeginPosition.ToString() + " currentPos:" + touch[1].m_Position.ToString());

        // The result is measured from the midpoint of the range (8.75), not from the current
        // distance. For example, fingers spreading 75 pixels on a 1000-pixel screen give 0.5, so
        // 8.75 - 7.5 * 0.5 = 5.0. No spread keeps 8.75.
        float middleValue = MinCameraDistance + (MaxCameraDistance - MinCameraDistance) * 0.5f;

        mCameraDistance = middleValue - (MaxCameraDistance - MinCameraDistance) * lenghtDis;

        // The result is clamped to the range from 5.0 to 12.5. For example, a spread of -150
        // pixels gives 16.25, which becomes 12.5.
        if(mCameraDistance < MinCameraDistance)
        {
            mCameraDistance = MinCameraDistance;
        }

        if(mCameraDistance > MaxCameraDistance)
        {
            mCameraDistance = MaxCameraDistance;
        }

        // Writes the field directly instead of using the CameraDistance setter, so only the camera
        // manager is told and the rig is not repositioned here.
        FTCameraControlManage.GetInstance().SetSceneCameraDistance(mCameraDistance); 
    }

    void UpdateCamera()
    {
        m_Touch.update();
    }

    /// <summary>
    /// Fills the minimap sprite from the room's ground-area asset name: the size comes from
    /// text/smallMap.txt, and the texture from model/smallMap/&lt;room&gt;_map.png.
    /// </summary>
    IEnumerator LoadMap()
    {
        UIPanel panel = mUI.transform.Find("Camera/Panel/Anchor TopRight/map/Panel map").GetComponent<UIPanel>();
        UISprite sprite = panel.transform.Find("smallmap/map").GetComponent<UISprite>();

        FTGroundArea groundArea = mGameScene.currentRoom.transform.Find("FTGroup FTGroundArea/FTGroundArea").GetComponent<FTGroundArea>();
        if (groundArea == null)
        {
            Helper.LogError("FTSceneMain.cs groundArea is null...");
            yield break;
        }

        // The asset name also becomes the public scene_name.
        string roomId = groundArea.attribute.assetName; 
        scene_name = roomId;
        yield return StartCoroutine(loadSmallXml("smallMap.txt", roomId));

        // If the map bundle file is not on disk, the coroutine stops and the sprite keeps its
        // previous texture and atlas.
        if (!System.IO.File.Exists(GTResourceManager.GetDataPath() + "model/smallMap/" + roomId + "_map.png.unity3d"))
        {
            yield break;
        }

        GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();
        yield return StartCoroutine(GTResourceManager.ResourcesLoadAsync(holder, "model/smallMap/" + roomId + "_map.png", typeof(Texture2D)));

        Texture2D texture2d = null;

        // The texture stays null when the asynchronous load yields no object, and null is still
        // assigned to the material.
        if (holder.obj != null)
        {
            texture2d = holder.obj as Texture2D;
        }

        sprite.material.mainTexture = texture2d;

        // Builds a one-entry atlas frame covering the whole texture, sized smallMap_x by
        // smallMap_y. Clearing the list first leaves this room's sprite as the only entry.
        UIAtlas.Sprite ui_sprite = new UIAtlas.Sprite();
        int x = 0;
        int y = 0;
        int w = smallMap_x;
        int h = smallMap_y;
        ui_sprite.inner = new Rect(x, y, w, h);
        ui_sprite.outer = new Rect(x, y, w, h);
        ui_sprite.rotated = false;
        ui_sprite.name = roomId;
        sprite.atlas.spriteList.Clear();
        sprite.atlas.spriteList.Add(ui_sprite);
        sprite.spriteName = roomId;
    }

    GameObject smallMap_sprite = null;
    /// <summary>
    /// The room bounds, cached on the first UpdateMap call and not refreshed afterwards.
    /// </summary>
    public Bounds smallMap_bounds;
    UIPanel smallMap_panel = null;

    Transform smallMap_box = null;
    Transform smallMap_pos = null;
    GameObject smallMap_obj = null;
    GameObject allpoint_obj = null;
    SmallMap_Listen smallMap_listen = null;

    int smallMap_x = 0;
    int smallMap_y = 0;

    /// <summary>
    /// The rig's current yaw in degrees, used to turn the minimap content.
    /// </summary>
    public float smallMap_angle = 0;

    /// <summary>
    /// Every minimap UI transform and the room bounds are cached on the first call that finds a
    /// player object. Later calls only move, scale and rotate the map to follow the player.
    /// </summary>
    public void UpdateMap()
    {

        FTPlayerLocal player = FTPlayerLocal.Instance();

        if (player.obj == null)
        {
            return;
        }

        // One world unit spans 4 minimap units.
        float scale = 4;
        if (smallMap_panel == null)
        {
            smallMap_panel = mUI.transform.Find("Camera/Panel/Anchor TopRight/map/Panel map").GetComponent<UIPanel>();
            smallMap_bounds = mGameScene.currentRoom.GetBounds();
            smallMap_sprite = smallMap_panel.transform.Find("smallmap/map").gameObject;
            smallMap_box = mUI.transform.Find("Camera/Panel/Anchor TopRight/map/box");
            smallMap_pos = mUI.transform.Find("Camera/Panel/Anchor TopRight/map/pos");
            smallMap_obj = mUI.transform.Find("Camera/Panel/Anchor TopRight/map/Panel map/smallmap").gameObject;
            allpoint_obj = mUI.transform.Find("Camera/Panel/Anchor TopRight/map/Panel map/smallmap/AllPoint").gameObject;
            // AllPoint is offset by the bounds centre: a centre of (10, _, -5) becomes a local
            // position of (-40, 20, -10).
            float x = -smallMap_bounds.center.x * scale;
            float y = -smallMap_bounds.center.z * scale;
            Vector3 offset = new Vector3(x, y, -10);
            allpoint_obj.transform.localPosition = offset;
        }
        Vector2 v2 = FTCharacterManager.GetManager().PosWorldToServer(player.pos);

        // For example, extents of (50, _, 40) and a server position of (20, 10) give (30, _, 30) *
        // 4, so the map content moves to (120, 120, 0).
        Vector3 v3 = (smallMap_bounds.extents - new Vector3(v2.x, 0, v2.y)) * scale;

        smallMap_sprite.transform.localScale = new Vector3(smallMap_bounds.size.x * scale, smallMap_bounds.size.z * scale, 1);
        smallMap_obj.transform.localPosition = new Vector3(v3.x, v3.z, 0);
        smallMap_obj.transform.localRotation = Quaternion.identity;
        // The map is turned about its parent by the camera rig's yaw, so the minimap matches the
        // view direction.
        smallMap_angle = mCameraScene.transform.parent.transform.localEulerAngles.y;
        smallMap_obj.transform.RotateAround(smallMap_obj.transform.parent.position, Vector3.forward, smallMap_angle);
        // The marker takes the box position, and its z is pushed back by 20 so that the map does
        // not cover it.
        smallMap_pos.localPosition = smallMap_box.transform.localPosition;
        smallMap_pos.localPosition += new Vector3(0, 0, -20); // 防止遮挡
        // The marker's z rotation is the rig yaw minus the player yaw, minus 60. For example, a
        // rig yaw of 0 and a player yaw of 90 give -150.
        smallMap_pos.localEulerAngles = new Vector3(0, 0, mCameraScene.transform.parent.transform.localEulerAngles.y - player.obj.transform.localEulerAngles.y - 60);
    }

    /// <summary>
    /// Finds the child element whose name attribute equals cityName and reads its size. With no
    /// match, the sizes keep their earlier values, which start at 0. A missing text asset is logged
    /// and ends the coroutine.
    /// </summary>
    IEnumerator loadSmallXml(string name,string cityName)
    {
        GTResourceManager.ObjectHolder holder = new GTResourceManager.ObjectHolder();
        // Runs through FTSceneManager's coroutine runner rather than this scene's own.
        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.ResourcesLoadAsync(holder, "text/" + name, typeof(TextAsset)));
        if (holder.obj == null)
        {
            Helper.LogError("failed load text/" + name);
            yield break;
        }
        TextAsset asset = holder.obj as TextAsset;
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(asset.text);

        foreach (XmlNode node in doc.DocumentElement.ChildNodes)
        {
            XmlElement ele = node as XmlElement;
            string m_name = ele.GetAttribute("name");

            if (cityName.Equals(m_name))
            {
               // The element's y attribute goes into smallMap_x and its x attribute into
               // smallMap_y. LoadMap uses smallMap_x as the sprite width and smallMap_y as its
               // height. int.Parse throws on a non-numeric attribute.
               smallMap_x =   int.Parse(ele.GetAttribute("y"));
               smallMap_y = int.Parse(ele.GetAttribute("x"));

                break;
            }
        }
    }

    /// <summary>
    /// Reads a UITexture component at the same minimap node path that LoadMap fills through
    /// UISprite.
    /// </summary>
    public Texture GetMapTexture()
    {
        UITexture ut = mUI.transform.Find("Camera/Panel/Anchor TopRight/map/Panel map/smallmap/map").GetComponent<UITexture>();
        return ut.mainTexture;
    }

    /// <summary>
    /// Ends silently when no scene or room is loaded. Otherwise it waits for the room's background
    /// track, if one is named, and then clears the audio holder.
    /// </summary>
    IEnumerator LoadCurrentMusic()
    {
        if (mGameScene == null)
        {
            yield break;
        }

        FTGameRoom room = mGameScene.currentRoom;
        if (room == null)
        {
            yield break;
        }

        GameObject roomObj = room.gameObject;
        if (roomObj == null)
        {
            yield break;
        }
        log("begin music 1:" + Time.realtimeSinceStartup);
        string audioName = room.attribute.audioName;
        if (!string.IsNullOrEmpty(audioName))
        {
             yield return FTSceneManager.GetManager().StartCoroutine(AudioManager.singleton().playBg(audioName));
        }
        log("begin music 2:" + Time.realtimeSinceStartup);
        // GetComponentsInChildren includes the holder itself, so the name test keeps the holder
        // and destroys every child object under it.
        GameObject bgHolder = GameObject.Find("FTSceneManager/AudioBgHolder");
        if (bgHolder != null)
        {
            Transform[] tran = bgHolder.GetComponentsInChildren<Transform>();
            foreach (Transform tempTran in tran)
            {
                if (!tempTran.name.Equals("AudioBgHolder"))
                {
                    UnityEngine.Object.Destroy(tempTran.gameObject);
                }
            }
        }
        log("begin music 3:" + Time.realtimeSinceStartup);
        log("begin music 4:" + Time.realtimeSinceStartup);
        log("begin music 5:" + Time.realtimeSinceStartup);
    }

    public Camera getSceneCamera()
    {
        return mCameraScene;
    }

    /// <summary>
    /// Looks only at the "ui/Camera" path under this scene and returns null when that path is
    /// missing. LoadUI relies on this to decide whether to create FightSceneUI.
    /// </summary>
    public Camera getUICamera()
    {
        Transform camTran = transform.Find("ui/Camera");
        if (camTran == null)
            return null;
        GameObject obj = camTran.gameObject;
        if (obj == null)
            return null;
        // The legacy GameObject.camera shortcut returns the Camera component on that object.
        return obj.camera;
    }

    /// <summary>
    /// True only when a battle exists, the battle type is BATTLE_LOVEKEEPER and the Larfull_battle
    /// tower has been set.
    /// </summary>
    private bool TouchLarfulTower()
    {
        if (BattleBase.singleton() == null)
            return false;

        if (BattleBase.singleton().NowType != BATTLETYPE.BATTLE_LOVEKEEPER)
            return false;

        if (Larfull_battle.m_tower == null)
        {
            return false;
        }
        return true;
    }
}
