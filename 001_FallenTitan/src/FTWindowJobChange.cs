/*
 * Shows the results of a job change to the player as localized dialog boxes. A success dialog
 * closes the window once OK is pressed, through Click_OK and onBackToMain, while result codes 1
 * and 2 each open an error dialog with no callback; any other code shows nothing.
 */
using UnityEngine;
using ZalveFen;

public class FTWindowJobChange : GTWindow
{
	// Use this for initialization
	void Start () 
    {

	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    public void onBackToMain()
    {
        // CloseWindow takes its argument by ref, and this cannot be passed by ref, so the window
        // is copied into a local first.
        GTWindow window = this;
        GTWindowManager.CloseWindow( ref window );
    }

    public void JobChangeSuccessShow()
    {
        string message = Localization.Localize("jobchange success");
        GTWindowManager.DialogBox(scene, message,
                GTDialog.DialogStyle.OK,
                Click_OK);
    }

    private void Click_OK(GTDialog dialog, GTDialog.Action action)
    {
        if (action == GTDialog.Action.OK)
        {
            onBackToMain( );
        }
    }

    public void JobChangeReturnPromotion( int result )
    {
        if (result == 1)
        {
            string message = Localization.Localize("jobchagne error 1");
            GTWindowManager.DialogBox(scene, message,
                   GTDialog.DialogStyle.OK,
                   null);
        }
        else if (result == 2)
        {
            string message = Localization.Localize("jobchange error 2");
            GTWindowManager.DialogBox(scene, message, 
                   GTDialog.DialogStyle.OK, 
                   null);
        }
    }
}
