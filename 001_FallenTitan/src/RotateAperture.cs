/*
 * Spins the object about local z at speed degrees per second, resetting the angle past 360.
 */
using UnityEngine;

/** 光圈旋转 */
public class RotateAperture : MonoBehaviour {
	
	//旋转速度
	public float speed = 180.0f;
	//角度
	float z = 0;
	void Start () {
		
	}
	void Update () {
		z += speed * Time.deltaTime;
		if (z >= 360)
		{
			z = 0;
		}
		transform.localEulerAngles = new Vector3(0, 0, z);
	}
}
