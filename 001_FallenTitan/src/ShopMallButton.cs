using UnityEngine;

/// <summary>
/// Switches the right-hand panel of the mall to the panel type set on this button.
/// </summary>
public class ShopMallButton : MonoBehaviour {

    public int m_PanelType = 0;     // 0：套装板块 1：左下角仓库 2：右下角套装

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnClick()
    {
        ShopMallUIScripte ui = NGUITools.FindInParents<ShopMallUIScripte>(gameObject);
        if (ui != null)
        {
            ui.ChnageRightPanel(m_PanelType);
        }
    }
}
