/*
 * Ends its owning flyer, and then itself, as soon as it begins.
 */
using UnityEngine;

internal class StopFlyer : FlyerPlug
{
    public StopFlyer()
    {
    }
 
    public override void begin()
    {
        base.begin();
        m_OwnerFlyer.end();

        end();
    }

}
