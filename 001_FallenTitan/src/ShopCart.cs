/*
 * Shows icons for the goods in the ShoppingManager list on fixed slots under obj, named goods_1 to
 * goods_7. Update polls two static flags that other code can set: is_update redraws the icons and
 * is_clear resets them, and each routine clears its own flag once it has run. Icons are loaded
 * from the pak file manager in a coroutine.
 */
using UnityEngine;  
using System.Collections.Generic;
using ZalveFen;
using FallenTitan;

using System.Collections;

public class ShopCart : MonoBehaviour {
    public static bool is_update = false;
    public static bool is_clear;
    public GameObject obj;
	// Use this for initialization
	void Start () {
        is_update = true;
        UpdateTo_Screen();
	}
    void Update()
    {
        if (is_update)
        {
            UpdateTo_Screen();
        }
        if (is_clear)
        {
            Clear_Screen();
        }
    }
    void UpdateTo_Screen()
    {
        // With no obj set, the method returns before clearing is_update, so the same check repeats
        // every frame.
        if (obj == null)
        {
            return;
        }
        
        int shopNumber = ShoppingManager.GetInterface().GetList().Count;
        for (int i = 0; i < shopNumber; i++)
        {
            ShopObject t_shopObject = ShoppingManager.GetInterface().GetList()[i];
            // Maps kind ids so that ShopType.KIND_ST lands on slot 1, e.g. KIND_ST + 2 goes to
            // goods_3; kinds below KIND_ST give 0 or less and are skipped.
            int json_id = t_shopObject.m_kindid - ((int)ShopType.KIND_ST -1);
            if (json_id > 0)
            {
                UITexture texture = obj.transform.Find("goods_" + json_id + "/icon").GetComponent<UITexture>();
                StartCoroutine(setTexture("icon/" + t_shopObject.m_objecticon, texture));
                Vector3 pos = texture.transform.localPosition;
                // Icons of listed goods are moved to z -10; Clear_Screen sets all seven slot icons
                // back to z 0.
                pos.z = -10;
                texture.transform.localPosition = pos;
            }
        }

        is_update = false;
    }
    void Clear_Screen()
    {
        if (obj == null)
        {
            return;
        }
        for (int i = 0; i < 7; i++)
        {
            UITexture texture = obj.transform.Find("goods_" + (i + 1) + "/icon").GetComponent<UITexture>();
            Vector3 pos = texture.transform.localPosition;
            pos.z = 0;
            texture.transform.localPosition = pos;
        }
        is_clear = false;
    }
    public IEnumerator setTexture(string texturename, UITexture texture)
    {
        PakFileManager pFileManger = PakFileManager.getInstance();
        if (pFileManger == null)
        {
            yield break;
        }
        TextureHolder holder = new TextureHolder();

        // Waits for the pak load to fill the holder before assigning its texture and switching the
        // shader.
        yield return StartCoroutine(pFileManger.getTextureFromPak(texturename, holder));
        texture.mainTexture = holder.m_Texture;
        texture.shader = Shader.Find("Unlit/Transparent Colored");
    }
}
