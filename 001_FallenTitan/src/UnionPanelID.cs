/*
 * Component whose only job is to hold a public UnionType value.
 */
using UnityEngine;

public class UnionPanelID : MonoBehaviour {
	public UnionType type;
	void Start () {
	
	}
	
	void Update () {
	
	}
}
