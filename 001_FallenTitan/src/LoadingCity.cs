/*
 * Loading screen for city scenes, using the same window, progress bar and tip label paths as the
 * dungeon screen but showing no team.
 */
using ZalveFen;
using UnityEngine;
using FallenTitan;

public class LoadingCity : LoadingBase
{
    public LoadingCity()
    {
        m_type = LoadingFactory.LoadingType.CityType;
        Init();
    }

    // 初始化的数据
    public override void Init()
    {
        base.Init();
        m_ui_path = "ui/scene_dungeon_loading/ui1";
        m_loading_sprite_path = "Camera/Anchor_down/panel_info/progress_bar/progress";
        m_tip_label_path = "Camera/Anchor_down/panel_info/tip";
    }
}
