using UnityEngine;
using ZalveFen;

/// <summary>
/// UI特效相机: the camera that draws 3D effects inside a window. It starts one depth above the
/// window's UI camera, so the effects show over the UI, and can be put one below it.
/// </summary>
public class GTUIEffectCameraAdapter : MonoBehaviour
{
    void Start()
    {
        SetCameraDepthBigOneToUI(true);
    }

    /// <summary>
    /// Puts this camera one depth above (bigOne) or below the UI camera of its window.
    /// </summary>
    public void SetCameraDepthBigOneToUI(bool bigOne)
    {
        Camera cam = GetComponent<Camera>();
        if (cam == null)
        {
            return;
        }

        float uiDepth = GTWindowManager.UI_CAMERA_DEPTH_BASE;
        GTWindow win = NGUITools.FindInParents<GTWindow>(gameObject);
        if (win != null)
        {
            UICamera uiCamera = win.GetComponentInChildren<UICamera>();
            if (uiCamera != null && uiCamera.GetComponent<Camera>() != null && uiCamera.GetComponent<Camera>() != cam)
            {
                uiDepth = uiCamera.GetComponent<Camera>().depth;
            }
        }
        cam.depth = bigOne ? uiDepth + 1 : uiDepth - 1;
    }
}
