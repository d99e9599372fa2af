/*
 * Plug that, while active, launches named flyers at random points around a configured offset from
 * the owner, one volley every space seconds. Each volley must first pass the percent roll. It then
 * launches launchCount flyers, each shifted by a random x and z within scope.
 */
using System;
using System.Xml;
using UnityEngine;


class SkillRandCircle : SkillPlug
{
    private float m_LaunchSpace;//投掷间隔时间
    private int m_SameTimeLaunch = 1; //同时投掷飞行器的个数
    private float m_CurrentKeepTime;//当前持续时间
    private float m_TargetTime;//下次特效输出时间
    private int m_Scope = 30; //从中心点查找的扫描范围
    private int m_Percent = 10000;
    private string flyerName;
    private Vector3 offset = Vector3.zero;
    private Vector3 rorate = Vector3.zero;
    
    protected override bool loadParam(XmlElement xmlData)
    {
        if (!base.loadParam(xmlData))
        {
            return false;
        }

        // space has no default: a missing attribute gives an empty string, which Convert.ToSingle
        // rejects with an exception.
        m_LaunchSpace = Convert.ToSingle(xmlData.GetAttribute("space"));
        if (xmlData.HasAttribute("launchCount"))
        {
            m_SameTimeLaunch = Convert.ToInt32(xmlData.GetAttribute("launchCount"));
        }
        if (xmlData.HasAttribute("offset"))
        {
            offset = Helper.stringToVector3(xmlData.GetAttribute("offset"));
        }
        if (xmlData.HasAttribute("rorate"))
        {
            rorate = Helper.stringToVector3(xmlData.GetAttribute("rorate"));
        }
        flyerName = xmlData.GetAttribute("flyerName");
        if (xmlData.HasAttribute("scope"))
        {
            m_Scope = Convert.ToInt32(xmlData.GetAttribute("scope"));
        }
        if (xmlData.HasAttribute("percent"))
        {
            m_Percent = Convert.ToInt32(xmlData.GetAttribute("percent"));
        }

        return true;
    }

    public override void Update()
    {
        // base.Update may end the plug by keep time, so activity is checked after it.
        base.Update();
        if (!isActive())
        {
            return;
        }
        //特效计算
        m_CurrentKeepTime += Time.deltaTime ;
        // At most one volley per frame. m_TargetTime moves one interval per volley, so after a
        // long frame the plug catches up over the next frames. Example: with space 0.5, volleys
        // come at 0.5, 1.0 and 1.5 after begin; space 0 fires every frame.
        if (m_CurrentKeepTime >= m_TargetTime)
        {
            int percent = UnityEngine.Random.Range(0, 100);
            // A roll of 0..99 passes when it is < percent, so the default 10000 always passes and
            // percent 0 never passes.
            if (percent < m_Percent)
            {
                for (int i = m_SameTimeLaunch; i > 0; i--)
                {
                    int x = 0, y = 0;
                    // Each axis is a magnitude of 0..scope-1 with a random sign. With scope 30
                    // that gives -29..29, and 0 comes up about twice as often as any other value.
                    if (UnityEngine.Random.Range(0, 100) < 50)
                    {
                        x = UnityEngine.Random.Range(0, m_Scope);
                    }
                    else
                    {
                        x = 0 - UnityEngine.Random.Range(0, m_Scope);
                    }

                    if (UnityEngine.Random.Range(0, 100) < 50)
                    {
                        y = UnityEngine.Random.Range(0, m_Scope);
                    }
                    else
                    {
                        y = 0 - UnityEngine.Random.Range(0, m_Scope);
                    }
                    // The random values shift x and z only; y keeps the configured offset.
                    Vector3 off = new Vector3(offset.x + x, offset.y, offset.z + y);
                    //飞行器效果
                    FlyerManager.singleton().launchFlyer(flyerName, owner, owner.obj, FallenTitan.FTPlayerLocal.Instance().obj, off, rorate);
                }
            }
            m_TargetTime += m_LaunchSpace;
        }
    }

    public override void begin()
    {
        base.begin();
        m_CurrentKeepTime = 0;
        // The first volley comes one interval after begin, not at begin.
        m_TargetTime = m_LaunchSpace; 
    }
};
