using UnityEngine;

/// <summary>
/// Window type passed to GTWindowManager.OpenWindow for the goods choose prefab.
/// </summary>
public class FTwindowGoodsChoose : GTWindow {

	// Use this for initialization
	void Start () {
	}
	
	void Update () {
	}

}
