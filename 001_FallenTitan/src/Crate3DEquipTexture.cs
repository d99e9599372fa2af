/*
 * Shows a weapon effect picked by profession in front of a dedicated model camera. InitModel, run
 * from Start, caches the AnchorEff node and ModelCamera, moves this object far along z and turns
 * the camera off. ShowWeaponModel clears AnchorEff, loads the effect prefab for the weapon's
 * profession into the shared holder, parents it under AnchorEff with a pose for that profession
 * group and turns the camera on. RotateMode spins AnchorEff from drag input.
 */
using UnityEngine;
using System.Collections;
using ZalveFen;
public class Crate3DEquipTexture : MonoBehaviour {

    Vector3 screenPos;
    Transform effTarget;

    /// <summary>
    /// Receives the object from each async load; both loaders write into it, and ShowWeaponModel
    /// reads it once the effect load finishes.
    /// </summary>
    private GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
    /// <summary>
    /// Set while an effect load runs, so overlapping ShowWeaponModel calls end at once.
    /// </summary>
    private bool is_loading = false;
    private GameObject light_obj = null;
    private Light lightObj = null;
    private Camera cameraObj = null;
    private Transform effUI = null;
    private GameObject Weapon_obj = null;
    private GameObject eff_obj = null;
    private string m_str_layer = "Default";
    private string modelLayer = "UI";
    private string EffectLayer = "UI_EFFECT";
    private int m_weaponId;
    public int w = 180;
    public int h = 180;
    public int getweaponId {get{return m_weaponId;}set{m_weaponId = value;}}
    void Start()
    {
        InitModel();
    }
    void Awake()
    {
    }
    public void SetEffTarget(Vector3 _screenPos, Transform _effTarget)
    {
        screenPos = _screenPos;
        effTarget = _effTarget;
    }
    void InitModel()
    {
        if (effUI == null)
            effUI = transform.transform.Find("Anchor/AnchorEff");
        if (cameraObj == null)
        {
            cameraObj = transform.transform.Find("ModelCamera").GetComponent<Camera>();
        }
        if (lightObj == null)
        {

        }
        transform.localPosition = new Vector3(0, 0,22222);
        if (cameraObj != null)
        {
            cameraObj.gameObject.SetActive(false);
            cameraObj.depth = 310f;
            cameraObj.transform.localScale = Vector3.one;
            // Mask 1 selects layer 0 alone, so the model camera renders only Default-layer
            // objects.
            cameraObj.cullingMask = 1;
        }
        if (lightObj != null)
        {

        }
    }
    /// <summary>
    /// The id is stored before the loading guard. The clear loop uses DestroyImmediate because
    /// childCount must drop on each pass, or the while loop would never end.
    /// </summary>
    public IEnumerator ShowWeaponModel(int _weaponID)
    {
        //遍历ui框下的动态加载物体 删除
        getweaponId = _weaponID;
       if (is_loading)
            yield break;
        is_loading = true;
        if (effUI != null)
        {
            while (effUI.transform.childCount > 0)
            {
                GameObject obj = effUI.transform.GetChild(0).gameObject;
                DestroyImmediate(obj);
            }
        }
        Wait.showLoad("loadWeaponEffFirstCharge");
        // Waits for the load on the scene manager's coroutine host; the loading indicator is open
        // only during that wait.
        yield return FTSceneManager.GetManager().StartCoroutine(showWeapon3DEffModel());
        eff_obj = holder.obj;
        Wait.stopWait("loadWeaponEffFirstCharge");
        is_loading = false;
        // The camera is turned on whether or not an effect was loaded.
        cameraObj.gameObject.SetActive(true);


       

        if (eff_obj != null)
        {
            int pfofession = getWeaponProfession(getweaponId);

            Vector3 oldEff_Pos = eff_obj.transform.localPosition;
            Vector3 oldEff_Loc = eff_obj.transform.localEulerAngles;
            Vector3 oldEff_Scale = eff_obj.transform.localScale;

            // effUI first moves to (0,0,1000). The mage and pastor branches keep that position and
            // only rotate, while the warrior and archer branches replace it. The effect is reset
            // to the anchor's origin, except for the pastor offset, and scaled 120, 200, 200 or
            // 100 by group.
            eff_obj.transform.parent = effUI;
            effUI.localPosition = new Vector3(0f, 0f, 1000f);
            // Profession groups 0/4/5, 1/6/7, 2/8/9 and 3/10/11 match the four prefabs chosen in
            // showWeapon3DEffModel. Any other value leaves only the parenting and the (0,0,1000)
            // anchor position applied.
            if (pfofession == 0 || pfofession == 4 || pfofession == 5)//战士
            {              
                effUI.localPosition = new Vector3(-41.2f,18.4f, 0f);
                effUI.localEulerAngles = new Vector3(347.9f, 73.19f, 343);
                eff_obj.transform.localPosition = Vector3.zero;
                eff_obj.transform.localEulerAngles = Vector3.zero;
                eff_obj.transform.localScale = new Vector3(120f, 120f, 120f);

            }
            else if (pfofession == 1 || pfofession == 6 || pfofession == 7)//法师
            {               
                effUI.localEulerAngles = new Vector3(319f, 93f, 358.9f);
                eff_obj.transform.localPosition = Vector3.zero;
                eff_obj.transform.localEulerAngles = Vector3.zero;
                eff_obj.transform.localScale =new Vector3(200f, 200f, 200f);
            }
            else if (pfofession == 2 ||pfofession == 8 || pfofession == 9)//弓箭手
            {
                effUI.localPosition = new Vector3(-24.8f, -6.7f, 1000f);
                effUI.localEulerAngles = new Vector3(33.52f, 93.98f, 357.91f);
                eff_obj.transform.localPosition = Vector3.zero;
                eff_obj.transform.localEulerAngles = Vector3.zero;
                eff_obj.transform.localScale = new Vector3(200f, 200f, 200f);
            }
            else if (pfofession == 3 ||pfofession == 10 || pfofession == 11)//牧师
            {
                effUI.localEulerAngles = new Vector3(-6.2f, 245.5f, 358.9f);
                eff_obj.transform.localPosition = new Vector3(-69.37f, -93.5f, 0f);
                eff_obj.transform.localEulerAngles = Vector3.zero;
                eff_obj.transform.localScale = new Vector3(100f, 100f, 100f);
            }
            
        }
    }
    /// <summary>
    /// Activates the texture, gives it the Unlit/Transparent Colored shader, then yields one frame.
    /// </summary>
    public IEnumerator setTexture(UITexture texture)
    {
        if (texture != null)
        {
            texture.gameObject.SetActive(true);
            texture.shader = Shader.Find("Unlit/Transparent Colored");
        }
        yield return 0;
    }

    /// <summary>
    /// Turns the anchor about its local up axis, against delta.x: a delta of 10 turns it by -10
    /// degrees.
    /// </summary>
    public void RotateMode(Vector2 delta)
    {
        if (effUI != null)
        {
            effUI.transform.Rotate(Vector3.up, -delta.x);
        }
    }

    protected string fbxPath()
    {
        return "anim/character/";
    }
    /// <summary>
    /// Loads the fashion prefab for modelName under the player's asset folder. When nothing is
    /// loaded, retries with the default model name for weapon 0, and stops with holder.obj still
    /// null if that fails too.
    /// </summary>
    IEnumerator showWeapon3DModel(string modelName)
    {
        Player Me = FTPlayerLocal.Instance();
        string resPath = fbxPath() + Me.getAssertName() + "/fashion/" + modelName + ".prefab";
        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsync(holder, resPath, false));
        if (holder.obj == null)
        {
            string defaultResName = fbxPath() + Me.getAssertName() + "/fashion/" + getWeaponModel(0) + ".prefab";
            yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsync(holder, defaultResName, false));
            if (holder.obj == null)
            {
                yield break;
            }
        }
    }
    /// <summary>
    /// Chooses the effect prefab by the weapon's profession group and loads it into holder.
    /// </summary>
    IEnumerator showWeapon3DEffModel()
    {
        int pfofession = getWeaponProfession(getweaponId);
        string resPath = string.Empty;
        if (pfofession == 0 ||pfofession==4 ||pfofession == 5)//战士
        {
            resPath = "effect/WeaponEff/EffOnWeaponForUI/Weapon_Warrior.prefab";
        }
        else if (pfofession == 1 ||pfofession == 6 ||pfofession == 7)//法师
        {
            resPath = "effect/WeaponEff/EffOnWeaponForUI/Weapon_Mage.prefab";
        }
        else if (pfofession == 2 ||pfofession == 8 ||pfofession == 9)//弓箭手
        {
            resPath = "effect/WeaponEff/EffOnWeaponForUI/Weapon_Archer.prefab";
        }
        else if (pfofession == 3 ||pfofession == 10 ||pfofession == 11)//牧师
        {
            resPath = "effect/WeaponEff/EffOnWeaponForUI/Weapon_Pastor.prefab";
        }
        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsync(holder, resPath,false));
    }
    /// <summary>
    /// Weapon 0, and any id whose module lookup is empty, map to weapon_default2 for the
    /// double-hand motion group and to weapon_default1 otherwise. Other ids return the module
    /// column from type_equipfacade.
    /// </summary>
    private string getWeaponModel(int weaponId)
    {
        EquipMotionType motionGroup = CharacterFashion.getWeaponMotionGroup(weaponId);
        if (weaponId == 0) 
        {
            if (motionGroup == EquipMotionType.MGT_DoubleHand)
                return "weapon_default2";
            else
                return "weapon_default1";
        }

        string sql = "select module from type_equipfacade where id =" + weaponId;
        localItem item = null;
        Helper.Log("sql=" + sql);
        string module = Helper.readLocalTableToStr(sql, ref item, "module");
        if(string.IsNullOrEmpty(module))
        {
            if (motionGroup == EquipMotionType.MGT_DoubleHand)
                return "weapon_default2";
            else
                return "weapon_default1";
        }
        return module;
    }
    /// <summary>
    /// Reads the profession column of type_equip for the weapon id; ShowWeaponModel and
    /// showWeapon3DEffModel each query it separately.
    /// </summary>
    private int getWeaponProfession(int weaponId)
    {
        string sql = "select profession from type_equip where id =" + weaponId;
        localItem item = null;
        int profession = Helper.readLocalTableToInt(sql, ref item, "profession");
        return profession;
    }
}
