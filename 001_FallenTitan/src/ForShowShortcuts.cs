/*
 * Keeps the hotkey bar in step with the consumable list from Consumable.getinstance(). The entry
 * at index i is drawn in the child button "table/Image Button i+1". Start registers this
 * GameObject with the shortcuts and bag models under names that match ShowHotKey and HotKeyChange.
 * Both methods first make sure every HotKeyGrid child owns a "dragobject", cloned from a template
 * when missing. They then walk the list, setting icon, count label, shader and collider depth per
 * slot, and store the slot's type id and count on its ForShortcutsDragItem. ShowHotKey redraws
 * every filled slot, while HotKeyChange redraws only slots whose stored type id or count differ.
 */
using System;
using UnityEngine;
using ZalveFen;

public class ForShowShortcuts  : MonoBehaviour 
{
    /// <summary>
    /// Consumable singleton taken in Awake; the length of its consumable list decides how many
    /// buttons are processed, and each entry decides what its button shows.
    /// </summary>
    private Consumable m_consum;
    private shortcuts_info_model localmodel;
    private bag_info_model bagmodel;
    
    /// <summary>
    /// Runs after Awake in Unity's order, so m_consum is already set when these registrations are
    /// made. Both models get "HotKeyChange", and only the shortcuts model also gets "ShowHotKey".
    /// </summary>
    void  Start()
    {
        localmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_shortcuts) as shortcuts_info_model;
        localmodel.RegisterViewObject("HotKeyChange", gameObject);
        localmodel.RegisterViewObject("ShowHotKey", gameObject);
        bagmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag) as bag_info_model;
        bagmodel.RegisterViewObject("HotKeyChange", gameObject);
    }

    /// <summary>
    /// Fetches the Consumable singleton before Start, since both refresh methods read
    /// m_consum.consumable at once.
    /// </summary>
    void Awake()
    {
        m_consum=Consumable.getinstance();
    }

    void Update()
    {

    }

    public void ShowHotKey()
    {
        // Ensures each HotKeyGrid has a "dragobject" child. Existing ones are moved to the UI
        // layer. Missing ones are cloned from the template under "table/Image Button parent",
        // reset to zero local position and unit scale, and renamed so the Find calls below locate
        // them.
        HotKeyGrid[] all=this.gameObject.GetComponentsInChildren<HotKeyGrid>();
        foreach (HotKeyGrid _hotkey in all)
        {
            Transform find_dragobj=_hotkey.transform.Find("dragobject");
            if (find_dragobj != null)
            {
                find_dragobj.gameObject.layer = LayerMask.NameToLayer("UI");
            }
            else
            {
                Transform parentBtn = this.gameObject.transform.Find("table/Image Button parent");

                find_dragobj = parentBtn.transform.Find("dragobject");
                GameObject _dragobj = UnityEngine.Object.Instantiate(find_dragobj.gameObject) as GameObject;
                _dragobj.transform.parent = _hotkey.transform;
                _dragobj.transform.localPosition = Vector3.zero;
                _dragobj.transform.localScale = Vector3.one;
                _dragobj.gameObject.name = "dragobject";
                _dragobj.layer = LayerMask.NameToLayer("UI");
            }
        }
        // One pass per consumable entry: index 0 maps to "Image Button 1" and index 4 to "Image
        // Button 5", so the bar's buttons must be numbered consecutively from 1.
        for (int i = 0; i < m_consum.consumable.Count; i++)
        {
            // The dragobject, icon and Label are found by these fixed child names; the loop above
            // gives every HotKeyGrid child a dragobject first.
            Transform _set=gameObject.transform.Find("table/Image Button "+(i+1).ToString());
            Transform find_dragobj=_set.transform.Find("dragobject");
            Transform find_icon=find_dragobj.transform.Find("icon");
            Transform find_label=find_dragobj.transform.Find("Label");


            if (m_consum.consumable[i] != null)
            {

                uint _typeid=(uint)m_consum.consumable[i].typeid;

                // A non-null entry with type id 0 changes nothing here, so that slot keeps
                // whatever it showed before.
                if (_typeid!=0)
                {

                    //boxcollider
                    if (find_dragobj!=null)
                    {
                        
                        BoxCollider boxcollider=find_dragobj.GetComponent<BoxCollider>();
                        // Filled slots move the collider center to z = -10 here, while empty slots
                        // below use z = 5, so the two cases sit at different depths.
                        boxcollider.center=new Vector3(0,0,-10);

                    }
                    if (find_icon!=null)
                    {
                        find_icon.transform.localPosition = new Vector3(0, 0, -10);
                        find_icon.gameObject.SetActive(true);
                        PakFileManager pFileManger = PakFileManager.getInstance();
                        if (pFileManger == null)
                        {
                            // Without the pak manager no icon can be loaded; break leaves the
                            // loop, so this slot and every later slot keep their earlier state.
                            break;
                        }
                        ForShortcutsDragItem _dragitem=find_dragobj.GetComponent<ForShortcutsDragItem>();
                        _dragitem.Grid=_set.GetComponent<HotKeyGrid>();

                        // Stores type id and count on the drag item; HotKeyGrid.ChangeShortcuts
                        // reads UserData1 when this item is dropped on a slot, and HotKeyChange
                        // compares both values later.
                        _dragitem.setUserData((int)_typeid,m_consum.consumable[i].GoodsCount);
                        UITexture iconTexture = find_icon.GetComponent<UITexture>();
                        Local_Type_Object type_obj = Local_Type_Object.getInstance();
                        Type_Object type_Object = type_obj.GetObj(_typeid);
                        if (type_Object!=null)
                        {
                            if (find_label!=null)
                            {
                                // The texture and shader are only set when the Label child exists,
                                // because this whole block sits inside the find_label check.
                                string icon_name = "icon/" + type_obj.GetObj(_typeid).m_objecticon;       
                                pFileManger.getTextureFromPak(icon_name);
                                iconTexture.mainTexture = pFileManger.getTextureFromPak(icon_name);
                                // The count picks the look: 3 shows the label "3" at (25, -15,
                                // -10) with the normal shader, 0 switches to the gray icon shader,
                                // and 1 keeps the normal shader with no label.
                                if (m_consum.consumable[i].GoodsCount > 1)
                                {
                                    iconTexture.shader = Shader.Find("Unlit/Transparent Colored");

                                    find_label.gameObject.SetActive(true);
                                    find_label.transform.localPosition = new Vector3(25, -15, -10);
                                    UILabel label = find_label.GetComponent<UILabel>();
                                    label.text = m_consum.consumable[i].GoodsCount.ToString();

                                }
                                else if (m_consum.consumable[i].GoodsCount == 0)
                                {
                                    // The gray branch hides the label, so no earlier count stays
                                    // visible.
                                    iconTexture.shader = Shader.Find("ZalveFen/__GTIcon_Gray");
                                    find_label.gameObject.SetActive(false);
                                }
                                else
                                {
                                    iconTexture.shader = Shader.Find("Unlit/Transparent Colored");

                                    find_label.gameObject.SetActive(false);
                                }
                                }

                        }
                        else
                        {
                            Helper.LogError("Gamedb Error ! please check the typeid " + _typeid);
                        }
                    
                    }
                }
            }
            else
            {
                // Null entry: icon and label are hidden and the collider center goes to z = 5, the
                // depth used for unfilled slots.
                find_icon.gameObject.SetActive(false);
                find_label.gameObject.SetActive(false);
                if (find_dragobj!=null)
                {
                    
                    BoxCollider boxcollider = find_dragobj.GetComponent<BoxCollider>();
                    boxcollider.center = new Vector3(0, 0, 5);
                }

            }
        }
    }


    /// <summary>
    /// Same slot setup as ShowHotKey, with these differences: filled slots get a collider center of
    /// z = -5, and texture and label are rebuilt only when the drag item's stored data differs from
    /// the entry. The texture is also set when the slot has no Label child, and emptied slots have
    /// their drag data reset.
    /// </summary>
    void HotKeyChange()
    {
        HotKeyGrid[] all = this.gameObject.GetComponentsInChildren<HotKeyGrid>();
        foreach (HotKeyGrid _hotkey in all)
        {
            Transform find_dragobj = _hotkey.transform.Find("dragobject");
            if (find_dragobj != null)
            {
                find_dragobj.gameObject.layer = LayerMask.NameToLayer("UI");
            }
            else
            {
                Transform parentBtn = this.gameObject.transform.Find("table/Image Button parent");

                find_dragobj = parentBtn.transform.Find("dragobject");
                GameObject _dragobj = UnityEngine.Object.Instantiate(find_dragobj.gameObject) as GameObject;
                _dragobj.transform.parent = _hotkey.transform;
                _dragobj.transform.localPosition = Vector3.zero;
                _dragobj.transform.localScale = Vector3.one;
                _dragobj.gameObject.name = "dragobject";
                _dragobj.layer = LayerMask.NameToLayer("UI");
            }
        }
        for (int i = 0; i < m_consum.consumable.Count; i++)
        {
            Transform _set = gameObject.transform.Find("table/Image Button " + (i + 1).ToString());
            Transform find_dragobj = _set.transform.Find("dragobject");
            Transform find_icon = find_dragobj.transform.Find("icon");
            Transform find_label = find_dragobj.transform.Find("Label");
            // Fetched before the null check on the entry because both branches use it: filled
            // slots compare and update its data, and empty slots reset it.
            ForShortcutsDragItem _dragitem = find_dragobj.GetComponent<ForShortcutsDragItem>();
            if (m_consum.consumable[i]!= null)
            {

                uint _typeid = (uint)m_consum.consumable[i].typeid;
                if (_typeid != 0)
                {
                    //boxcollider
                    if (find_dragobj != null)
                    {

                        BoxCollider boxcollider = find_dragobj.GetComponent<BoxCollider>();
                        boxcollider.center = new Vector3(0, 0, -5);

                    }
                    if (find_icon != null)
                    {
                        find_icon.transform.localPosition = new Vector3(0, 0, -10);
                        find_icon.gameObject.SetActive(true);
                        PakFileManager pFileManger = PakFileManager.getInstance();
                        if (pFileManger == null)
                        {
                            break;
                        }

                        _dragitem.Grid = _set.GetComponent<HotKeyGrid>();
                        // Skips the reload when the slot already holds this type id and count. For
                        // example, a slot storing type 12 with count 3 whose entry now has count 2
                        // fails the check and is redrawn with "2".
                        if (_dragitem.UserData1 != (int)_typeid||_dragitem.UserData2!=m_consum.consumable[i].GoodsCount)
                        {
                            _dragitem.setUserData((int)_typeid, m_consum.consumable[i].GoodsCount);
                            UITexture iconTexture = find_icon.GetComponent<UITexture>();
                            Local_Type_Object type_obj = Local_Type_Object.getInstance();
                            Type_Object type_Object = type_obj.GetObj(_typeid);
                            if (type_Object != null)
                            {
                                string icon_name = "icon/" + type_obj.GetObj(_typeid).m_objecticon;
                                pFileManger.getTextureFromPak(icon_name);
                                iconTexture.mainTexture = pFileManger.getTextureFromPak(icon_name);
                            }
                            else
                            {
                                Helper.LogError("Gamedb Error ! please check the typeid " + _typeid);
                            }


                            if (find_label != null)
                            {
                                // Uses UserData2, the value compared against GoodsCount above, to
                                // pick label and shader by the same three cases as ShowHotKey.
                                if (_dragitem.UserData2 > 1)
                                {
                                    find_label.gameObject.SetActive(true);
                                    iconTexture.shader = Shader.Find("Unlit/Transparent Colored");
                                    find_label.transform.localPosition = new Vector3(25, -15, -10);
                                    UILabel label = find_label.GetComponent<UILabel>();
                                    label.text = _dragitem.UserData2.ToString();

                                }
                                else if (_dragitem.UserData2 == 0)
                                {
                                    iconTexture.shader = Shader.Find("ZalveFen/__GTIcon_Gray");
                                    find_label.gameObject.SetActive(false);
                                }
                                else
                                {
                                    iconTexture.shader = Shader.Find("Unlit/Transparent Colored");
                                    find_label.gameObject.SetActive(false);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Unlike ShowHotKey, an emptied slot here also has its drag item's user data set
                // to 0, 0.
                _dragitem.setUserData(0, 0);
                find_icon.gameObject.SetActive(false);
                find_label.gameObject.SetActive(false);
                if (find_dragobj != null)
                {

                    BoxCollider boxcollider = find_dragobj.GetComponent<BoxCollider>();
                    boxcollider.center = new Vector3(0, 0, 5);
                }

            }
        }
    }
    
}
