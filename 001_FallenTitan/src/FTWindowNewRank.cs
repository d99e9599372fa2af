using UnityEngine;

public class FTWindowNewRank : GTWindow {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Passes itself by ref because the window manager takes a GTWindow reference.
	/// </summary>
	public  void CloseWindow() {
		GTWindow mUI = this;
		ZalveFen.GTWindowManager.CloseWindow (ref mUI);
	}
}
