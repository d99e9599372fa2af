/*
 * Runs the main UI for a tower dialogue floor. EnterScene calls the Main_Listen toggles for task
 * border, top menu and mini-map with false. OpenWindow remembers the TowerBattle and requests the
 * tower dialogue window. When that window opens, OpenCallBack stores it, loads a head texture from
 * the pak files and fills the dialogue label from the local type_tower table, using the battle's
 * dialogue type and floor. A second chain, starting in OpenMiWangCallBack, shows a floor record,
 * lets SetLabelDelay animate it, swaps to a reward panel whose tween hands over to SetDelay, and
 * finally returns to the city.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;

public class MainMiWangTowerFight : IMainState
{
    private GTWindow m_window;
    private GTWindow m_miwang_window;

    private UITexture m_head_texture;

    private string m_str_head_texture = "Camera/Panel/Background/Head_Texture";
    private string m_str_dialoge_label = "Camera/Panel/Background/Label_dialoge";

    private string[] m_str_dialoge;

    private TowerBattle m_tower_base;
    private readonly int MaxTowerFloor = 15;

    public MainMiWangTowerFight()
    {

    }

    public void EnterScene(MainManage main)
    {
        // ChangeDialogeText indexes this array with the TowerDialogeType value, which picks both
        // the selected column and the column read back. Type 0 reads begintalk, type 1 reads
        // endtalk, and any other value is out of range. EnterScene therefore has to run before any
        // dialogue text is set.
        m_str_dialoge = new string[2];
        m_str_dialoge[0] = "begintalk";
        m_str_dialoge[1] = "endtalk";
        if (main != null && main.MainUiObj != null)
        {
            Main_Listen main_Listen = main.Main_Listen;
            main_Listen.HiddenTaskBorder(false);
            main_Listen.HiddenTopMenu(false);
            main_Listen.HiddenMiniMap(false);
        }
    }

    public void OpenWindow(TowerBattle battle)
    {
        m_tower_base = battle;
        GTScene scene = FTCharacterManager.GetManager().GetScene() as GTScene;
        GTWindowManager.OpenWindow(scene, "ui/scene_tower/UI_Dialoge_Tower", GTWindow.WindowLayer.Window, typeof(FTWindowRune), OpenCallBack);
    }

    private void OpenCallBack(GTWindow window)
    {
        m_window = window;
        FTWindowRune rune = window as FTWindowRune;
        rune.m_close_window = CloseWindow;

        Transform t_head_texture = m_window.transform.Find(m_str_head_texture);
        m_head_texture = t_head_texture.GetComponent<UITexture>();

        string path = "icon/" + 102 + ".png";
        // If the pak manager or the texture is missing, the method returns early, so the dialogue
        // text is not filled either.
        if (PakFileManager.getInstance() == null)
        {
            /// error
            return;
        }
        Texture2D tex = PakFileManager.getInstance().getTextureFromPak(path);
        if (tex == null)
        {
            return;
        }
        
        m_head_texture.mainTexture = tex;

        if (m_tower_base == null)
        {
            return;
        }
        ChangeDialogeText(m_tower_base.TowerDialoge_Type, m_tower_base.FloorNum);
    }

    public void ChangeDialogeText(TowerDialogeType type, int floor)
    {
        if (m_window == null)
        {
            /// error
            return;
        }
        localItem item = null;
        // For example, type 1 on floor 3 builds: select endtalk from type_tower where towertype =
        // 0 and towertier = 3;
        string content = "select " + m_str_dialoge[(int)type] + " from type_tower where towertype = 0 and towertier = " + floor + ";";
        string temp = FTFunctionClass.ReadLocalTableStr(content, ref item, m_str_dialoge[(int)type]);
        FTFunctionClass.ChangeLabeText(m_window.transform, m_str_dialoge_label, temp);

        // The item handed back through the ref parameter is closed once the label text has been
        // set.
        if (item != null)
        {
            item.close();
        }
    }

    private void CloseWindow(GTWindow window)
    {
        GTScene scene = FTCharacterManager.GetManager().GetScene();
    }

    private void OpenMiWangCallBack(GTWindow window)
    {
        m_miwang_window = window;

        FTCharacterManager.GetManager().MoveTarget.SetActive(false);
        FTFunctionClass.ChangeLabeText(window.transform, "Camera/Background/Label_Name", FTPlayerLocal.roleInfo.m_Name);
        localItem p_item = null;
        string str_content = "select headicon from type_profession where id = " + FTPlayerLocal.roleInfo.m_profession + ";";

        string str_head_icon = FTFunctionClass.ReadLocalTableStr(str_content, ref p_item, "headicon");

        FTFunctionClass.ChangeTexture(window.transform, "Camera/Background/Texture/Texture_Head", str_head_icon);

        FTFunctionClass.SetVisible(window.transform, "Camera/PanelRecord", true);
        FTFunctionClass.SetVisible(window.transform, "Camera/PanelRecord/Background", true);
        // This reads m_tower_base, so OpenWindow must have run first. Floors below 15 show the
        // normal record with a numbered sprite; floor 7, for example, uses floor_nor_7. Floor 15
        // and above raise the group by 92 and also show the best-record panel.
        if (m_tower_base.FloorNum < MaxTowerFloor)
        {
            Transform t_group = window.transform.Find("Camera/PanelRecord/PanelRecordNor/AnchorCenter/Group");
            t_group.localPosition = Vector3.zero;
            string str_text = "floor_nor_" + m_tower_base.FloorNum;
            FTFunctionClass.ChangeSprite(t_group, "Sprite/change/Sprite_Floor", str_text);
            FTFunctionClass.SetVisible(window.transform, "Camera/PanelRecord/PanelRecordNor", true);
        }
        else
        {
            Transform t_group = window.transform.Find("Camera/PanelRecord/PanelRecordNor/AnchorCenter/Group");
            t_group.localPosition = new Vector3(0, 92, 0);
            FTFunctionClass.SetVisible(window.transform, "Camera/PanelRecord/PanelRecordNor", true);
            FTFunctionClass.SetVisible(window.transform, "Camera/PanelRecord/PanelRecordBest", true);
        }

        // m_current is the last SetLabelDelay to run Awake. The record animation starts, and
        // TimeFinished follows, only if one exists.
        if (SetLabelDelay.m_current != null)
        {
            SetLabelDelay.m_current.m_on_finished = TimeFinished;
            SetLabelDelay.m_current.StartPlay();
        }
    }

    private void TimeFinished(SetLabelDelay obj)
    {
        if (m_miwang_window == null)
        {
            return;
        }
        FTFunctionClass.SetVisible(m_miwang_window.transform, "Camera/PanelRecord", false);

        Transform t = FTFunctionClass.SetVisible(m_miwang_window.transform, "Camera/PanelReward", true);

        TweenPosition tw_p = t.GetComponent<TweenPosition>();
        tw_p.onFinished = AwardPostionFinished;        
    }

    private void AwardPostionFinished(UITweener tween)
    {
        // Replays reward tweens with suffixes up to 11; SetDelay calls AwardFinished when the
        // tween with suffix 11 ends its flip-back.
        SetDelay.m_current.StartPlay(11);
        SetDelay.m_current.m_on_finished = AwardFinished;
    }

    private void AwardFinished(SetDelay current)
    {
        FTFunctionClass.SetVisible(m_miwang_window.transform, "Camera/PanelReward", false);
        FTCharacterManager.GetManager().ReturnCity(false);
    }
}
