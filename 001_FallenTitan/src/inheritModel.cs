/*
 * Model for the equipment inheritance feature. Start registers OnRecvMessageInherit with the logic
 * client for three command ids. When a drawing message arrives, the handler closes the material
 * dialog, stores the received material list and drawing id, and opens the inherit window. When the
 * window requests data, the stored list is pushed to the view. playerAskCreateEquip sends the
 * stored drawing id and the role id as a level-up request, and the return code picks a localized
 * dialog before the window is hidden.
 */
using ZalveFen;
using PBMessage;
using UnityEngine;
using FallenTitan;

public class inheritModel : BaseModel
{
    /// <summary>
    /// Drawing id taken from the last drawing message and sent back with the level-up request. It
    /// stays zero until such a message arrives.
    /// </summary>
    private long scrollGMID;
    /// <summary>
    /// Material list from the last drawing message, or null before the first one.
    /// </summary>
    PBMessage.GM_EquipLvupMaterial materialNeed = null;
    public inheritModel(Model_Type modelid) : base(modelid)
    {
    }

    // Use this for initialization
    static int[] COMMANDS_EMAIL = {11900,11901,11902};
    void Start () 
    {
        base.Start();
        InitCommand();		
    }

    void InitCommand()
    {
        FTGameClient pEmailClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);
        if (pEmailClient != null)
        {            
            pEmailClient.RegisterMessageHandler(COMMANDS_EMAIL, OnRecvMessageInherit);
        }
    }

    /// <summary>
    /// uiEvent_Inherit requests this by name through notifyfunction.
    /// </summary>
    void playerAskCreateEquip()
    {       
        Helper.Log(string.Empty);
        PBMessage.GM_RoleIdRequest pmsg = new PBMessage.GM_RoleIdRequest();
        pmsg.userGmid = scrollGMID;
        pmsg.roleId = FTPlayerLocal.roleInfo.m_RoleID;
        FTGameClient pClient = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);            
        pClient.SendProtoBuf<PBMessage.GM_RoleIdRequest>((int)GameMessage.GM_LVUP_EQUIP_REQUEST, pmsg);
    }

    /// <summary>
    /// Also requested by name from uiEvent_Inherit when its Start runs. It pushes whatever
    /// materialNeed holds at that moment to the registered updateMaterialShow view.
    /// </summary>
    void windowAskData()
    {
        updateView("updateMaterialShow",materialNeed);
    }
    public void OpenInheritWindow()
    {
        GTScene gtscene = FTCharacterManager.GetManager().GetScene();
        GTWindowManager.OpenWindow(gtscene, "ui/scene_inherit/ui", GTWindow.WindowLayer.Dialog, typeof(FTWindowInherit));
    }
    void OnRecvMessageInherit(FTGameClient client,GTNetPacket packet)
    {
        GameMessage message = (GameMessage)packet.command;
        GTScene gtscene = FTCharacterManager.GetManager().GetScene();
        string msg = string.Empty;
        switch (message)
        {
            case GameMessage.GM_OPEN_EQUIP_DRAWING:
                //通知UI显示材料配方

                ShowMaterialProperyDialog.getInstance().close();
                Helper.Log("通知锟酵伙拷锟剿达拷装锟斤拷锟斤拷锟斤拷");
                // Stores the list before the window opens, so the window's data request can find
                // it.
                materialNeed = FTGameClient.DeserializeProtoBuf<PBMessage.GM_EquipLvupMaterial>(packet);
                scrollGMID = materialNeed.drawingGmid;
                OpenInheritWindow();
                break;
            case GameMessage.GM_LVUP_EQUIP_RETURN:
                PBMessage.GM_Result pReturn = FTGameClient.DeserializeProtoBuf<PBMessage.GM_Result>(packet);
                int result = pReturn.m_Result;
                // A positive result, -1 and -2 each show their own localized message and hide the
                // window. Zero or any other negative value shows nothing and leaves the window
                // open.
                if (result > 0)
                {
                    msg = Localization.Localize("inheritWarn 0");               
                    GTWindowManager.DialogBox(gtscene, msg,  GTDialog.DialogStyle.OK);
                    updateView("hideWindow", null);
                }
                else if (result == -1)
                {
                    msg = Localization.Localize("inheritWarn 1");
                    GTWindowManager.DialogBox(gtscene, msg,  GTDialog.DialogStyle.OK);
                    updateView("hideWindow", null);
                }
                else if (result == -2)
                {
                    msg = Localization.Localize("inheritWarn 2");
                    GTWindowManager.DialogBox(gtscene, msg,  GTDialog.DialogStyle.OK);
                    updateView("hideWindow", null);
                }                
                break;                
            default:
                break;
        }
    }
}        
