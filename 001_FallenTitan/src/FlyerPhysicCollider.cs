/*
 * Forwards each physics step of trigger contact to the flyer set by init, passing the other
 * collider's GameObject to onPhysicCollide.
 */
using UnityEngine;

public class FlyerPhysicCollider : MonoBehaviour
{
    Flyer m_Flyer;
    public FlyerPhysicCollider()
    { }

    public void init(Flyer flyer)
    {
        m_Flyer = flyer;
    }

    void Update()
    {
    }

    //-------------------OnTrigger
    void OnTriggerStay(Collider other)
    {
        OnTriggerStay_(other);
    }

    void OnTriggerStay_(Collider other)
    {
        if (m_Flyer != null)
        {
            m_Flyer.onPhysicCollide(other.gameObject);
        }
    }
}
