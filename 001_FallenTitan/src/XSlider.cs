/*
 * Drives a quantity picker: an NGUI slider whose 0..1 value maps onto a count from 1 to maxrang.
 * The count is shown as chosen and remaining labels and pushed to the GTDialog's selectNumber.
 * Start caches the slider, fills the labels, computes the per-click increment and loads the icon
 * named by icon_id. The left and right buttons shift the slider by that increment, and the slider
 * change callback recomputes the count.
 */
using UnityEngine;
using System.Collections;

public class XSlider : MonoBehaviour
{
	public uint limit = 1;
	public int currentnum = 1;
	public int maxrang = 0;
	public float step = 0.5f;
	private float mobile = 0.0f;
	public string icon_id;
	public GTDialog win;
	private UISlider slider;

	// Use this for initialization
	void Start ()
	{
		slider = GetSlider();
		Init();

		// This is the per-click increment: step 0.5 with maxrang 5 gives 0.1. It uses float
		// division, so a maxrang of 0 yields infinity.
		mobile = step / maxrang;
		slider.sliderValue = 0.0f;
		if (slider == null)
		{
			return;
		}

		Helper.Log("step is " + slider.numberOfSteps);

		LoadIcon();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void Init()
	{
		UILabel leftLabel = transform.Find("Camera/Panel/text/lb-para1-value").GetComponent<UILabel>();
		UILabel chosenLabel = transform.Find("Camera/Panel/text/lb-para2-value").GetComponent<UILabel>();

		leftLabel.text = maxrang.ToString();
		chosenLabel.text = "0";

		UILabel limitlable = transform.Find("Camera/Panel/text/limit").GetComponent<UILabel>();
		limitlable.text = maxrang.ToString();
	}

	UISlider GetSlider()
	{
		Transform tran0 = transform.Find("Camera/Panel/Slider");
		if (tran0 == null)
		{
			return null;
		}

		UISlider sc = tran0.gameObject.GetComponent<UISlider>();
		if (sc == null)
		{
			return null;
		}
		return sc;
	}

	void ClickLeft()
	{
		string effectname = "uieffect/OpenWindow.mp3";
		StartCoroutine(AudioManager.singleton().playEff(effectname));
		if (slider == null)
			slider = GetSlider();
		slider.sliderValue -= mobile;
	}

	void ClickRight()
	{
		string effectname = "uieffect/OpenWindow.mp3";
		StartCoroutine(AudioManager.singleton().playEff(effectname));
		Helper.Log("right");
		if (slider == null)
			slider = GetSlider();
		slider.sliderValue += mobile;
	}

	void OnSliderChange()
	{
		if (slider == null)
		{
			return;
		}

		Helper.Log(slider.sliderValue);
		update_slider();
	}

	void update_slider()
	{
		// Maps slider value 0..1 onto 1..maxrang with rounding by half an increment, e.g. value
		// 0.5 with maxrang 11 and step 0.5 gives (0.5+0.025)*10 = 5.25, truncated to 5, plus 1 =
		// 6. A maxrang of 1 always gives 1.
		currentnum = maxrang == 1 ? 1 : (int)((slider.sliderValue + step / (maxrang - 1) / 2) * (maxrang - 1)) + 1;

		UILabel leftLabel = transform.Find("Camera/Panel/text/lb-para1-value").GetComponent<UILabel>();
		UILabel chosenLabel = transform.Find("Camera/Panel/text/lb-para2-value").GetComponent<UILabel>();

		chosenLabel.text = currentnum.ToString();
		// The remaining label shows maxrang minus the chosen count, so 11 - 6 = 5.
		leftLabel.text = (maxrang - currentnum).ToString();

		SetNumber( currentnum );
	}

	void SetInfo(string txt, UILabel label)
	{
		if (label == null)
			return;
		label.text = txt;
	}

	void SetNumber(int number)
	{
		GTDialog tmp = gameObject.GetComponent<GTDialog>();
		if (tmp != null)
		{
			// Only a GTDialog on this same GameObject receives the count; without one, the value
			// is kept only in currentnum.
			tmp.selectNumber = number;
		}
	}

	void LoadIcon()
	{
		Transform bk_tran = transform.Find("Camera/Panel/bk");
		if (bk_tran == null)
			return;
		UITexture texture = bk_tran.GetComponentInChildren<UITexture>();
		if (texture != null)
		{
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
		// Waits for the pak loader to fill the holder, then shows its texture on the first
		// UITexture found under "bk".
		yield return StartCoroutine(pFileManger.getTextureFromPak(texturename, holder));
		texture.mainTexture = holder.m_Texture;

		texture.shader = Shader.Find("Unlit/Transparent Colored");
	}
}
