/*
 * Acts as one hotkey slot that accepts drops. A dropped DragItem or ForShortcutsDragItem becomes a
 * HotKey holding the item's type id and this slot's zero-based position, which is passed to the
 * shortcuts model as "SendHotKeyConsum". ExchangeShortcuts sends a position swap to the same model
 * in the same way.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ZalveFen;

public class HotKeyGrid : MonoBehaviour {

    private Transform find_icon;
    private shortcuts_info_model localmodel;
	void Update () {
	}
    void  Start()
    {
        localmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_shortcuts) as shortcuts_info_model;
    }
    /// <summary>
    /// DragItem is checked first, and an object carrying neither component is ignored. Nothing is
    /// sent unless this slot has a "dragobject/icon" child.
    /// </summary>
    void OnDrop(GameObject obj)
    {
        DragItem dragitem = obj.GetComponent<DragItem>();
        if (dragitem == null)
        {
            ForShortcutsDragItem _drag = obj.GetComponent<ForShortcutsDragItem>();
            if (_drag == null)
            {
                return;
            }
            find_icon = this.transform.Find("dragobject/icon");
            if (find_icon != null)
            {
                
                // The position is the text after the last space minus one, so "Image Button 3"
                // gives 2, the index ForShowShortcuts uses for that button. A name without a
                // trailing number makes Convert.ToInt32 throw.
                int index_ = this.gameObject.name.LastIndexOf(" ");
                int hotkey_pos = System.Convert.ToInt32(this.gameObject.name.Substring(index_ + 1)) - 1;
                ChangeShortcuts(_drag, hotkey_pos);
            }
        }
        else
        {
            find_icon = this.transform.Find("dragobject/icon");
            if (find_icon != null)
            {
                int index_ = this.gameObject.name.LastIndexOf(" ");
                int hotkey_pos = System.Convert.ToInt32(this.gameObject.name.Substring(index_ + 1)) - 1;
                addShortCut(dragitem, hotkey_pos);
            } 
        } 
    }

    public void addShortCut(DragItem dragitem,int position)
    {
        HotKey _key = new HotKey();
        _key.typeid = dragitem.UserData1;
        _key.keyposition =position;
        localmodel.notifyfunction("SendHotKeyConsum",_key);
    }

    /// <summary>
    /// Shows the icon and moves it to z = -2 before sending; addShortCut sends without touching the
    /// icon.
    /// </summary>
    public void ChangeShortcuts(ForShortcutsDragItem dragitem, int position)
    {
        find_icon.gameObject.SetActive(true);
        find_icon.transform.localPosition = new Vector3(0, 0, -2);
        HotKey _key = new HotKey();
        _key.typeid = dragitem.UserData1;
        _key.keyposition = position;
        localmodel.notifyfunction("SendHotKeyConsum", _key);
    }

    /// <summary>
    /// Sends the two slot positions as a ConsumChange under "SendExchangdHotkey".
    /// </summary>
    public void ExchangeShortcuts(int preposi, int curposi)
    {
        ConsumChange _change = new ConsumChange();
        _change.pre_posi = preposi;
        _change.cur_posi = curposi;
        localmodel.notifyfunction("SendExchangdHotkey", _change);
    }
  /// <summary>
  /// Loads the icon texture for the item's type through a pak coroutine, with TextureHolder
  /// receiving the result; it depends on find_icon having been set by OnDrop.
  /// </summary>
  private IEnumerator addtexture(DragItem dragitem)
  {
      UITexture icon_texture = find_icon.GetComponent<UITexture>();
      if (icon_texture != null)
      {
          PakFileManager pFileManger = PakFileManager.getInstance();
          if (pFileManger == null)
          {                
              yield return 0;
          }
          TextureHolder holder = new TextureHolder();
          Local_Type_Object type_obj = Local_Type_Object.getInstance();
          string icon_name = "icon/" + type_obj.GetObj((uint)dragitem.UserData1).m_objecticon;
          yield return StartCoroutine(pFileManger.getTextureFromPak(icon_name, holder));
          icon_texture.mainTexture = holder.m_Texture;

      }
  }

}
