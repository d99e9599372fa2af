using UnityEngine;

/// <summary>
/// Turns the parent UIPanel every frame to face the same way as the scene camera, so the panel
/// stays flat toward the viewer.
/// </summary>
public class vipshow : MonoBehaviour {

	// Use this for initialization
	private Transform m_camera;
	private Transform m_obj;
	void Start () {
		m_camera = FTSceneManager.GetManager().getMainScene().getSceneCamera().transform;
		UIPanel panel = NGUITools.FindInParents<UIPanel>(gameObject);
		m_obj = panel.transform;
		m_obj.transform.forward = -m_camera.transform.forward;
	}
	
	// Update is called once per frame
	void Update () {
		m_obj.forward = -m_camera.forward;
	}
}
