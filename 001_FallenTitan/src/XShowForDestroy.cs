using UnityEngine;

/// <summary>
/// Behaviour with empty Start and Update; it only serves as a marker component.
/// </summary>
public class XShowForDestroy : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
