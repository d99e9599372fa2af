using UnityEngine;

/// <summary>
/// Holds the title sprite that ChnageRightPanel sets for each panel.
/// </summary>
public class ShopTitle : MonoBehaviour {

    public UISprite title;

	// Use this for initialization
	void Start () {
	   
	}
	
	// Update is called once per frame
	void Update () {   
	}
}
