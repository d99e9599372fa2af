/*
 * Provides helpers for converting a screen point to the parent's local space, a world point to
 * screen space, and for measuring the angle between two vectors. The Unity and NGUI callbacks have
 * empty bodies, so input by itself changes nothing here.
 */
using UnityEngine;

public class SimpleDrag : MonoBehaviour 
{
    private Vector3 first;
    private Camera m_camera;
    public GameObject origin;
    void Start() 
    {
        
    }
    void Update () 
    {
   
    }
    /// <summary>
    /// 悬空事件
    /// </summary>
    /// <param name="pressed"></param>
    void OnPress(bool pressed) 
    {
        
    }
    /// <summary>
    /// 拖动事件
    /// </summary>
    /// <param name="vc"></param>
    void OnDrag(Vector2 vc) 
    {
        
    }
    /// <summary>
    /// 获取角度
    /// </summary>
    /// <param name="AB"></param>
    /// <param name="AC"></param>
    /// <returns></returns>
    float getAngle(Vector3 AB,Vector3 AC)
    {
        // The angle comes from acos(dot / (|AB|·|AC|)) in radians, from 0 to π; for example,
        // (1,0,0) and (0,1,0) give acos(0) ≈ 1.571. A zero-length vector makes the ratio NaN.
        float temp = Vector3.Dot(AB, AC);
        float magAB = Vector3.Magnitude(AB);
		float magAC = Vector3.Magnitude(AC);
		float a = Mathf.Acos (temp / (magAB * magAC));
        return a;
    }
    /// <summary>
    /// 转换坐标
    /// </summary>
    /// <param name="mousePosition"></param>
    /// <returns></returns>
    Vector3 ScreenToLocal(Vector3 mousePosition) 
    {
        if (m_camera == null)
        {
            // The first camera under the object named "ui" is found once and cached for later
            // calls.
            m_camera = GameObject.Find("ui").GetComponentInChildren<Camera>();
        }
        // The mouse z is used as the distance from the camera.
        Vector3 wPos = m_camera.ScreenToWorldPoint(mousePosition);
        // The result is in the parent's space, so it can be assigned straight to localPosition.
        Vector3 lPos = transform.parent.InverseTransformPoint(wPos);
        return lPos;
    }
    Vector3 WorldToScreen(Vector3 vec)
    {
        // Uses NGUI's current UI camera rather than the cached one; x and y are pixels, and z is
        // depth.
        Vector3 wPos = UICamera.currentCamera.WorldToScreenPoint(vec);
        return wPos;
    }
}
