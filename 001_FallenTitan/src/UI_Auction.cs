/*
 * Controls the auction window shell: it caches the buy and listing panels, shows or hides them,
 * and opens help. When the window is destroyed it closes any open dialog, sends a quit message
 * through the auction model and hides the guidance effect for the auction unlock.
 */
using UnityEngine;

/// <summary>
/// 拍卖系统控制器
/// </summary>
public class UI_Auction : MonoBehaviour 
{
    //左侧菜单的引用
    private Transform buyTrans;
    private Transform groundTrans;

	void Start ()
    {
        buyTrans = transform.Find("Camera/Panel/buy");
        groundTrans = transform.Find("Camera/Panel/ground");
	}

    void OnDestroy()
    {
        UtilityDialogFactory.CloseOpenDialog();
        AuctionModel model = (AuctionModel)ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Action);
        if (model != null)
        {
            // Lets the model tell the server that the player has left the auction view.
            model.notifyfunction("SendQuitMsg", null);
        }

        NewGuidanceManage.GetInterface().notifyHiddenEffect(SYSTEM_UNLOCK_LIST.NPG_AUCTION);
    }
	
    /// <summary>
    /// Probably called from a tab toggle; a missing panel is ignored.
    /// </summary>
    void BuyActivate(bool enable)
    {
        if (buyTrans != null)
        {
            buyTrans.gameObject.SetActive(enable);
        }
    }

    void GroundActivate(bool enable)
    {
        if (groundTrans != null)
        {
            groundTrans.gameObject.SetActive(enable);
        }
    }
    
    void CloseWindow()
    {
        ZalveFen.GTWindowManager.closeWindow(this.gameObject);
    }

    void ClickHelp(GameObject go)
    {
        HelpManager.GetInstance().OpenHelpWindow(Help_Layer.Auction_System, GTWindow.WindowLayer.GrandsonWindow);
    }
}
