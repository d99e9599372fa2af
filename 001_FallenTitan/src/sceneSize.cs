/*
 * Sets the child camera's orthographic size to 1/screenScale. screenScale stays 1 inside a 960x640
 * to 1280x800 resolution band; outside it, the value is derived from how far the screen lies from
 * the band.
 */
using UnityEngine;
using ZalveFen;

public class sceneSize : MonoBehaviour {
    private float screenScale;
    // Use this for initialization
	void Start () {
        Helper.LogError("sceneSize.cs 11111111111");
        screenScale = 1.0f;
        Transform cameraTransform = this.transform.Find("Camera");
        if ((bool)cameraTransform)
        {
            Camera cameraComponent = cameraTransform.GetComponent<Camera>();
            if (cameraComponent != null)
            {
                 // screenScale must be computed before it is used on the next line.
                 SetScreenScale();
                 cameraComponent.orthographicSize = 1.0f / screenScale;
            }
        }
	}

	// Update is called once per frame
	void Update () {
	  
	}

    //计算最佳缩放比
    private void SetScreenScale()
    {
        Vector2 scrSize = new Vector2((float)(Screen.width), (float)(Screen.height));
        //最小有效分辨率
        Vector2 minValidSize = new Vector2(960, 640);
        //最大有效分辨率
        Vector2 maxValidSize = new Vector2(1280, 800);

        if (scrSize.x < minValidSize.x || scrSize.x > maxValidSize.x || scrSize.y < minValidSize.y || scrSize.y > maxValidSize.y)
        {
            Vector2 maxSca = new Vector2(scrSize.x / maxValidSize.x, scrSize.x / minValidSize.x);
            Vector2 minSca = new Vector2(scrSize.y / maxValidSize.y, scrSize.y / minValidSize.y);
            // The scale ranges allowed by width and by height must overlap. 1920x1080 gives
            // 1.5..2.0 and 1.35..1.6875, so the scale is 1.5 and the size is about 0.667. 2560x800
            // gives 2..2.67 and 1..1.25, which do not overlap, so 1 stays.
            if (maxSca.x < minSca.y && minSca.x < maxSca.y)
            {
                screenScale = Mathf.Max(maxSca.x, minSca.x);
            }
        }
    }
}
