using UnityEngine;

/// <summary>
/// Plain data holder for a button's job, role, skill and level, set in the inspector or by other
/// code.
/// </summary>
public class UnionButton : MonoBehaviour {
    public int job;
    public int roleId;
    public int skillId;
    public int lv;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
