using UnityEngine;
using ZalveFen;

/// <summary>
/// The unseal window (relieve_seal_ui) that takes a sealed equipment piece dragged from the bag
/// (XSeal fills in its type id and gm id and shows the fee); OK unseals it: the bag model sends
/// the piece's equipment bag grid.
/// </summary>
public class UiEvent_Seal : MonoBehaviour
{
    private static UiEvent_Seal m_instance;

    /// <summary>Type id and gm id of the equipment put in, 0 while none.</summary>
    public int m_typeid;
    public long m_gmid;

    public static UiEvent_Seal getinstance()
    {
        return m_instance;
    }

    void Awake()
    {
        m_instance = this;
    }

    void OnDestroy()
    {
        if (m_instance == this)
        {
            m_instance = null;
        }
    }

    void OnClickOK()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        if (m_gmid == 0)
        {
            GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
            GTWindowManager.DialogBoxAutoClose(scene, Localization.Localize("please_putin_equip"));
            return;
        }
        BaseModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Bag);
        Bag bag = PlayerBagManager.getInstance().getBagByType(BagType.BT_Equip);
        if (model != null && bag != null)
        {
            model.notifyfunction("SendRelieveSeal", bag.getGridByGMID(m_gmid));
        }
        CloseWindow();
    }

    void OnClickCancel()
    {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        CloseWindow();
    }

    public void CloseWindow()
    {
        GTWindowManager.closeWindow(gameObject);
    }
}
