using UnityEngine;
using FallenTitan;

/// <summary>
/// Dialog for buying stamina; only its close button is wired here.
/// </summary>
public class FTWindowsFatigue : GTWindow
{
	public static GTWindow mUI;
    private GTUIImageButton.Delegate imageButtonDelegate=new GTUIImageButton.Delegate();

	// this method will be called by the callback of image button;
    public void GTUIImageButtonOnClick(GameObject obj)
	{
        // Close window
        if(obj.name=="return")
        {
            PlayAudio(false);
            GTWindow window = this;
            ZalveFen.GTWindowManager.CloseWindow(ref window);
            return;
        }
	}


	// Use this for initialization
	void Start ()
	{
		LoadUI();
	}

    // Load UI and register click event
	void LoadUI()
	{
        imageButtonDelegate.onClick=new GTUIImageButton.Delegate.OnClick(GTUIImageButtonOnClick);
		// The static handle points to the most recently started instance.
		mUI=this;
		mUI.SetImageButtonDelegate(imageButtonDelegate);
	}

    private void PlayAudio(bool isOpen) {
        if(isOpen) {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        } else {
            StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        }
    }
}
