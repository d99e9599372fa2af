using UnityEngine;
public  class CoroutineManager : MonoBehaviour {

    /// <summary>
    /// Set in Awake, so it stays null until a CoroutineManager object exists in the scene.
    /// </summary>
    public static CoroutineManager instance;
    void Awake() {
        instance = this;
    }
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
