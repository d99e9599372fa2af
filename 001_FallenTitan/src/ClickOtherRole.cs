/*
 * Shows or hides a per-player trade button in the top UI when another player's object is selected,
 * and opens that player's profile when the button is clicked. A single lazily created instance
 * keeps the last selected transform, its parsed id and the last shown button between calls.
 * Because of this, the hide path works on the player stored by an earlier show call rather than on
 * the root it is given.
 */
using FallenTitan;
using System;
using System.Collections.Generic;
using UnityEngine;

public class ClickOtherRole 
{
    private static ClickOtherRole m_current;
    private Transform m_select_player;
    private int m_select_playerID;
    private Transform m_view_transform;//记录实例化按钮动画的实例化对象，用来在其他地方将其隐藏。
    private string m_path;
    private static Dictionary<string, int> tz;
    public static ClickOtherRole GetInstance()
    {
        if (m_current == null)
        {
            // Created on the first GetInstance call and reused after that.
            m_current = new ClickOtherRole();
        }
        return m_current;
    }
    /// <summary>
    /// 实现栏目的显示与隐藏
    /// </summary>
    /// <param name="root"></param>
    /// <param name="is_visible"></param>
    public void SetButtonVisible(Transform root, bool is_visible)
    {
        // A button from an earlier call is hidden first, so it disappears even when this call
        // returns early below.
        if (m_view_transform != null)
        {
            m_view_transform.gameObject.SetActive(false);
        }
        try
        {
            // Nothing is shown or hidden while a battle object exists.
            if (BattleBase.singleton() != null)
            {
                return;
            }
            if (root == null)
            {
                return;
            }
            
            // The id parsed from the root's name picks the button path; for example, 7 gives
            // ".../TopUi_CT_Player_7/Button_Trade".
            int temp = FTFunctionClass.GetSubString(root.name, ' ');
            m_path = "FTSceneMain/ui/Camera/FightUi/TopShowManager/TopUi_CT_Player_" + temp + "/Button_Trade";
			// The selection only changes for a non-negative id; otherwise the previous player and
			// id stay stored.
			if (temp >= 0)
			{
            	m_select_player = root;
            	m_select_playerID = temp;
			}
            if (is_visible)
            {
                // In the room whose first id equals this value, the button is never shown.
                if (FTGameScene.m_current_instance.attribute.firstRoomId != "XX-jdzd")
                {
                    m_view_transform = FTFunctionClass.SetVisible(root.parent.parent, m_path, is_visible);
                    if (m_view_transform != null)
                    {
                        // Clicks go to OnButtonClick, which opens the profile for the stored id.
                        UIEventListener.Get(m_view_transform.gameObject).onClick = new UIEventListener.VoidDelegate(OnButtonClick);
                    }
                }
            }
            else
            {
                // Hiding searches under the stored player's grandparent, not under root's.
                m_view_transform = FTFunctionClass.SetVisible(m_select_player.parent.parent, m_path, is_visible);
            }
        }
        catch (Exception ex)
        {
            // Any exception is logged and swallowed, so the caller never sees it.
            Debug.LogException(ex);
        }
    }

    private void OnButtonClick(GameObject obj)
    {

        switch (obj.name)
        {
            case "Button_Trade":
                // Only the trade button reacts: it hides itself and opens the profile for the id
                // stored at selection time.
                obj.SetActive(false);
                ViewProfileManager.GetInstance().OpenViewProfileUI(m_select_playerID);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 打开信息查看界面
    /// </summary>
    /// <param name="player_id">玩家ID</param>
    void OpenViewInfoWindow(int player_id)
    {
        // If no profile model is registered, no window opens; otherwise the id is pushed into the
        // model before the window is opened.
        BaseModel viewProfileModel = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_ViewProfile);
        if (viewProfileModel == null)
        {
            return;
        }
        viewProfileModel.notifyfunction("SetPlayerID",player_id);
        GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
        GTWindowManager.OpenWindow(scene, "ui/scene_view_profile/ui",
                    GTWindow.WindowLayer.SubWindow, typeof(FTWindowViewProfile), OnpenCallBack);
    }

    void OnpenCallBack(GTWindow window)
    {
        // Runs once the profile window is open, and hides the movement target marker.
        FTCharacterManager.GetManager().MoveTarget.SetActive(false);
    }
}
