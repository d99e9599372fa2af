/*
 * Holds one lazily created MainManage that carries the main UI GameObject and the current
 * IMainState; battles set MainUiObj, assign a state and call its EnterScene with this manager.
 * Main_Listen yields null until MainUiObj is set.
 */
using UnityEngine;
using ZalveFen;
using FallenTitan;

public interface IMainState
{
    void EnterScene(MainManage main);
}

public class MainManage
{
    private static MainManage m_Instance;
    private GameObject m_main_ui;

    public IMainState m_state;

    public MainManage()
    {


    }

    public static MainManage GetInstance()
    {
        if (m_Instance == null)
        {
            m_Instance = new MainManage();
        }
        return m_Instance;
    }

    public Main_Listen Main_Listen
    {
        get
        {
            if (m_main_ui != null)
            {
                return m_main_ui.GetComponent<Main_Listen>();
            }
            return null;
        }
    }

    public GameObject MainUiObj
    {
        get { return m_main_ui; }
        set
        {
            m_main_ui = value;
        }
    }
}
