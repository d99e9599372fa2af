/*
 * Lazily created singleton that builds the loading screen for a scene change and keeps the latest
 * one as LoadingBase, which the scene listeners read to drive and close it. CreateLoadingByIntent
 * maps a null intent to the start splash and maps an FTSceneMain.Intent through its scene name;
 * CreateLoadingByType does the construction. It also holds the label-text helper that the tip
 * display uses.
 */
using ZalveFen;
using UnityEngine;
using FallenTitan;

public class LoadingFactory
{
    public enum LoadingType
    {
        DungeonType = 0,
        CityType,
        DownloadType,
        StartType,
        /// <summary>
        /// No case below handles NoneType, so it falls to the default city screen.
        /// </summary>
        NoneType,
    }

    private static LoadingFactory m_instance = null;
    /// <summary>
    /// Replaced on every successful Create call; left unchanged when CreateLoadingByIntent returns
    /// null.
    /// </summary>
    private LoadingBase m_loading_base = null;
    /// <summary>
    /// 当前加载的界面
    /// </summary>
    public LoadingBase LoadingBase
    {
        get
        {
            return m_loading_base;
        }
    }

    public LoadingFactory()
    { }

    public static LoadingFactory GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new LoadingFactory();
        }

        return m_instance;
    }

    /// <summary>
    /// 创建对应的加载用的类
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public LoadingBase CreateLoadingByType(LoadingType type)
    {
        // Each subclass constructor runs Init, so the returned object already has its paths set.
        switch (type)
        {
            case LoadingType.CityType:
                m_loading_base = new LoadingCity();
                break;

            case LoadingType.DungeonType:
                m_loading_base = new LoadingDungeon();
                break;

            case LoadingType.DownloadType:
                m_loading_base = new LoadingDownload();
                break;

            case LoadingType.StartType:
                m_loading_base = new LoadingStart();
                break;

            default:
                m_loading_base = new LoadingCity();
                break;
        }

        return m_loading_base;
    }

    /// <summary>
    /// 当前加载的场景名字
    /// </summary>
    /// <param name="scene_name"></param>
    /// <returns></returns>
    public LoadingBase CreateLoadingBySceneName(string scene_name)
    {
        // 配置界面加载类型
        LoadingType type = LoadingType.NoneType;
        if (string.IsNullOrEmpty(scene_name))
        {
            type = LoadingType.CityType;
        }
        else
        {
            // Every non-empty name gives the dungeon screen, city scenes included. For a name
            // containing City, the city id is stored in ChooseFBModel.FBId, which OpenWindow later
            // uses to pick textures.
            type = LoadingType.DungeonType;

            int city_id = 0;

            if (scene_name.Contains("City"))
            {
                city_id = FTWorldInformation.Instance().GetCityId(scene_name);
                ChooseFBModel.FBId = city_id; 
            }
        }

        // 创建加载界面 通过类型
        LoadingBase loading = CreateLoadingByType(type);

        // 生成对应的参数
        if (loading != null)
        {
            // Read by GTListenerWithLoading.LoadSceneEnd to tell City scenes from others.
            loading.m_scene_name = scene_name;
        }
        return loading;
    }

    /// <summary>
    /// 通过设定的参数 生成读取对象
    /// </summary>
    /// <param name="intent"></param>
    /// <returns></returns>
    public LoadingBase CreateLoadingByIntent(object intent)
    {
        if (intent == null)
        {
            return CreateLoadingByType(LoadingType.StartType);
        }

        FTSceneMain.Intent into = intent as FTSceneMain.Intent;
        if (into == null)
        {
            Helper.Log("the intent type is different");
            return null;
        }

        return CreateLoadingBySceneName(into.sceneId);
    }

    /// <summary>
    /// 改变 ui text 的值
    /// </summary>
    /// <param name="root"></param>
    /// <param name="path"></param>
    /// <param name="txt"></param>
    /// <returns></returns>
    public UILabel ChangeLabeText(Transform root, string path, string txt)
    {
        if (root == null)
        {
            return null;
        }

        // Returns null at the first missing piece (root, child or UILabel) and otherwise the
        // updated label.
        Transform sub = root.Find(path);
        if (sub == null)
        {
            return null;
        }

        UILabel label = sub.GetComponent<UILabel>();
        if (label == null)
        {
            return null;
        }

        label.text = txt;
        label.MarkAsChangedLite();
        return label;
    }
}
