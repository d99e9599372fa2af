using UnityEngine;


//合成宝石 - 用来存储宝石等级
public class ComposeGemLevel : MonoBehaviour {
    /// <summary>
    /// Level chosen for a gem combine, stored on the object so other scripts can read it; defaults
    /// to 1.
    /// </summary>
    public int TargetLevel = 1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
