using UnityEngine;

/// <summary>
/// 特效生命: destroys the effect object lifeTime seconds after it starts; 0 or less keeps it.
/// </summary>
public class GTEffectLife : MonoBehaviour
{
    public float lifeTime = 0f;

    void Start()
    {
        if (lifeTime > 0f)
        {
            Destroy(gameObject, lifeTime);
        }
    }
}
