using FallenTitan;
using UnityEngine;

public class popup_listen : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// NGUI click handler. The object is hidden rather than destroyed, so it can be shown again.
    /// </summary>
    void OnClick() {
        this.transform.gameObject.SetActive(false);
    }
}
