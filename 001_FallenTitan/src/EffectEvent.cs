/*
 * Turns four client events into UI effect objects. The private constructor registers the handlers
 * on the ClientEvent singleton, so nothing is handled until GetInstance has been called once. The
 * play handlers give Play a default path. Play picks the final path and child name, then runs Load
 * as a coroutine on the scene manager, and Load attaches the loaded object under the event's
 * parent. OnDestroyEffect later finds that child by the same name and destroys it.
 */
using System.Collections;
using UnityEngine;
using ZalveFen;

/// <summary>
/// Plays the UI effects that windows ask for through events (EntranceEffectEvent): the effect
/// of using goods, the low-HP hint, the tower countdown effect, and removes a named effect on
/// DestroyEffect. Each effect is placed under the event's parent at its position.
/// </summary>
public class EffectEvent
{
    private const string GOOD_USE_EFFECT = "ui/UiEffect/ui_effect_gooduse";
    private const string HP_HINT_EFFECT = "ui/UiEffect/ui_effect_hphint";

    private static EffectEvent s_Instance;

    private EffectEvent()
    {
        ClientEvent.singleton().registerEvent(EventId.GoodUserEffect, OnGoodUseEffect);
        ClientEvent.singleton().registerEvent(EventId.HpHintEffect, OnHpHintEffect);
        ClientEvent.singleton().registerEvent(EventId.TowerTimeEffect, OnTowerTimeEffect);
        ClientEvent.singleton().registerEvent(EventId.DestroyEffect, OnDestroyEffect);
    }

    public static EffectEvent GetInstance()
    {
        // Only the first call constructs the instance, and with it registers the handlers.
        if (s_Instance == null)
        {
            s_Instance = new EffectEvent();
        }
        return s_Instance;
    }

    private void OnGoodUseEffect(EventId id, EventBase eventBase)
    {
        Play(eventBase as EntranceEffectEvent, GOOD_USE_EFFECT, false);
    }

    private void OnHpHintEffect(EventId id, EventBase eventBase)
    {
        // The hint stays while HP is low, so it is made only once under its parent.
        Play(eventBase as EntranceEffectEvent, HP_HINT_EFFECT, true);
    }

    private void OnTowerTimeEffect(EventId id, EventBase eventBase)
    {
        // There is no default path, so a tower effect plays only when the event brings its own
        // EffectPath.
        Play(eventBase as EntranceEffectEvent, null, true);
    }

    private void OnDestroyEffect(EventId id, EventBase eventBase)
    {
        EntranceEffectEvent e = eventBase as EntranceEffectEvent;
        if (e == null || e.parent == null || string.IsNullOrEmpty(e.EffectName))
        {
            return;
        }
        Transform effect = e.parent.Find(e.EffectName);
        if (effect != null)
        {
            Object.Destroy(effect.gameObject);
        }
    }

    private void Play(EntranceEffectEvent e, string defaultPath, bool once)
    {
        if (e == null || e.parent == null)
        {
            return;
        }
        string path = string.IsNullOrEmpty(e.EffectPath) ? defaultPath : e.EffectPath;
        if (string.IsNullOrEmpty(path))
        {
            return;
        }
        // Without an EffectName, the last path segment is used: "ui/UiEffect/ui_effect_hphint"
        // gives "ui_effect_hphint". With no slash, LastIndexOf returns -1 and the whole path is
        // kept. A later DestroyEffect event must carry this same name.
        string name = string.IsNullOrEmpty(e.EffectName) ? path.Substring(path.LastIndexOf('/') + 1) : e.EffectName;
        // Transform.Find with a plain name searches only the parent's direct children.
        if (once && e.parent.Find(name) != null)
        {
            return;
        }
        FTSceneManager.GetManager().StartCoroutine(Load(e.parent, e.pos, path, name));
    }

    private IEnumerator Load(Transform parent, Vector3 pos, string path, string name)
    {
        GTResourceManager.GameObjectHolder holder = new GTResourceManager.GameObjectHolder();
        yield return FTSceneManager.GetManager().StartCoroutine(GTResourceManager.CreateUIGameObjectAsync(holder, path, true));
        // The parent may be destroyed while the load is pending. The loaded object is then
        // destroyed instead of being left without a parent.
        if (holder.obj == null || parent == null)
        {
            if (holder.obj != null)
            {
                Object.Destroy(holder.obj);
            }
            yield break;
        }
        holder.obj.name = name;
        holder.obj.transform.parent = parent;
        holder.obj.transform.localPosition = pos;
        holder.obj.transform.localScale = Vector3.one;
        holder.obj.SetActive(true);
    }
}
