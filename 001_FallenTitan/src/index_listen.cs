/*
 * Listens to the shop view. On Start it looks up the shop model and stops if there is none;
 * otherwise it resets the xScrollView to one page and subscribes to its change, move and click
 * callbacks. The change and move handlers only log grid indices. A click opens popup_window at the
 * clicked item, then adjusts its position through PopupMethods using the item and popup sizes.
 */
using UnityEngine;

public class index_listen : MonoBehaviour {
    public xScrollView m_View;
	private BaseModel model;

    public ShopMallUIScripte.RightPanel m_ShopKindType;
    public GameObject popup_window;
    private Vector3 mSize = new Vector3(159, 117, 1);
    private Vector3 popupSize = new Vector3(150, 150, 1);
	// Use this for initialization
	void Start () {
		bool isHasObject = ModelManager.GetModelManager().CheckModelByName(Model_Type.Model_Shop);
		if (isHasObject)
		{
			model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Shop);
		}
		
		// Without the shop model, none of the callbacks are subscribed.
		if (model == null)
		{
			return;
		}
        if (m_View == null)
        {
            m_View = gameObject.GetComponentInChildren<xScrollView>();

        }
        m_View.changePageCount(1);

        m_View.ChangFuns += onChangeItem;
        m_View.MoveFuns += onMoveItem;
        m_View.ClickItemFuns += onClickItem;
	}
	
	// Update is called once per frame
	void Update () {
	  
	}
    void onChangeItem(xDragItem item1, xDragItem item2)
    {
        Helper.Log("OnChangeItem item1grid:" +item1.Grid.ViewGridIndex
            + " item2grid:" + item2.Grid.ViewGridIndex);
    }
    void onMoveItem(xDragItem item, xGrid grid)
    {
        int fromGird = item.Grid.ViewGridIndex;
        int toGird = grid.ViewGridIndex;
        Helper.LogError("from: "+fromGird+" to:"+toGird);
    }
    void onClickItem(xDragItem item)
    {
        Helper.LogError("click item name:" + item.name);
        if (popup_window == null)
            return;
        popup_window.SetActive(true);
        popup_window.transform.position = item.transform.position;
        Vector3 pos = popup_window.transform.localPosition;
        // The local position, taken from the item's world position, is passed by ref and adjusted
        // from -50 and the two sizes.
        PopupMethods.GetInternal().GetPostion(-50, mSize, popupSize, ref pos);
        popup_window.transform.localPosition = pos;
    }
}
