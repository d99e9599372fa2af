using UnityEngine;

public class ChangeSprirte : MonoBehaviour
{
    /// <summary>
    /// Public field set in the inspector; nothing here reads it.
    /// </summary>
    public int Data;
	// Use this for initialization
	void Start ()
    {
	    
	}
	
	// Update is called once per frame
	void Update ()
    {
	


	}
}
