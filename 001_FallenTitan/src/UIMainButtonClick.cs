/*
 * NGUI click handler for a main-screen button: it forwards the editor-set button type to UIMain
 * and, when a callback ran, calls Main_Listen's HiddenChat and HiddenMaxW except for the listed
 * types, then plays the open-window sound for every type but backpack and equipment.
 */
using UnityEngine;
using ZalveFen;

/**
 *mian主界面上的按钮点击,点击这些按钮后就转到相应的界面如:背包好友 设置等
 */
public class UIMainButtonClick : MonoBehaviour
{
    // 这个变量不用赋值，在编辑器里配置，选择是哪一个按钮
    public SYSTEM_UNLOCK_LIST m_ButtonType;
    private Main_Listen main_list;
    // Use this for initialization
    void Start()
    {

    }

    /**
     *点击主界面上的按钮，调用主界面的相应的按钮事件
     */
    public void OnClick()
    {
        // 如果是在跨服副本中，所有显示的按钮和相关的信息都要失效
        if (ChannelManage.GetInterface().is_endFb)
        {
            return;
        }
        if (main_list == null)
        {
            // The parent Main_Listen is found on the first click and cached for later ones.
            main_list = NGUITools.FindInParents<Main_Listen>(this.gameObject);
        }

        bool is_notice = UIMain.getInstance().notifyButtonClick(m_ButtonType);

        if (is_notice && m_ButtonType != SYSTEM_UNLOCK_LIST.NPG_CHAT) // 发起聊天按钮和主UI上的十个按钮是互斥的
        {
            main_list.HiddenChat();
        }

        if (is_notice && m_ButtonType != SYSTEM_UNLOCK_LIST.NPG_WELFAREACTIVITY && m_ButtonType != SYSTEM_UNLOCK_LIST.NPG_HALL)
        {
            main_list.HiddenMaxW();
        }

        if (m_ButtonType != SYSTEM_UNLOCK_LIST.NPG_BACKPACK && m_ButtonType != SYSTEM_UNLOCK_LIST.NPG_EQUIP)
            StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
    }
}
