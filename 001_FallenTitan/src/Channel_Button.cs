/*
 * Switches the chat channel when a channel tab is clicked. After a click sound it refuses a
 * Society tab unless the player is in a union and a Team tab unless the player has a team, showing
 * a localized prompt. Otherwise the choice is written to ChannelManage and passed to the parent
 * MainChat_Listen.
 */
using UnityEngine;
using PBMessage;

public class Channel_Button : MonoBehaviour {
	public ChannelType channelType;  // 当前按钮所代表的频道类型

    MainChat_Listen main_chat_listen; // 主聊天界面
	// Use this for initialization
	void Start () {
        // The tab has to sit under a MainChat_Listen, because OnClick calls it on every path.
        main_chat_listen = NGUITools.FindInParents<MainChat_Listen>(gameObject);
        if (main_chat_listen == null)
		{
			Helper.LogError ("Channel_Button.cs main_chat_listen is null");
		}
	}

    // 按钮按下后的回调函数
	void OnClick()
	{
        StartCoroutine(AudioManager.singleton().playEff("uieffect/OpenWindow.mp3"));
        if (channelType == ChannelType.Society && !is_OpenUnionChannel())
        {
            // setNowChannelState still runs when the tab is refused, with ChannelManage.Id left
            // unchanged.
            main_chat_listen.setNowChannelState();
            PromptMessage.GetInterface().notifyOneEvent(UnityEngine.Vector3.zero, Localization.Localize("chat send error 9"));
            return;
        }
        if (channelType == ChannelType.Team && !is_JoinTeam())
        {
            main_chat_listen.setNowChannelState();
            PromptMessage.GetInterface().notifyOneEvent(UnityEngine.Vector3.zero, Localization.Localize("chat send error 10"));
            return;
        }
        ChannelManage.GetInterface().Id = channelType;
        main_chat_listen.setChatChannel(channelType);
        main_chat_listen.setNowChannelState();

	}

    bool is_OpenUnionChannel()
    {
        UnionsModel model = ModelManager.GetModelManager().GetModelByName(Model_Type.Model_Union) as UnionsModel;
        // If the union model is missing, the player counts as not being in a union.
        if (model == null)
        {
            return false;
        }
        bool is_union = model.getAmIInUnion();
        return is_union;

    }

    bool is_JoinTeam()
    {
        bool is_team = false;
        if (TeamSystem_TeamList.GetInstance().MyTeamInfo != null)
        {
            is_team = true;
        }
        return is_team;
    }
}
