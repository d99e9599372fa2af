/*
 * NPC placed in a scene that waits until the main scene reports IsLoaded. On that frame it sends
 * one CE_CREATE_NPC event carrying its GameObject, npcId and audioName, then stops checking.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;

[AddComponentMenu("Fallentitan/Scene/NPC")]
public class xNPC : MonoBehaviour
{
    public string audioName;
    public int npcId;

    void Start()
    {
        Animation animation = gameObject.GetComponent<Animation>();
        if (animation != null)
        {
            // The animation is culled while none of the NPC's renderers are visible.
            animation.cullingType = AnimationCullingType.BasedOnRenderers;
        }
    }

    /// <summary>
    /// Set once the event is sent, so later frames skip the scene lookup.
    /// </summary>
    private bool isGet = false;
    void Update()
    {
        if (isGet == false)
        {
            //场景初始化没有完成时，不介入
            FTSceneMain mainScene = FTSceneManager.GetManager().getMainScene();
            if (mainScene != null && mainScene.IsLoaded)
            {
                //比较复杂的敌人数据或NPC数据从服务端接收

                //简单的张飞貂蝉猪猡等NPC在客户端初始化数据

                PrefabNpcCreate prefabData = new PrefabNpcCreate(this.gameObject, npcId, audioName);
                ClientEvent.singleton().sendEvent(EventId.CE_CREATE_NPC, prefabData);
                isGet = true;
            }
        }
    }

    //仇恨类型
    public enum HatredType
    {
        Initiative,
        Passive
    };

    //巡逻模式
    public enum PatrolType
    {
        Circle,     //正走正跳回
        PingPong    //往返跑
    };

    //NPC类型
    public enum Type
    {
        NPC,
        Monster,

    }
}
