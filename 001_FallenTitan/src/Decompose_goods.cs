/*
 * Plays a timed decompose sequence for one clothes-bag item, then asks the bag model to decompose
 * it. StartDecompose runs the decompose coroutine, which finds its widgets by paths under this
 * object, so the component must sit on the window root that holds them. After the progress
 * animation it sends an effect event, waits, notifies the cached bag model with the item's GMID
 * and closes the enclosing window. DecomposeCancel closes the window without sending.
 */
using UnityEngine;
using System;
using System.Collections;
using FallenTitan; 
public class Decompose_goods : MonoBehaviour
{
    private bool m_send;
    private BaseModel localmodel;
	// Use this for initialization
	void Start () 
    {
        
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    void Awake()
    {
        m_send = false;

        // Cached once so the coroutine can notify the bag model at the end.
        localmodel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
    }

    public void StartDecompose(Int64 gmid)
    {
        StartCoroutine(decompose(gmid));
    }

    IEnumerator decompose(Int64 gmid)
    {
        m_send = false;

        Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Clothes);

        Transform find_decompose = gameObject.transform.Find("Camera/Anchor/Panel decompose");
        Transform find_bar = find_decompose.transform.Find("Sprite bar");

        Transform find_show = find_decompose.transform.Find("GameObject/show");
        UITexture show_texture = find_show.GetComponent<UITexture>();

        // Only the clothes bag is searched; an unknown GMID logs and ends the coroutine before any
        // animation.
        BagObject bagobject = bag.getObjectByGMID(gmid);

        if (bagobject == null)
        {
            Helper.LogError("Can't find the bagobject in bag.please checkout");
            yield break;
        }

        string icon_name = string.Empty;

        Local_Type_Object obj = Local_Type_Object.getInstance();

        Type_Object typeobj = obj.GetObj(bagobject.ObjetType);
        if (typeobj == null)
        {
            Helper.LogError("decompose error .sounds like game.db ");
        }

        if (typeobj != null)
        {
            icon_name = "icon/" + typeobj.m_objecticon;
        }
        PakFileManager pFileManger = PakFileManager.getInstance();

        if (pFileManger == null)
        {
            Helper.LogError("Decompose error");
            yield break;
        }

        show_texture.mainTexture = pFileManger.getTextureFromPak(icon_name);
        // The bar starts 2 wide and grows by 16 at each of eight 0.2 second steps, reaching 130
        // after 1.6 seconds while Sprite 0 to Sprite 7 are shown in turn.
        find_bar.transform.localScale = new Vector3(2, 6, 1);
        for (int i = 0; i < 8; i++)
        { 
            Transform find_active = find_decompose.transform.Find("Sprite " + i % 8);
            find_active.gameObject.SetActive(true);
            find_bar.transform.localScale = new Vector3(find_bar.transform.localScale.x + 16, find_bar.transform.localScale.y, find_bar.transform.localScale.z);
            yield return new WaitForSeconds(0.2f);

            if (i == 7)
            {
                // The flag is set on the last step, so sending happens only when the loop runs to
                // the end.
                m_send = true;
            }
        }
        if (m_send)
        {
            // The effect is sent only when the effectCamera/effectAnchor child exists, but the
            // decompose message follows either way after a 1.2 second wait.
            Transform tempObj = transform.Find("effectCamera/effectAnchor");
            if (tempObj != null)
            {
                EntranceEffectEvent eve = new EntranceEffectEvent(tempObj, new Vector3(-50f, -8f, -10f));
                ClientEvent.singleton().sendEvent(EventId.GoodUserEffect, eve);
            }
            yield return new WaitForSeconds(1.2f);
            packobject decompose_objt = new packobject();

            decompose_objt.m_GMID = gmid;


            localmodel.notifyfunction("SendDecomposeMsg", decompose_objt);
            closewindow();
        }

    }

    //提示更高等级拖动装备
    void SetNotice()
    {
        Transform find_combine = gameObject.transform.Find("effectCamera/effectAnchor");
        // Shows up to nine children named 40_03_0 to 40_03_8, skipping any that are missing.
        for (int i = 0; i < 9;i++ )
        {
            Transform find_child = find_combine.transform.Find("40_03_" + i.ToString());
            if (find_child != null)
            {
                find_child.gameObject.SetActive(true);
            }
        }
    }

    void DecomposeCancel()
    {
        m_send = false;
        closewindow();
    }

    void closewindow()
    {
        GTWindow eqtp = NGUITools.FindInParents<GTWindow>(gameObject);
        if (eqtp != null)
        {
            GTWindowManager.CloseWindow(ref eqtp);
        }
    }
}
