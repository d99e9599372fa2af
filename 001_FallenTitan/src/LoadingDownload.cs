/*
 * Loading screen shown during resource downloads, with its own window, progress bar and tip label
 * paths.
 */
using ZalveFen;
using UnityEngine;

public class LoadingDownload : LoadingBase
{
    public LoadingDownload()
    {
        m_type = LoadingFactory.LoadingType.DownloadType;
        Init();
    }

    // 初始化的数据
    public override void Init()
    {
        base.Init();
        m_ui_path = "ui/download_loading/ui";
        m_loading_sprite_path = "Camera/Panel/Anchor_bottom/Background/progress";
        m_tip_label_path = "Camera/Panel/Anchor_bottom/Background/tip";
    }

    /// <summary>
    /// 重载 修改某些在window上进行的操作
    /// </summary>
    /// <param name="scene"></param>
    /// <returns></returns>
    public override GTWindow OpenWindow(GTScene scene)
    {
        // Unlike the base class, this skips the null-scene check, the progress sprite lookup, the
        // dungeon textures and Enable. Progress therefore comes only from UpdateStep(float), which
        // finds the sprite itself.
        if (string.IsNullOrEmpty(m_ui_path))
        {
            Helper.Log("not override the Init()");
            return null;
        }

        if (m_win != null)
        {
            GameObject.Destroy(m_win);
            m_win = null;
        }

        m_win = GTWindowManager.LoadWindowFromResources(scene, m_ui_path, GTWindow.WindowLayer.Loading, typeof(GTWindow), true);
        if (m_win == null)
        {
            Helper.Log("failed load the " + m_ui_path);
            return null;
        }

        // 显示加载的信息
        LoadDungeonTips();
        DisplayRandTips();
        return m_win;
    }
}
