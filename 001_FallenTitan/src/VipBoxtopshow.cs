/*
 * Places a copy of the vipboxshow prefab from Resources 2.5 units above the given parent and turns
 * it to face the main scene camera. The constructor runs the loading as a coroutine on the scene
 * manager.
 */
using UnityEngine;
using System.Collections;
//宝箱上面vip显示
public class VipBoxtopshow
{
	
	private GameObject m_object;
	
	Camera m_camera;
	
	public VipBoxtopshow(Transform parent)
	{
		FTSceneManager.GetManager().StartCoroutine(Loadobj(parent));
	}
	
	public IEnumerator  Loadobj(Transform parent)
	{
		GameObject vipboxshow = Resources.Load("ui/scene_fb_battle/vipboxshow") as GameObject;
		m_object = Object.Instantiate(vipboxshow) as GameObject;
		m_object.transform.parent = parent;
		m_object.transform.localPosition = new Vector3(0,2.5f,1);
		m_object.name = "vipboxshow";
		m_object.transform.localScale = Vector3.one;
		
		m_camera = FTSceneManager.GetManager().getMainScene().getSceneCamera();
		m_object.transform.forward = -m_camera.transform.forward;
		yield return 0;
	}
	void Update(){
		
	}
}
