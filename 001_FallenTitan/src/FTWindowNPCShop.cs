/*
 * A shop window that routes its image-button clicks to GTUIImageButtonOnClick and reacts only to
 * "button_return". That click plays the close sound, calls handler with this game object if one is
 * set, then closes the window.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;

public class FTWindowNPCShop : GTWindow 
{
    private GTWindow mUI;
    private GTUIImageButton.Delegate imageButtonDelegate = new GTUIImageButton.Delegate();
	public EventHandler handler;
	
	
	public void GTUIImageButtonOnClick(GameObject obj)
    {
		if (obj.name == "button_return")
		{
			StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
			if(handler != null)
			{
				handler(this.gameObject);
			}
			GTWindow window = this;
			GTWindowManager.CloseWindow(ref window);
			
		}
    }

	void Start ()
	{
		LoadUI();
	}
	
    void LoadUI()
    {
        imageButtonDelegate.onClick = this.GTUIImageButtonOnClick;
        mUI = this;
        mUI.SetImageButtonDelegate(imageButtonDelegate);
    }

    /// <summary>
    /// Closes the window directly, without the sound or the handler call.
    /// </summary>
    public void CloseWindow() 
    {
		GTWindow window = this;
		GTWindowManager.CloseWindow(ref window);
    }

}
