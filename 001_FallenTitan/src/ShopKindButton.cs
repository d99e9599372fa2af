/*
 * A shop category tab: a click plays the open sound, has the PublicResult ancestor change its
 * title and drop-down for this kind, then shows the VIP panel for ShopType.VIP, or for any other
 * kind shows the public panel loaded with that kind's goods. Start finds the ancestor and both
 * panels by fixed paths.
 */
using UnityEngine;


public class ShopKindButton : MonoBehaviour {
    public ShopType kind;
    PublicResult result;

    GameObject vip_panel;
    GameObject public_panel;
	// Use this for initialization
	void Start () 
    {
        result = NGUITools.FindInParents<PublicResult>(gameObject);
        vip_panel = result.transform.Find("Camera/Anchor/Body/vip").gameObject;
        public_panel = result.transform.Find("Camera/Anchor/Body/public").gameObject;
	}
	void OnClick () 
    {
        PlayAudio(true);   

        result.varyTitle(kind);
        result.pull_down(kind);

        if (kind == ShopType.VIP)
        {
            vip_panel.SetActive(true);  
            public_panel.SetActive(false);
        }
        else
        {   
            vip_panel.SetActive(false);
            public_panel.SetActive(true);
            Shop_Listen publish = public_panel.transform.GetComponent<Shop_Listen>();
            publish.LoadNowType_Shop(kind);
        }
	}

    void PlayAudio(bool isOpen)
    {
        if (isOpen)
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        }
        else
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        }
    }
}
