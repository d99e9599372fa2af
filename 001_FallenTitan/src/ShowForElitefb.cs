using UnityEngine;

/// <summary>
/// Behaviour attached to elite-stage displays; it does nothing.
/// </summary>
public class ShowForElitefb : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
