/*
 * On entry, if a listener is present, calls the chat, task-border and top-menu toggles with true
 * and makes itself the manager's current state.
 */
using UnityEngine;

public class MainScene : IMainState
{

    public MainScene()
    {

    }

    public void EnterScene(MainManage main)
    {
        if (main != null && main.Main_Listen != null)
        {
            main.Main_Listen.HiddenChat(true);
            main.Main_Listen.HiddenTaskBorder(true);
            main.Main_Listen.HiddenTopMenu(true);
            main.m_state = this;
        }
    }
}
