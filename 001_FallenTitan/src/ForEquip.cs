/*
 * Handles a DragItem dropped onto an object that carries XOutfit. It reads the item's type id from
 * UserData1 and looks it up in the type_object and type_equip tables. Items whose kind is not 10
 * are rejected. If FTFunctionClass.WhetherCanEquip allows the rest, the dragged object is
 * reparented here and handed to XOutfit.addDragItem with its equip place and kind.
 */
using FallenTitan;
using UnityEngine;
using PBMessage;

public class ForEquip :  MonoBehaviour
{
	// Use this for initialization
	void Start () 
	{
	}
	 
	// Update is called once per frame
	void Update()
    {
	}
	
    void OnDrop(GameObject obj)
    {
        // kind starts at 0, so a missing or unreadable type_object row fails the check at 298 and
        // rejects the drop.
        int kind = 0;
        int equipplace = 0;
        DragItem dragItem = obj.GetComponent<DragItem>();
        if (dragItem == null)
        {
            return;
        }

        //typeid 是 DragItem 中的 UserData1
        if (GetComponent<XOutfit>() != null)  
        {
            localItem localobj;
            LocalConifg.getInstance().getLocalItem("type_object", (uint)dragItem.UserData1, out localobj);
            localItem localequip;
            LocalConifg.getInstance().getLocalItem("type_equip", (uint)dragItem.UserData1, out localequip);

            if (localobj != null && localobj.read())
            {
                kind = localobj.getByColumnName("kind", 0);
            }
            if (kind != 10)
            {
                return;
            }

            if (localequip != null && localequip.read())
            {
                // equipplace stays 0 when the type_equip row is missing or unreadable.
                equipplace = localequip.getByColumnName("equipplace", 0);
            }

            if (FTFunctionClass.WhetherCanEquip((uint)dragItem.UserData1))
            {
                obj.transform.parent = transform;
                // Snaps the item to this slot's origin in x and y, with z at -1.
                obj.transform.localPosition = new Vector3(0, 0, -1);
                XOutfit outfit = GetComponent<XOutfit> ();
                outfit.addDragItem(dragItem, equipplace, kind);
            }
            localobj.close();
        }
    }
}
