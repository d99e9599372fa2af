/*
 * Fills three option labels with localized text on start. Clicks on buttons named kind_1 to kind_3
 * are mapped to an unlock-list system, which is then reported to UIMain.
 */
using UnityEngine;

public class ChangeStrong_Listen : MonoBehaviour {
    Transform labelWater;
    Transform labelLive;
    Transform labelForge;
    /// <summary>
    /// Index 0–2 corresponds to buttons kind_1–kind_3.
    /// </summary>
    SYSTEM_UNLOCK_LIST[] ui_type = { SYSTEM_UNLOCK_LIST.NPG_INTENSIFY, SYSTEM_UNLOCK_LIST.NPG_SKILL, SYSTEM_UNLOCK_LIST.NPG_SECRETARY };
	// Use this for initialization
	void Start () {
        labelWater = transform.Find("Camera/Panel/Body/Table/kind_1/Label");
        labelLive = transform.Find("Camera/Panel/Body/Table/kind_2/Label");
        labelForge = transform.Find("Camera/Panel/Body/Table/kind_3/Label");
        if(labelWater != null) {
            labelWater.GetComponent<UILabel>().text = Localization.Localize("Strong Tip I want Water");
        }
        if(labelLive != null) {
            labelLive.GetComponent<UILabel>().text = Localization.Localize("Strong Tip I want Live");
        }
        if(labelForge != null) {
            labelForge.GetComponent<UILabel>().text = Localization.Localize("Strong Tip I want Forge");
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void Click_Kind(GameObject btn) {
        string kindDigit = btn.name;
        // Reads only the sixth character, so "kind_2" gives "2", index 1 and NPG_SKILL. A shorter
        // name or a non-digit there throws, and a digit outside 1–3 is ignored.
        kindDigit = btn.name.Substring(5, 1);
        int i = int.Parse(kindDigit) - 1;
        if (i < 0 || i > 2) {
            return;
        }
        SYSTEM_UNLOCK_LIST type = ui_type[i];
        UIMain.getInstance().notifyButtonClick(type);
    }

    void Click_KindWater(GameObject btn) { 
    }

    void Click_KindLive(GameObject btn) {
    }

    void Click_KindForge(GameObject btn) {
    }

    /// <summary>
    /// Closes the enclosing GTWindow through the window manager.
    /// </summary>
    void CloseWindows() {
        GTWindow window = NGUITools.FindInParents<GTWindow>(this.gameObject);
        ZalveFen.GTWindowManager.CloseWindow(ref window);
    }
}
