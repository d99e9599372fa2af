/*
 * Destroys its own GameObject once its position falls outside the screen, checked every frame.
 * Each check climbs the parents to the nearest ancestor named "scene", takes the Camera at "camera
 * parent/camera" below it, and projects the object's world position to screen pixels. With no such
 * ancestor nothing is destroyed.
 */
using UnityEngine;
using ZalveFen;

public class FTJudgeIsOutOfScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
        JudgeIsDelete(gameObject);
	}

    private void JudgeIsDelete(GameObject obj)
    {
        Camera cur_camera = null;
        Transform scene = null;
        FindInParent(transform, "scene", out scene);
        if( scene != null )
        {
            scene = scene.Find("camera parent/camera");
            cur_camera = scene.GetComponent<Camera>();
        }
        if (cur_camera != null)
        {
            Vector3 screen_on_pos = cur_camera.WorldToScreenPoint(obj.transform.position);
            // An exact edge value such as x = 0 or x = Screen.width still counts as on screen,
            // while x = -1 is destroyed.
            if (screen_on_pos.x < 0 || screen_on_pos.x > Screen.width)
            {
                Destroy(obj);
            }
            else if (screen_on_pos.y < 0 || screen_on_pos.y > Screen.height)
            {
                Destroy(obj);
            }
        }
    }

    //递归查询 scene
    private void FindInParent(Transform root, string obj_name, out Transform find)
    {
        // The search starts at root itself, so root is returned when its own name matches; find is
        // null when no ancestor matches.
        if (root == null)
        {
            find = null;
        }
        else if (root.name != obj_name)
        {
            if (root.parent != null)
            {
                FindInParent(root.parent, obj_name, out find);
            }
            else
            {
                find = null;
            }
        }
        else
        {
            find = root;
        }
    }
}
