/*
 * Hides a list row's content while it is far from the view. Every frame it sums the local
 * positions of the row, its parent and its grandparent, and toggles the info node by the resulting
 * y.
 */
using UnityEngine;

public class Achievement_itemContral : MonoBehaviour {

    Transform m_info;
    Transform m_icon;
    Transform m_parent;
    Transform m_fatherparent;
    UICheckbox m_checkbox;
    Vector3 vector_pos;
    // Use this for initialization
    void Start () 
    {
        m_icon = this.transform.Find("info/icon_box/icon");
        m_info = this.transform.Find("info");
        m_parent = this.transform.parent;
        m_fatherparent = this.transform.parent.parent;
    }
	
	// Update is called once per frame
    void Update()
    {
        UpdateItemShow();
    }

    /// <summary>
    /// Same test with a ±270 window that toggles the icon alone; Update does not call it.
    /// </summary>
    void UpdateIconShow()
    {
        vector_pos = this.transform.localPosition + m_parent.localPosition + m_fatherparent.localPosition;

        if (vector_pos.y > -270 && vector_pos.y < 270)
        {
            if (m_icon.gameObject.activeSelf == false)
            {
                m_icon.gameObject.SetActive(true);
            }
        }
        else
        {
            if (m_icon.gameObject.activeSelf == true)
            {
                m_icon.gameObject.SetActive(false);
            }
        }
    }

    void UpdateItemShow()
    {
        vector_pos = this.transform.localPosition + m_parent.localPosition + m_fatherparent.localPosition;

        // For example, a row at y=-2800 whose containers sit at 0 is outside ±1000, so its info
        // node is hidden.
        if (vector_pos.y > -1000 && vector_pos.y < 1000)
        {
            if (m_info.gameObject.activeSelf == false)
            {
                m_info.gameObject.SetActive(true);
            }
        }
        else
        {
            if (m_info.gameObject.activeSelf == true)
            {
                m_info.gameObject.SetActive(false);
            }
        }
    }
}
