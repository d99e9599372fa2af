/*
 * Drives one dropped pile of gold or one dropped item in the scene. The Start coroutine picks a
 * model from the drop's type and amount, scatters the drop, loads the model and a particle effect
 * asynchronously, and builds a collider sized to the model. Update runs a one-second startup
 * period that broadcasts movement and then a single creation event. After that, it requests pickup
 * whenever the local player is within 1.5 units. Destroying the object broadcasts a destroy event.
 */
using System.Collections;
using System.Collections.Generic;
using FallenTitan;
using ZalveFen;
using UnityEngine;


public class FTDropItem : MonoBehaviour
{
    /// <summary>
    /// ID
    /// </summary>
    public uint dropId;
    /// <summary>
    /// 掉落的类型，钱还是物品
    /// </summary>
    public Type type;
    /// <summary>
    /// 掉落物品的ID
    /// </summary>
    public int id;
    /// <summary>
    /// 掉落物品的数量
    /// </summary>
    public int count;
    /// <summary>
    /// 掉落物品的状态，拾取状态开始时间小于这个时间的话不允许拾取，避免同时点击物品会导致多个服务器回应
    /// </summary>
    float m_StartTime = 0.0f;
    /// <summary>
    /// Advances with m_StartTime; once it reaches 0.7 Update sets it to 10, outside the 0.7 to 8
    /// window, so the create event fires only once.
    /// </summary>
    float m_ShowNameTime = 0.0f;
    /// <summary>
    /// Seconds after spawning before the drop may be picked up; both timers stop advancing once
    /// m_StartTime reaches it.
    /// </summary>
    readonly float m_PickTime = 1.0f;

    /// <summary>
    /// 掉落类型
    /// </summary>
    public enum Type
    {
        Gold,//钱
        Item,//物品
    }

    public void beginPickEff()
    {
        SceneObjPickEff.singleton().pickObj(this);
    }
    /// <summary>
    /// 获取模型的名字
    /// </summary>
    /// <returns></returns>
    string getModuleName()
    {
        string mName = "DL_baoguo.prefab";
        if (type == Type.Item)
        {
            Type_Object kObj = Local_Type_Object.getInstance().GetObj((uint)id);
            // An unknown object type keeps the default bag model; otherwise the model is chosen by
            // the item's subkind.
            if (kObj == null)
            {
                return mName;
            }
            mName = getModuleAssert(kObj.m_subkind);
        }
        else if (type == Type.Gold)//显示宝箱
        {
            // 500 and 5000 are inclusive upper bounds, so an amount of 300 gives the small model,
            // 2000 the medium one and 8000 the large one.
            if (count <= 500)
            {
                mName = "DL_xiaoliangyinbi.prefab";
            }
            else if (count <= 5000)
            {
                mName = "DL_zhongliangyinbi.prefab";
            }
            else
            {
                mName = "DL_daliangyinbi.prefab";
            }
        }
        return mName;
    }

    /// <summary>
    /// 给物品、钱做模型
    /// </summary>
    /// <returns></returns>
    IEnumerator Start()
    {
        m_StartTime = 0.0f;
        string moduleName = getModuleName();
        string assetName = "model/drop item/" + moduleName;

        //相对角色位置偏移
        float ranX = UnityEngine.Random.Range(-1.0f, 1.0f);
        float ranZ = UnityEngine.Random.Range(-1.0f, 1.0f);
        // Offsets of -1 to 1 on X and Z spread out drops that share a spawn point; Y is raised by
        // 0.2.
        gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x + ranX, gameObject.transform.localPosition.y + 0.2f, gameObject.transform.localPosition.z + ranZ);
        //给装备、物品、钱做模型
        GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
        yield return StartCoroutine(GTResourceManager.CreateGameObjectAsync(holder, assetName, true));
        GameObject objModule = holder.obj;
        if (objModule == null)
        {
            Helper.LogError("drop item obj load failed!resName=" + assetName);
            yield break;
        }

        objModule.transform.parent = transform;
        objModule.transform.localPosition = Vector3.zero;
        objModule.transform.localRotation = Quaternion.identity;
        objModule.transform.localScale = Vector3.one;

        //添加碰撞检测
        BoxCollider collider = objModule.AddComponent<BoxCollider>();
        // The model's collider is used only to read a box fitted to it, and the zeroed model
        // transform lets its centre be copied unchanged. The root gets that box twice as wide in X
        // and Z with the same height: a 0.4 by 0.6 by 0.4 box gives 0.8 by 0.6 by 0.8, and the
        // root is lifted by half the height, 0.3.
        BoxCollider co = gameObject.AddComponent<BoxCollider>();
        co.isTrigger = false;
        co.center = collider.center;
        co.size = new Vector3(collider.size.x * 2, collider.size.y, collider.size.z * 2);

        gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y + co.size.y / 2.0f, gameObject.transform.localPosition.z);
        Destroy(collider);
        //*********************显示粒子特效
        Type_Object itemType = Local_Type_Object.getInstance().GetObj((uint)id);
        Vector3 effOff = Vector3.zero;
        string effResName;
        // An object colour of 4 is checked first, so it decides the effect even for gold or
        // equipment; the lookup uses id for gold drops too.
        if (itemType != null && itemType.m_color == 4)//粉色
        {
            effResName = "pinkItemPick";
            effOff.y = -0.338f;
        }
        else if (type == Type.Gold)//钱特效
        {
            effResName = "moneyEff";
        }
        else if (itemType != null && itemType.m_kind == 10)//装备
        {
            effResName = "equipEff";
            effOff.y = -0.5f;
        }
        else//物品
        {
            effResName = "objEff";
            effOff.y = -0.5f;
        }
        string effPath = "effect/SceneEff/" + effResName + "/" + effResName + ".prefab";
        GTResourceManager.GameObjectHolder effHolder = new GTResourceManager.GameObjectHolder();
        yield return StartCoroutine(Helper.loadObject(effPath, effHolder, transform.gameObject));
        if (effHolder.obj != null)
        {
            effHolder.obj.transform.localPosition = effOff;
        }
        else
        {
            Helper.Log("dropEff load failed!path=" + effPath);
        }

        yield return new WaitForFixedUpdate();
        GTSceneManager.SetLayerRecursively(gameObject, GTSceneManager.GetLayer(GTSceneManager.LAYER.DROP_ITEM));

        if (type != Type.Gold)
        {
            objModule.AddComponent<RoundRotation>();
        }
    }

    /// <summary>
    /// 获取掉落物的高度
    /// </summary>
    public float height
    {
        get
        {
            // The root collider exists only after Start has loaded the model, so this is 0 until
            // then.
            BoxCollider col = gameObject.GetComponent<BoxCollider>();
            if (col == null)
            {
                return 0f;
            }

            return col.size.y;
        }
    }
    void OnDestroy()
    {
        ClientEvent.singleton().sendEvent(EventId.DropItemDestroy, new DropItemEvent(this));
    }
    void Update()
    {
        if (m_StartTime < m_PickTime)
        {
            m_StartTime += Time.deltaTime;
            m_ShowNameTime += Time.deltaTime;
        }
        //上跳动画
        if (m_StartTime <= 0.7f)
        {
            ClientEvent.singleton().sendEvent(EventId.DropItemMove, new DropItemEvent(this));
        }
        if (m_ShowNameTime >= 0.7f && m_ShowNameTime < 8.0f)
        {
            m_ShowNameTime = 10.0f;
            ClientEvent.singleton().sendEvent(EventId.DropItemCreate, new DropItemEvent(this));
        }
        if (m_StartTime < m_PickTime) return;
        // collider is this object's own collider, added only after the model loads, so a drop
        // whose model failed to load is never picked up here; the request is sent on each frame
        // the player stays within 1.5 units.
        if (FTPlayerLocal.Instance().obj != null && collider != null)
        {
            if ((FTPlayerLocal.Instance().pos - gameObject.transform.position).magnitude < 1.5f)
            {
                pickUp();
            }
        }
    }
    void OnTriggerEnter(Collider other)
    {
        if (m_StartTime < m_PickTime) return;
    }

    /// <summary>
    /// 拾取物品
    /// </summary>
    public void pickUp()
    {
        FTCharacterManager.GetManager().SendPickupItem(this.dropId, this.type);
    }

    static string getModuleAssert(int subKind)
    {
        string path;
        // Found paths are cached per subkind for the rest of the run; a failed database open or a
        // missing row returns the default bag model without caching, so the lookup is tried again
        // next time.
        if (m_ModuleInfo.TryGetValue(subKind, out path))
        {
            return path;
        }
        path = "DL_baoguo.prefab";
        LocalConifg localCfg = LocalConifg.getInstance();
        if (!localCfg.open("game.db"))
        {
            Helper.LogError("open local game.db failed");
            return path;
        }
        string sql = "select * from type_objectdropmodle where subkind = " + subKind;
        localItem item;
        if (localCfg.getLocalItem(sql, out item) && item.read())
        {
            path = item.getByColumnName("dropmodle", "DL_baoguo.prefab");
            // A stored name ending in .fbx is loaded as the same name ending in .prefab.
            path = path.Replace(".fbx", ".prefab");
            m_ModuleInfo.Add(subKind, path);
        }

        return path;
    }
    static Dictionary<int, string> m_ModuleInfo = new Dictionary<int, string>();
}
