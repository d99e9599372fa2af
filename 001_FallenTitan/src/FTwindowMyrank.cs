using UnityEngine;

/// <summary>
/// A window type with no behaviour of its own, and its CloseWindow does nothing.
/// </summary>
public class FTwindowMyrank : GTWindow {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public  void CloseWindow() {


	}
}
