/*
 * A lazily created singleton that opens the gem compose window in the current scene. It keeps the
 * goods info passed in so GetGoodsInfo can return it, and it remembers the window handed to the
 * open callback so CloseGemComposeUI can close it. foropengoodswindow adds nothing to GTWindow and
 * serves only as the window type.
 */
using UnityEngine;
using ZalveFen;

public class foropengoodswindow : GTWindow
{
}

public class gemcomposemanager {
    private GTWindow m_win;

    private GoodsInfo m_ObjInfo = new GoodsInfo();
    static private gemcomposemanager m_instance = null;
    static public gemcomposemanager GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new gemcomposemanager();
        }
        return m_instance;
    }
    public void OpenGemComposeUI(GoodsInfo objinfo)
    {
        m_ObjInfo = objinfo;
        string path = "ui/scene_goods_use/gem/gem";
        GTScene scene = ZalveFen.GTSceneManager.GetManager().GetCurrentScene();
        ZalveFen.GTWindowManager.OpenWindow(scene, path, GTWindow.WindowLayer.GrandsonWindow, typeof(foropengoodswindow), SetWindowInfo);
    }
    void SetWindowInfo(GTWindow Win)
    {
        if (Win != null)
            m_win = Win;
    }
    public void CloseGemComposeUI()
    {
        if (m_win != null)
        {
            ZalveFen.GTWindowManager.CloseWindow(ref m_win);
        }
    }

    public GoodsInfo GetGoodsInfo()
    {
        return m_ObjInfo;
    }
}
