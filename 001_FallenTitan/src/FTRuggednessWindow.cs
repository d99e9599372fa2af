/*
 * Window that reports promotion results. PromotionReturn maps the codes 0, -1, -2 and -3 to
 * localized error texts, each shown in an OK dialog on this window's scene. Any other code shows
 * nothing. CloseWindow closes this window through the window manager.
 */
using UnityEngine;
using ZalveFen;

public class FTRuggednessWindow : GTWindow {
	
	public int showflag;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void PromotionReturn(int result)
	{
		string str;
		if (result == 0 )
		{
			str = Localization.Localize("ruggedness error 3");
			GTWindowManager.DialogBox(scene, str, GTDialog.DialogStyle.OK, null);
		}
		else if (result == -1 )
		{
			str = Localization.Localize("ruggedness error 4");
			GTWindowManager.DialogBox(scene, str, GTDialog.DialogStyle.OK, null);
		}
		else if (result == -2 )
		{
			str = Localization.Localize("ruggedness error 5");
			GTWindowManager.DialogBox(scene, str, GTDialog.DialogStyle.OK, null);
		}
		else if (result == -3 )
		{
			str = Localization.Localize("ruggedness error 12");
			GTWindowManager.DialogBox(scene, str, GTDialog.DialogStyle.OK, null);
		}
	}

	public void PromotionFlawReturn(int result)
	{
	}

	public  void CloseWindow() {
		// The manager's CloseWindow takes its argument by ref, so a local variable holding this is
		// passed instead of this itself.
		GTWindow mUI = this;
		GTWindowManager.CloseWindow (ref mUI);
	}
}
