/*
 * Lets the player pick a quantity from 1 to maxrang with a slider and left and right step buttons.
 * The chosen count is shown and handed to the GTDialog on the same GameObject. Start sizes the
 * slider, loads the icon and runs update_slider once. After that, ClickLeft and ClickRight move
 * the slider by one step, and OnSliderChange recomputes the count. The icon comes either from a
 * sprite name or from a texture in the pak files, as loadicontype selects.
 */
using UnityEngine;
using ZalveFen;

public class DialogSelectNumTypeTwoUIEvent : MonoBehaviour {
    private float mobile = 0;
    public string icon_path;
    public int loadicontype = 0;
    public GTDialog win = null;
    public float maxrang = 99;
    public int currentnum = 1;
    public float step = 1;
    UISlider slider;

	// Use this for initialization
	void Start () 
    {
        slider = GetSlider();
        if (slider == null)
            return;
        slider.numberOfSteps = (int)maxrang;
        // Slider travel per click: with step 1 and maxrang 99, that is 1/99 of the bar.
        mobile = step / maxrang;
        slider.sliderValue = 0;
        LoadIcon();
        update_slider();
        
	}

    private UISlider GetSlider()
    {
        Transform tranform = this.transform.Find("Camera/Panel/Slider");
        if (tranform == null)
            return null;

        UISlider slider = tranform.GetComponent<UISlider>();
        if (slider == null)
            return null;

        return slider;
    }

    private void ClickLeft()
    {
        if (slider == null)
            return;
        slider.sliderValue -= mobile;
    }

    private void ClickRight()
    {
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
        // Maps the 0..1 slider value to 1..maxrang, rounding to nearest through a half-step
        // offset. With maxrang 99, value 0 gives (0+0.0051)*98=0.5, truncated to 0, plus 1 = 1;
        // value 0.5 gives 49.5, so 50; value 1 gives 98.5, so 99. maxrang 1 is handled apart
        // because maxrang-1 would be zero and the float expression would become NaN.
        currentnum = maxrang == 1 ? 1 : (int)((slider.sliderValue + (step/(maxrang-1)/2)) * (maxrang - 1)) + 1;
        SetLabelText(currentnum.ToString(), "Camera/Panel/text/lb-para2-value");
        SetNumber(currentnum);
    }

    private void SetLabelText(string splitestring, string compentpath)
    {
        Transform t = base.gameObject.transform.Find(compentpath);
        if (t!=null )
        {
            UILabel compent = t.gameObject.GetComponent<UILabel>();

            if (compent != null)
            {
                compent.text = splitestring;
            }
        }
    }

    private void SetNumber(int number)
    {
        // Looks up the GTDialog on this GameObject on each call rather than using the public win
        // field.
        GTDialog win = this.gameObject.GetComponent<GTDialog>();
        if (win != null)
        {
            win.selectNumber = number;
        }
    }

	// Update is called once per frame
	void Update () 
    {
        
	}

    private void LoadIcon()
    {
        Transform bk =this.transform.Find("Camera/Panel/bk");
        if (bk == null)
            return;

        UISprite[] iconSprite = bk.GetComponentsInChildren<UISprite>(true);
        // Type 0 sets the sprite name on the second UISprite under bk, inactive ones included. Any
        // other type hides that sprite and shows the Texture child instead.
        if (loadicontype == 0)
        {
            if (iconSprite != null)
                iconSprite[1].spriteName = icon_path;
        }
        else
        { 
            iconSprite[1].gameObject.SetActive(false);
            Transform texturetransform= bk.Find("Texture");
            if(texturetransform!=null)
            {
                texturetransform.gameObject.SetActive(true);
                UITexture icon = texturetransform.GetComponent<UITexture>();
                if (icon != null)
                {
                    GetTexture(icon_path, ref icon);
                }
            }
        }
    }

    private void GetTexture(string iconname, ref UITexture iconTexture)
    {
        if (PakFileManager.getInstance() == null)
        {
            return;
        }
        iconTexture.mainTexture = PakFileManager.getInstance().getTextureFromPak(iconname);
    }
}
