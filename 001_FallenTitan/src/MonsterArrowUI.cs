/*
 * Creates an arrow container and spawns one off-screen arrow for each newly created monster or
 * player on a stand point other than the local player's. Arrows load asynchronously, take the
 * container's layer and receive their target; update shows the container only for some scene
 * types, and destory stops listening and removes the container with its child arrows.
 */
using UnityEngine;
using System.Collections;
using ZalveFen;
using FallenTitan;

class MonsterArrowUI
{
    GameObject m_Object;
    public MonsterArrowUI(GameObject parent)
    {
        m_Object = new GameObject("MonsterArrows");
        m_Object.transform.parent = parent.transform;
        m_Object.transform.localRotation = Quaternion.identity;
        m_Object.transform.localPosition = Vector3.zero;
        m_Object.transform.localScale = Vector3.one;
        m_Object.AddComponent<UIPanel>();
        ClientEvent.singleton().registerEvent(EventId.RoleCreate, onCharacterCreate);
    }

    /// <summary>
    /// Characters on the local player's stand point are skipped, as are types other than monster
    /// and player.
    /// </summary>
    public void onCharacterCreate(EventId eveid, EventBase data)
    {
        Character ch = data.ch;
        if (ch.standPoint == FTPlayerLocal.Instance().standPoint)
        {
            return;
        }
        if((ch.type != CharacterType.CT_Monster) && (ch.type != CharacterType.CT_Player))
        {
            return;
        }
        FTSceneManager.GetManager().StartCoroutine(createArrow(ch));

    }

    IEnumerator createArrow(Character locker)
    {
        string fileName = "ui/MonsterArrow.prefab";
        GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
        // Configuration waits until the asynchronous prefab load has finished.
        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateGameObjectAsync(holder, fileName, true));
        GameObject obj = holder.obj;
        // The container got its layer in FightSceneUI's constructor; the arrow arrives later, so
        // it copies that layer explicitly.
        obj.SetLayerRecursively(m_Object.layer);
        obj.transform.parent = m_Object.transform;
        UISprite sprite = obj.GetComponent<UISprite>();
        sprite.atlas = DamageViewer.getAtlas();
        sprite.spriteName = "monster_arrow";
        sprite.MakePixelPerfect();
        // A right pivot puts the widget's right edge at the transform position, and MonsterArrow
        // aims the transform's right axis at the target.
        sprite.pivot = UIWidget.Pivot.Right;

        obj.transform.localPosition = Vector3.zero;
        MonsterArrow arrow = obj.GetComponent<MonsterArrow>();
        arrow.setLocker(locker);

    }

    public void update()
    {
        // Visible only when the main scene type's numeric value is above 2; activeSelf is checked
        // so SetActive is called only on a change.
        if((int)FTSceneManager.GetManager().getMainScene().type > 2)
        {
            if (!m_Object.activeSelf)
            {
                m_Object.SetActive(true);
            }
        }
        else
        {
            if(m_Object.activeSelf)
            {
                m_Object.SetActive(false);
            }
        }
    }

    public void destory()
    {
        ClientEvent.singleton().unregisterEvent(EventId.RoleCreate, onCharacterCreate);
        GameObject.Destroy(m_Object);
    }
}
