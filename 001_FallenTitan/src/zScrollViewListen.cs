/*
 * Listens to a zScrollView, finding one on this object or its children when none is assigned. On
 * Start it resets the view to one page, and it logs the name of each clicked item.
 */
using UnityEngine;

public class zScrollViewListen : MonoBehaviour {
    public zScrollView m_View;
	// Use this for initialization
	void Start () {
        if (m_View == null)
        {
            m_View = gameObject.GetComponentInChildren<zScrollView>();

        }
        // changePageCount destroys any existing pages before adding the single new one.
        m_View.changePageCount(1);

        m_View.ClickItemFuns += onClickItem;
	}
	
	// Update is called once per frame
	void Update () {
	}
	void onChangeItem(zDragItem item1, zDragItem item2)
    {
        Helper.Log("OnChangeItem item1grid:" +item1.Grid.ViewGridIndex
            + " item2grid:" + item2.Grid.ViewGridIndex);
    }

    void onMoveItem(zDragItem item, zGrid grid)
    {
        int fromGird = item.Grid.ViewGridIndex;
        int toGird = grid.ViewGridIndex;
        Helper.LogError("from: "+fromGird+" to:"+toGird);
    }
    void onClickItem(zDragItem item)
    {
        Helper.LogError("click item name:" + item.name);
    }
}
