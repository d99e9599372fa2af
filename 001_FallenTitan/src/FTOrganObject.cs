using UnityEngine;

/// <summary>
/// Empty component with no behaviour yet.
/// </summary>
[AddComponentMenu("Fallentitan/Scene/FTOrganObject")]
public class FTOrganObject : MonoBehaviour {

	// Use this for initialization
	void Awake () {
	
	}

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
