using UnityEngine;

/// <summary>
/// Window type opened for the skill screen; no behaviour of its own.
/// </summary>
public class FTWindowNewSkill : GTWindow
{

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
}
