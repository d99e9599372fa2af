/*
 * Sets up a full-screen mask: it raises this object's local z by one and scales the background to
 * the screen's width and height in pixels.
 */
using UnityEngine;

public class UIMaskPanel : MonoBehaviour {

    private Transform _MaskBg;

    private Transform _Panel;



	// Use this for initialization
	void Start () {
        _Panel = this.transform.Find("Camera/Anchor/Panel");
        if (_Panel == null)
        {
            Helper.Log("UIMaskPanel Load Panel error");
            // Without the panel the method stops here, so neither the z shift nor the scaling
            // happens.
            return;
        }
        _MaskBg = this.transform.Find("Camera/Anchor/Panel/BG");
        if (_MaskBg == null)
        {
            Helper.Log("UIMaskPanel Load BG error");
        }

        this.transform.localPosition = new Vector3(this.transform.localPosition.x, this.transform.localPosition.y, this.transform.localPosition.z + 1);

        _MaskBg.localScale = new Vector3(Screen.width, Screen.height, 1);
	}



	// Update is called once per frame
	void Update () {
	
	}
}
