using UnityEngine;

public class LeadArrowControl : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	/// <summary>
	/// Any collider entering hides the arrow; nothing here shows it again.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		this.gameObject.SetActive(false);
	}
}
