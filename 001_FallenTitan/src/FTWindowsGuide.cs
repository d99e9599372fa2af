using UnityEngine;

/// <summary>
/// Window type for the guide window.
/// </summary>
public class FTWindowsGuide : GTWindow {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
