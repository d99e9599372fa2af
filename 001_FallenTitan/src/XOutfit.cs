/*
 * Accepts an item dropped on an outfit slot: the item is reparented here and described to the bag
 * model by pack id, grid index and UserData2, then it is destroyed and the property dialog is
 * closed.
 */
using UnityEngine;

public class XOutfit : MonoBehaviour
{
	public GameObject des_icon;
	BaseModel localmodel;

	void Start()
	{
		ModelManager mManager = ModelManager.GetModelManager();

		localmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
	}
	
    public void addDragItem(DragItem dragitem, int position, int packid)
    {
		dragitem.gameObject.transform.parent = this.gameObject.transform;
		dragitem.gameObject.transform.localPosition = new Vector3(0,0,-1);
		
		packobject pack = new packobject();
		pack.m_packid = packid;
		pack.m_grid = dragitem.Grid.ViewGridIndex;
		pack.m_GMID = dragitem.UserData2;

		// Pack id 10 sends the whole packobject as an install request, while any other pack id
		// sends only the grid index as an equip request.
		if (packid == 10)
		{
			localmodel.notifyfunction("SendInstallEquipmentMsg",pack);
		}
		else
		{
			localmodel.notifyfunction("sendEquipMsg",pack.m_grid);
		}
		GameObject.DestroyImmediate(dragitem.gameObject);
		ShowProperyDialog.getInstance().close();
    }
	
}
