using UnityEngine;

/// <summary>
/// Empty component with no behaviour; the storage grid itself is driven by BagGridView.
/// </summary>
public class StorageGridView : MonoBehaviour {

	public StorageGridView ()
	{
	}
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
