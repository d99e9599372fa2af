/*
 * Forwards item clicks to the handler assigned to ClickItemFuns, doing nothing when none is
 * assigned.
 */
using UnityEngine;


public class OutfitView : MonoBehaviour
{
	public delegate void onClickItem(ForOutfitDragItem item);
	public onClickItem ClickItemFuns;
	// Use this for initialization
	void Start () {
	
	}

	public void onClick(ForOutfitDragItem item)
	{
		if (ClickItemFuns!=null)
		{
			ClickItemFuns(item);
		}
	}
}
