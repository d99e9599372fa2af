using UnityEngine;

/// <summary>
/// Records which shop kind this panel belongs to.
/// </summary>
public class ShopMallPanel : MonoBehaviour {

    public ShopType kind;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
