// Stand-in for NGUI 2.x UICamera: the component on a UI camera that sends the UI messages
// (OnPress, OnClick, OnSelect, OnDrag, ...) to the object under the touch. There is no screen or
// raycast here: whoever delivers a touch sets currentTouch and calls Notify with the target object.
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    /// <summary>
    /// One touch (or the mouse): where it is and which object it is on.
    /// </summary>
    public class MouseOrTouch
    {
        public Vector2 pos;
        public GameObject current;
        public GameObject pressed;
    }

    public static MouseOrTouch currentTouch = null;
    public static GameObject hoveredObject = null;

    static GameObject mSel = null;
    static Camera mCurrentCamera = null;
    static readonly List<UICamera> mList = new List<UICamera>();

    public LayerMask eventReceiverMask = -1;
    public float rangeDistance = -1f;
    public bool clipRaycasts = true;

    Camera mCam;

    public Camera cachedCamera
    {
        get
        {
            if (mCam == null) mCam = GetComponent<Camera>();
            return mCam;
        }
    }

    /// <summary>
    /// The camera of the UI event being handled; between events, the camera of the first UI camera
    /// alive (or the main camera).
    /// </summary>
    public static Camera currentCamera
    {
        get
        {
            if (mCurrentCamera != null) return mCurrentCamera;
            for (int i = 0; i < mList.Count; ++i)
            {
                if (mList[i] != null && mList[i].cachedCamera != null) return mList[i].cachedCamera;
            }
            return Camera.main;
        }
        set { mCurrentCamera = value; }
    }

    void Awake()
    {
        mList.Add(this);
    }

    void OnDestroy()
    {
        mList.Remove(this);
        if (mCurrentCamera != null && mCurrentCamera == mCam) mCurrentCamera = null;
    }

    /// <summary>
    /// The object that has the focus (an input being typed into, a pressed button). Changing it
    /// sends OnSelect(false) to the old object and OnSelect(true) to the new one.
    /// </summary>
    public static GameObject selectedObject
    {
        get { return mSel; }
        set
        {
            if (mSel == value) return;
            if (mSel != null) Notify(mSel, "OnSelect", false);
            mSel = value;
            if (mSel != null) Notify(mSel, "OnSelect", true);
        }
    }

    public static bool IsHighlighted(GameObject go)
    {
        return go != null && hoveredObject == go;
    }

    /// <summary>
    /// Sends the UI message funcName (with obj as its argument, if any) to go.
    /// </summary>
    public static void Notify(GameObject go, string funcName, object obj)
    {
        if (go == null) return;
        if (obj == null) go.SendMessage(funcName, SendMessageOptions.DontRequireReceiver);
        else go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
    }
}
