/*
 * Slider quantity picker that also shows a total price and plays a click sound. update_slider
 * reads the unit price from the lb-para1-value label text and multiplies it by the chosen count.
 * It writes the product to lb-para3-value, then passes the count to the GTDialog. Start also shows
 * the TaskGuide mask while the TaskShop guide is running.
 */
using UnityEngine;
using ZalveFen;

public class DialogSelectNumTypeUIEvent : MonoBehaviour {
    private float mobile = 0;
    public string icon_path;
    public GTDialog win = null;
    public int price = 0;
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
        // Each click moves the slider by step/maxrang, for example 1/99 with the defaults.
        mobile = step / maxrang;
        slider.sliderValue = 0;
        LoadIcon();
        update_slider();
        if (NewGuidanceManage.GetInterface().is_RunGuide(GuideType.TaskShop))
        {
            GameObject guidemask = this.transform.Find("Camera/Panel/TaskGuide").gameObject;
            guidemask.SetActive(true);
        }
        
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
        // The sound plays before the slider check, so it is heard even when no slider was found.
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
        // Slider 0 gives 1 and slider 1 gives maxrang, rounded at half steps. maxrang 1 is pinned
        // to 1 so the float expression cannot become NaN.
        currentnum = maxrang == 1 ? 1 : (int)((slider.sliderValue + (step/(maxrang-1)/2)) * (maxrang - 1)) + 1;
        SetLabelText(currentnum.ToString(), "Camera/Panel/text/lb-para2-value");

        UILabel dancost = this.transform.Find("Camera/Panel/text/lb-para1-value").GetComponent<UILabel>();
        // The unit price comes from the label, not from the public price field, which this local
        // shadows. Label "20" with count 3 shows 60. The label text must parse as an integer.
        int price = int.Parse(dancost.text) * currentnum;
        SetLabelText(price.ToString(), "Camera/Panel/text/lb-para3-value");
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
        // Takes the first UITexture under bk and resizes it to the loaded texture with
        // MakePixelPerfect.
        UITexture icon = bk.GetComponentInChildren<UITexture>();
        if (icon != null)
        {
            GetTexture(icon_path, ref icon);
            icon.MakePixelPerfect();
        }
    }

    private void GetTexture(string iconname, ref UITexture iconTexture)
    {
        if (PakFileManager.getInstance() == null)
        {
            return;
        }
        // Uses the synchronous pak overload, which returns a texture directly.
        iconTexture.mainTexture = PakFileManager.getInstance().getTextureFromPak(iconname);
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
