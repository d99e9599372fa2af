using UnityEngine;
using ZalveFen;

public class FTWindowShopMall : GTWindow {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Closes the window when the "return_button" object is clicked.
    /// </summary>
    void onclickButton(GameObject obj)
    {
        if (obj.name == "return_button")
        {
            onclose();
        }
    }

	/// <summary>
	/// CloseWindow takes the reference by ref, so a local copy is passed instead of this.
	/// </summary>
	void onclose(){
		GTWindow window = this;
		GTWindowManager.CloseWindow(ref window);
	}
}
