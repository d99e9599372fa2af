/*
 * Holds one TextAsset field, tips, for the inspector to assign; it has no behavior of its own.
 */
using UnityEngine;

public class FTLoading : MonoBehaviour {
	
	public TextAsset tips; 
}
