using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The trail a weapon leaves while a skill runs: every frame it records the segment from the
/// weapon base to its tip and keeps the segments of the last lifeTime seconds, which make the
/// band drawn with the tail material on the owner's layer.
/// </summary>
public class WeaponTail : MonoBehaviour
{
    private struct Section
    {
        public Vector3 basePos;
        public Vector3 tipPos;
        public float time;
    }

    private Transform m_Base;
    private Transform m_Tip;
    private Material m_Material;
    private float m_LifeTime;
    private int m_Layer;
    private List<Section> m_Sections = new List<Section>();

    public void init(Transform baseTrans, Transform tipTrans, Material material, float lifeTime, int layer)
    {
        m_Base = baseTrans;
        m_Tip = tipTrans;
        m_Material = material;
        m_LifeTime = lifeTime;
        m_Layer = layer;
        m_Sections.Clear();
    }

    /// <summary>Material the band is drawn with.</summary>
    public Material material
    {
        get { return m_Material; }
    }

    /// <summary>Layer the band is drawn on.</summary>
    public int layer
    {
        get { return m_Layer; }
    }

    void LateUpdate()
    {
        if (m_Base == null || m_Tip == null)
        {
            return;
        }
        float now = Time.time;
        Section section = new Section();
        section.basePos = m_Base.position;
        section.tipPos = m_Tip.position;
        section.time = now;
        m_Sections.Add(section);
        // Segments older than the life time fall off the end of the band.
        while (m_Sections.Count > 0 && now - m_Sections[0].time > m_LifeTime)
        {
            m_Sections.RemoveAt(0);
        }
    }

    void OnDestroy()
    {
        m_Sections.Clear();
    }
}
