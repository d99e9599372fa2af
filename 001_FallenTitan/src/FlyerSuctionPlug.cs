/*
 * While active, pulls characters of other stand points toward the flyer each frame. Update walks
 * every character through suctionEveryOne, which skips allies, machines, obstacles and characters
 * in BS_Toilet. It moves the rest horizontally toward the flyer, by speed times frame time, if
 * they are within the radius.
 */
using UnityEngine;
using FallenTitan;

public class FlyerSuctionPlug : FlyerPlug
{
    float m_Speed;
    float m_Radius = 1.0f;
    public FlyerSuctionPlug()
    {
    }
    public override bool init(Flyer flyer, System.Xml.XmlElement xmlData)
    {
        if (!base.init(flyer, xmlData))
            return false;
        return true;
    }
    protected override bool loadParam(System.Xml.XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
            return false;
        if (xmlData.HasAttribute("speed"))
            m_Speed = System.Convert.ToSingle(xmlData.GetAttribute("speed"));
        else
            Helper.LogError("FlyerSuctionPlug error,has not speed config.flyer name=" + m_OwnerFlyer.name);
        if (xmlData.HasAttribute("radius"))
            m_Radius = System.Convert.ToSingle(xmlData.GetAttribute("radius"));

        return true;
    }

    public override void Update()
    {

        base.Update();
        if (!isActive())
            return;
        // If the speed attribute is missing, loadParam only logs an error and leaves speed at 0,
        // so the plug does nothing.
        if (m_Speed == 0)
            return;
        FTCharacterManager.GetManager().foreachCharacter(suctionEveryOne, null);
    }
    void suctionEveryOne(Character ch, object data)
    {
        if (ch.standPoint == this.owner.standPoint)
            return;

        if (ch.type == CharacterType.CT_Machine || ch.type == CharacterType.CT_Obstacles)
            return;

        if (ch.hasBodyState(BodyState.BS_Toilet))
            return;

        Vector3 des = m_OwnerFlyer.obj.transform.position - ch.pos;
        if (des.magnitude > m_Radius)
            return;
        // Characters closer than 0.2 to the flyer are left where they are.
        if (des.magnitude < 0.2f)
            return;
        des = des.normalized;

        //目标速度方向
        Vector3 v = des * m_Speed * Time.deltaTime;
       // The step is converted into the character's local axes before translate, and its local y
       // is dropped.
       v= ch.obj.transform.InverseTransformDirection(v);
        v.y = 0;
        ch.translate(v);
    }

    public override void begin()
    {
        base.begin();
    }

    protected override void end()
    {
        base.end();
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void clone(FlyerPlug source)
    {
        base.clone(source);

        FlyerSuctionPlug t = source as FlyerSuctionPlug;
        m_Speed = t.m_Speed;
        m_Radius = t.m_Radius;

    }
}
