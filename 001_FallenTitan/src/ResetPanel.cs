/*
 * Restores an NGUI panel's local position and clip range, captured in Awake, each time its
 * GameObject is enabled.
 */
using UnityEngine;
/// <summary>
/// 记录界面的大小从新调整
/// </summary>
public class ResetPanel : MonoBehaviour {

    private UIPanel panel;
    private Vector3 pos;
    private Vector4 panelClip;

    void Awake()
    {
        panel = transform.GetComponent<UIPanel>();
        pos = transform.localPosition;
        panelClip = panel.clipRange;
    }
    void OnEnable()
    {
        transform.localPosition = pos;
        panel.clipRange = panelClip;
    }
}
