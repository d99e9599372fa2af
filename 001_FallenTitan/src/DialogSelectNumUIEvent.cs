/*
 * Shows a purchase dialog for one item: its icon, unit price and purchase limit, plus a
 * slider-chosen quantity whose total cost is shown. For buy_type 0, the cost is split between the
 * player's m_score balance and m_money. Start finds the slider, starts the icon load, then runs
 * update_DialogScreen, which lays out the panel and caches the labels. update_slider runs after
 * it, writes into those cached labels and passes the quantity to the GTDialog. If no slider is
 * found, Start returns before any label is filled.
 */
using UnityEngine;
using System.Collections;
using ZalveFen;
using FallenTitan;

public class DialogSelectNumUIEvent : MonoBehaviour
{
    private float mobile = 0;
    public string icon_id;
    /// <summary>
    /// Unit price as text; it is parsed with both long.Parse and int.Parse, so it must be a plain
    /// integer string.
    /// </summary>
    public string price;
    public uint limit;
    /// <summary>
    /// 0 enables the bound/gold split; any other value puts the whole total on the gold label.
    /// </summary>
    public int buy_type;
    public int currentnum = 1;
    public float step = 1;
    public float maxrang = 99;
    public int kindId = -1;
    UISlider slider;
    UILabel sum_price_label;
    UILabel num_label;

    UILabel gold_label;
    UILabel binding_label;

	// Use this for initialization
    void Start()
    {
        slider = GetSlider();
        if (slider == null)
            return;
        slider.numberOfSteps = (int)maxrang;
        mobile = step / maxrang;
        slider.sliderValue = 0;
        LoadIcon();
        update_DialogScreen();
        update_slider();
    }
	
	// Update is called once per frame
	void Update () 
    {
	}

    private void update_DialogScreen()
    {      
        long price_num = long.Parse(price);
        long gold = FTPlayerLocal.roleInfo.m_money;
        long bind = FTPlayerLocal.roleInfo.m_score;
        long _bind = 0;
        long _gold = price_num;

        if (buy_type == 0)
        {
            Transform bk = this.transform.Find("Camera/Panel/bk");
            // Type 0 resizes the background and shows the binding row above the gold row at fixed
            // positions.
            bk.localScale = new Vector3(360, 400, 1);
            Transform button = this.transform.Find("Camera/Panel/button");
            button.localPosition = new Vector3(0, 0, 0);

            Transform binding_c = this.transform.Find("Camera/Panel/binding");
            binding_c.gameObject.SetActive(true);
            binding_c.transform.localPosition = new Vector3(-78, -96, 0);
            Transform gold_c = this.transform.Find("Camera/Panel/gold");
            gold_c.transform.localPosition = new Vector3(-78, -146, 0);


            // The m_score balance covers as much as it can, and m_money covers the rest. Price 100
            // with 30 bound gives 30 and 70; with 150 bound it gives 100 and 0.
            _bind = bind >= price_num ? price_num : bind;
            _gold = _bind >= price_num ? 0 : price_num - _bind;

            binding_label = this.transform.Find("Camera/Panel/binding/Label").GetComponent<UILabel>();
            binding_label.text = _bind.ToString();
        }

        // buy_type 1 uses the "shop price 0" title; every other type uses "shop price 1".
        string title = this.buy_type == 1 ? Localization.Localize("shop price 0") : Localization.Localize("shop price 1");
        UILabel apl_detal = this.transform.Find("Camera/Panel/goods/apply_detail").GetComponent<UILabel>();
        apl_detal.text = title;

        gold_label = this.transform.Find("Camera/Panel/gold/Label").GetComponent<UILabel>();
        gold_label.text = _gold.ToString();

        num_label = this.transform.Find("Camera/Panel/goods/num").GetComponent<UILabel>();
        // num and sum_price first show the limit and the unit price; update_slider overwrites both
        // with the count and the total.
        num_label.text = limit.ToString();

        UILabel limit_label = this.transform.Find("Camera/Panel/goods/limit").GetComponent<UILabel>();
        // A limit of 0 or 1 leaves the limit badge empty; a limit of 5 shows x5.
        if (limit <= 1)
        {
            limit_label.text = string.Empty;
        }
        else
        {
            limit_label.text = "x" + limit.ToString();
        }

        sum_price_label = this.transform.Find("Camera/Panel/goods/sum_price").GetComponent<UILabel>();
        sum_price_label.text = price;
    }

    private void LoadIcon()
    {
        UITexture texture = this.transform.Find("Camera/Panel/goods/icon").GetComponent<UITexture>();
        if (texture != null)
        {
            // The texture is loaded by a coroutine, so the icon fills in after Start returns.
            StartCoroutine(setTexture(icon_id, texture));
        }
        
    }

    public IEnumerator setTexture(string texturename, UITexture texture)
    {
        PakFileManager pFileManger = PakFileManager.getInstance();
        if (pFileManger == null)
        {
            yield return 0;
        }
        TextureHolder holder = new TextureHolder();
        // Waits for the pak loader coroutine to fill the holder, then assigns its texture and the
        // transparent unlit shader.
        yield return StartCoroutine(pFileManger.getTextureFromPak(texturename, holder));
        texture.mainTexture = holder.m_Texture;
        texture.shader = Shader.Find("Unlit/Transparent Colored");
    }

    private UISlider GetSlider()
    {
        // This dialog's slider lives under text/, unlike the slider in the other quantity dialogs.
        Transform tranform = this.transform.Find("Camera/Panel/text/Slider");
        if (tranform == null)
            return null;

        UISlider slider = tranform.GetComponent<UISlider>();
        if (slider == null)
            return null;

        return slider;
    }

    private void ClickLeft()
    {
        PlayAudio(true);
        if (slider == null)
            return;
        slider.sliderValue -= mobile;
    }

    private void ClickRight()
    {
        PlayAudio(true);
        if (slider == null)
            return;
        slider.sliderValue += mobile;
    }

    private void OnSliderChange()
    {
        if (slider == null)
            return;
        update_slider();
    }

    private void update_slider()
    {
        // Maps slider 0..1 to 1..maxrang with half-step rounding. maxrang 1 is pinned to 1 because
        // maxrang-1 would be zero.
        currentnum = maxrang == 1 ? 1 : (int)((slider.sliderValue + (step/(maxrang-1)/2)) * (maxrang - 1)) + 1;
        num_label.text = currentnum.ToString();

        int gross_price = int.Parse(price) * currentnum;
        sum_price_label.text = gross_price.ToString();

        long gold = FTPlayerLocal.roleInfo.m_money;

        // binding_label is only cached for buy_type 0, so only this branch touches it.
        if (buy_type == 0)
        {
            long bind = FTPlayerLocal.roleInfo.m_score;
            // Same split as the initial screen, applied to the total. Unit price 20, count 3 and
            // 50 bound give 50 bound and 10 gold.
            long _bind = bind >= gross_price ? gross_price : bind;
            long _gold = _bind >= gross_price ? 0 : gross_price - _bind;
            gold_label.text = _gold.ToString();
            binding_label.text = _bind.ToString();
        }
        else
        {
            gold_label.text = gross_price.ToString();
        }

        SetNumber(currentnum);
    }

    private void SetNumber(int number)
    {
        GTDialog win = this.gameObject.GetComponent<GTDialog>();
        if (win != null)
        {
            win.selectNumber = number;
        }
    }

    private void PlayAudio(bool isOpen)
    {
        if(isOpen)
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        }
        else
        {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        }
    }
}
