/*
 * Publishes this object's transform in a static field when Awake runs.
 */
using UnityEngine;

public class AuctionDragRoot : MonoBehaviour
{
///
///可拖拽参照物
///
	public static Transform root;
	void Awake()
	{
		root = transform; 
	}
}
