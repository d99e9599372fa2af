/*
 * Shows a popup with one ShopObject's icon, name, price, description and purchase limit, placed
 * near a given world point. Start does nothing without shopObj. Otherwise it moves to now, then
 * lets PopupMethods adjust the local position for a 100x100 item and a 360x610 popup with offset
 * -50. Finally it fills the labels.
 */
using UnityEngine;
using System.Collections;
using ZalveFen;

public class popupGoods_Listen : MonoBehaviour 
{
    public ShopObject shopObj = null;
    public GameObject goodsObj;
    public Vector3 now = Vector3.zero;
    private Vector3 mSize = new Vector3(100, 100, 1);
    private Vector3 popupSize = new Vector3(360, 610, 1);
	// Use this for initialization
	void Start () 
    {
        if (shopObj == null)
            return;
        if (goodsObj == null)
        {
            goodsObj = this.transform.Find("Goods").gameObject;
        }

        // The world position is set first so the local position read next reflects it before the
        // adjustment.
        this.transform.position = now;
        Vector3 posLocal = this.transform.localPosition;
        PopupMethods.GetInternal().GetPostionCenter(-50, mSize, popupSize, ref posLocal);
                                this.transform.localPosition = posLocal;

        UpdateTO_Screen();
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    private void UpdateTO_Screen()
    {
        UILabel name = goodsObj.transform.Find("name").GetComponent<UILabel>();
        UILabel grade = goodsObj.transform.Find("grade").GetComponent<UILabel>();
        UILabel price = goodsObj.transform.Find("price").GetComponent<UILabel>();
        UILabel details = goodsObj.transform.Find("details").GetComponent<UILabel>();
        UILabel limit = goodsObj.transform.Find("limit").GetComponent<UILabel>();
        // A limit of 2 or more shows as x2 and so on; 0 or 1 hides the limit label.
        if (shopObj.m_limit >=2)
        {
            limit.text = "x"+shopObj.m_limit.ToString();
        }
        else
        {

            limit.transform.gameObject.SetActive(false);
        }
        UITexture icon = goodsObj.transform.Find("icon").GetComponent<UITexture>();
        StartCoroutine(setTexture("icon/" + shopObj.m_objecticon, icon));
        name.text = shopObj.goodsName;
        grade.text = "1";
        price.text = shopObj.m_price.ToString();
        details.text = shopObj.m_describe;
    }

    public IEnumerator setTexture(string texturename, UITexture texture)
    {
        PakFileManager pFileManger = PakFileManager.getInstance();
        if (pFileManger == null)
        {
            yield return 0;
        }
        TextureHolder holder = new TextureHolder();
        // Waits for the pak loader coroutine to fill the holder, then assigns the texture and the
        // transparent unlit shader.
        yield return StartCoroutine(pFileManger.getTextureFromPak(texturename, holder));
        texture.mainTexture = holder.m_Texture;
        texture.shader = Shader.Find("Unlit/Transparent Colored");
    }
}
