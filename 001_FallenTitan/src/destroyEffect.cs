using UnityEngine;

/// <summary>
/// Sits on a one-shot effect: when its play time is over it runs destroyEnd and removes the
/// effect, so the window can go on once the effect has been seen.
/// </summary>
public class destroyEffect : MonoBehaviour
{
    public DestroyEffectEnd destroyEnd;
    /// <summary>Seconds the effect plays before it ends.</summary>
    public float lifeTime = 2f;

    void OnEnable()
    {
        CancelInvoke("EffectEnd");
        Invoke("EffectEnd", lifeTime);
    }

    void OnDisable()
    {
        CancelInvoke("EffectEnd");
    }

    void EffectEnd()
    {
        if (destroyEnd != null)
        {
            destroyEnd();
        }
        Destroy(gameObject);
    }
}
