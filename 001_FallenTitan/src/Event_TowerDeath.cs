/*
 * Runs the death dialog shown during battle. It lays out its buttons by mode and registers with
 * the tower and 3v3 models so their replies reach the handlers below. It then counts down ten
 * seconds before closing itself and leaving the tower battle. Type 1 is the 3v3 path, where
 * revival goes straight to the logic client and the leave button is hidden; Start turns any other
 * value into 0, the tower path, which goes through the tower model. SetType must run before Start,
 * which reads Type once for the layout.
 */
using UnityEngine;
using System.Collections;
using PBMessage;

public class Event_TowerDeath : MonoBehaviour {
    BaseModel towerModel;
    static Event_TowerDeath m_instance;

    private PK3V3_Model _PK3V3_Model;

    private int Type = 0;

    private Transform btnGiveUp;
    private Transform btnRelive;

    private Event_TowerDeath() {
        m_instance = this;
    }
    public static Event_TowerDeath getinstance() {
        if (m_instance == null) {
            m_instance = new Event_TowerDeath();
        }
        return m_instance;
    }
    void Start() {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        if (Type != 1) {
            Type = 0;
        }

        GTScene mainScene = FTSceneManager.GetManager().getMainScene();
        // The main scene's TimeOrFlooNum object is shown only when Type is not 1; in mode 1 its
        // state is left as it was.
        GameObject game_obj = mainScene.transform.Find("ui/Camera/Panel/TimeOrFlooNum").gameObject;
        if (Type != 1) {
            game_obj.SetActive(true);
        }

        _PK3V3_Model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_PK3V3) as PK3V3_Model;
        if (_PK3V3_Model != null) {
            _PK3V3_Model.RegisterViewObject("PK3V3ReliveReturn", gameObject);
        }

        btnGiveUp = transform.Find("Camera/Anchor/Panel/dead/ButtonLeave");
        btnRelive = transform.Find("Camera/Anchor/Panel/dead/Image Button");
        if (btnGiveUp != null && btnRelive != null) {
            // Mode 1 hides the leave button and puts the relive button at x = -10; otherwise both
            // are shown with relive at x = 127. Only x changes.
            if (Type == 1) {
                btnGiveUp.gameObject.SetActive(false);
                btnRelive.localPosition = new Vector3(-10, btnRelive.localPosition.y, btnRelive.localPosition.z);
            }

            else {
                btnGiveUp.gameObject.SetActive(true);
                btnRelive.localPosition = new Vector3(127, btnRelive.localPosition.y, btnRelive.localPosition.z);
            }
        }

        ModelManager.GetModelManager();
        towerModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Tower);
        // The registered name matches the towerRelieveResult handler. There is no null check here,
        // so the tower model must exist.
        towerModel.RegisterViewObject("towerRelieveResult", gameObject);
        StartCoroutine(TimerCount());
    }
    public void SetType(int t) {
        this.Type = t;
    }

    IEnumerator TimerCount() {
        Transform find_sprite = transform.Find("Camera/Anchor/Sprite digital");
        UISprite digital_sprite = null;
        if (find_sprite != null) {
            digital_sprite = find_sprite.GetComponent<UISprite>();
        }
        int i = 0;
        // Shows zhandou-9 down to zhandou-0, one per second. After the tenth wait (i = 9) it
        // closes the window and, if the battle is a TowerBattle, exits the death tower.
        while (i < 10) {
            digital_sprite.spriteName = "zhandou-" + (9 - i).ToString();
            yield return new WaitForSeconds(1);
            if (i == 9) {
                closewindow();
                TowerBattle tower_battle = BattleBase.singleton() as TowerBattle;
                if (tower_battle != null) {
                    tower_battle.ExitDeathTower();
                }
            }
            i++;
        }
    }

    //关闭当前窗口
    public void closewindow() {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/CloseWindow.mp3"));
        GTWindow curWindow = NGUITools.FindInParents<GTWindow>(gameObject);
        if (curWindow != null) {
            ZalveFen.GTWindowManager.CloseWindow(ref curWindow);
        }
    }
    //发送复活请求
    void sendToReliveRequest() {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        // Mode 1 sends an empty 3v3 relive message to the logic client and skips the tower model;
        // otherwise the tower model gets reliveRequest with no argument.
        if (Type == 1) {
            FallenTitan.FTGameClient Client = FallenTitan.FTClientManager.GetManager().GetClient(FallenTitan.FTClientManager.ClientId.Logic);
            Client.SendMessageEmpty((int)GameMessage.GM_REQUEST_3V3RELIVE);
            return;
        }
        if (towerModel != null) {
            towerModel.notifyfunction("reliveRequest", null);
        }
    }
    //得到复活结果
    void towerRelieveResult(GM_TowerRelive result) {
        // The window closes whatever the outcome. A non-zero code selects a localized key by
        // number, e.g. result 3 looks up "relieve result 3"; zero lifts the gray screen.
        closewindow();
        if (result.result != 0) {
            PromptMessage.GetInterface().notifyOneEvent(Vector3.zero, Localization.Localize("relieve result " + result.result));
        
        } else {
            FightSceneUI.singleton().setScreenGray(false);
        }
    }
    void PK3V3ReliveReturn(GM_3v3ReliveReturn ReturnInfo) {
        // Only result 1 shows the Boss_FB_Resur text as a flying label under Camera/Anchor/Panel.
        if (ReturnInfo.result == 1) {
            string str = Localization.Localize("Boss_FB_Resur");
            Transform Father = this.gameObject.transform.Find("Camera/Anchor/Panel");
            if (Father != null) {
                FlyWordCache m_script = PublicFunc.AddFlySpriteAndLabel(str, Father.transform, this.gameObject.transform);
                m_script.PrepareFly();
            }
        }
    }
    void LeaveTower() {
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        // The shared tower flag is cleared before the window closes and the player is sent back to
        // the city.
        GameGo_manage.GetInstance().is_tower_fb = false;

        GTWindow curWindow = NGUITools.FindInParents<GTWindow>(gameObject);
        if (curWindow != null) {
            ZalveFen.GTWindowManager.CloseWindow(ref curWindow);
        }
        FallenTitan.FTCharacterManager.GetManager().ReturnCity(false);
        ShowMaterialProperyDialog.getInstance().close();
    }
}
