/*
 * Binds a dragged item to a shortcut slot. addShortCut and ChangeShortcuts both make the slot icon
 * visible and send the shortcuts model a SendHotKeyConsum notification. That notification carries
 * the item's UserData1 as the type id and the slot position. The model is fetched in Start, so
 * binding must happen after Start has run.
 */
using UnityEngine;
using System.Collections;

public class XShortCut : MonoBehaviour
{
	public GameObject des_icon;
	shortcuts_info_model localmodel;

	void Start()
	{
		ModelManager mManager = ModelManager.GetModelManager();

		localmodel = (shortcuts_info_model)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_shortcuts);
	}
	
    public void addShortCut(DragItem dragitem, int position)
    {
		des_icon.gameObject.SetActive(true);
		des_icon.transform.localPosition = new Vector3(0, 0, -2);
		HotKey hotkey = new HotKey();
		hotkey.typeid = dragitem.UserData1;
		hotkey.keyposition = position;
		localmodel.notifyfunction("SendHotKeyConsum", hotkey);
	}

	public void ChangeShortcuts(ForShortcutsDragItem dragitem, int position)
	{
		des_icon.gameObject.SetActive(true);
		des_icon.transform.localPosition = new Vector3(0, 0, -2);
		HotKey hotkey = new HotKey();
		hotkey.typeid = dragitem.UserData1;
		hotkey.keyposition = position;
		localmodel.notifyfunction("SendHotKeyConsum", hotkey);
	}
	
	IEnumerator addtexture(DragItem dragitem)
	{
		UITexture icon_texture = des_icon.GetComponent<UITexture>();
		if (icon_texture != null)
		{
			PakFileManager pFileManger = PakFileManager.getInstance();
			if (pFileManger == null)
			{
				yield return 0;
			}
			TextureHolder holder = new TextureHolder();

			Local_Type_Object typeobject = Local_Type_Object.getInstance();
			string icon_name = "icon/" + typeobject.GetObj(((uint)dragitem.UserData1)).m_objecticon;

			// Waits for the pak loader coroutine to fill the holder, then assigns its texture to
			// the slot icon.
			yield return StartCoroutine(pFileManger.getTextureFromPak(icon_name, holder));
			icon_texture.mainTexture = holder.m_Texture;
		}
	}
}
