/*
 * Client side of the daily activeness feature. It registers handlers for three server replies on
 * the logic client, sends the open and login requests, and passes decoded replies to views
 * registered under "UpdateResult" or "UpdateBoxResult". It also loads two static local config
 * tables on first use: type_activevalue keyed by id, and type_activecopy as a list of box
 * thresholds. The UI classes read both through the static getters. Opening the window shows a
 * loading wait keyed "activeness_send_ms" and sends the open request; a non-null return reply
 * stops that wait. The box copy count carried by a FinishOne reply is stored and pushed to the
 * guidance badge of the activeness entry.
 */
using System.Collections.Generic;
using UnityEngine;
using ZalveFen;
using FallenTitan;

public class ActivenessModel : BaseModel
{
	/// <summary>
	/// Shared by all instances and filled once from local config on first use. Keys are the table's
	/// id column.
	/// </summary>
	private static Dictionary<int, Ctype_activevalue> m_type_activevalue;
	/// <summary>
	/// Box thresholds in table row order. UI_Activeness indexes into this list by box position.
	/// </summary>
	private static List<int> m_type_activecopy;

	/// <summary>
	/// Last known box copy count. It keeps its value when RequestShowCorMark is called with -1.
	/// </summary>
	private int m_boxCopyCount;

	public ActivenessModel() : base (Model_Type.Model_Activeness)
	{
	
	}

	/// <summary>
	/// The same array is passed to register and unregister, so both calls cover exactly these
	/// commands.
	/// </summary>
	private static int[] COMMANDS = 
	{
		(int)GameMessage.GM_Activeness_Return,
		(int)GameMessage.GM_Activeness_BoxReturn,
		(int)GameMessage.GM_Activeness_FinishOne
	};

	private void Start()
	{
		base.Start();

		initNetwork();

		// Hooks the NPG_ACTIVE entry button only after the network handlers have been registered.
		UIMain.getInstance().registerButtonClick(SYSTEM_UNLOCK_LIST.NPG_ACTIVE, OpenActivenessWindow);
	}

	public void OpenActivenessWindow()
	{
		GTScene scene = GTSceneManager.GetManager().GetCurrentScene();
		// ShowActivenessWindow is passed as the callback, and that callback is what sends the data
		// request.
		GTWindowManager.OpenWindow(scene, "ui/scene_activeness/activeness", GTWindow.WindowLayer.SubWindow, typeof(FTWindowActiveness), ShowActivenessWindow);
	}

	private void ShowActivenessWindow(GTWindow ui)
	{
		#region 联网显示
		// This key must match the one stopped in ProcessReturn, FTWindowActiveness and UI_Jump, or
		// the loading indicator is never cleared.
		Wait.showLoad("activeness_send_ms");

        RequestInform();
		#endregion
	}

	public override void OnPlayerLogin()
	{
		// Asks for the box copy count at login so the entry badge can be set before the window is
		// ever opened.
		RequestBoxCopyCount();
	}

	public override void OnPlayerLogout()
	{
		UnRegisterMsg();
	}

	public override void initNetwork()
	{
		RegisterMsg();
	}

	private void OnDestroy()
	{
		UnRegisterMsg();
	}

	private void RegisterMsg()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

		// When the logic client does not exist yet, no handler is registered and nothing here
		// retries.
		if (client != null)
		{
			client.RegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
	}

	private void UnRegisterMsg()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

		if (client != null)
		{
			client.UnRegisterMessageHandler(COMMANDS, OnRecvMessage);
		}
	}

	private void OnRecvMessage(FTGameClient client, GTNetPacket packet)
	{
		// Commands outside the three cases are ignored.
		switch ((GameMessage)packet.command)
		{
			case GameMessage.GM_Activeness_Return :
				ProcessReturn(packet);
				break;

			case GameMessage.GM_Activeness_BoxReturn:
				ProcessBoxReturn(packet);
				break;

			case GameMessage.GM_Activeness_FinishOne:
				ProcessFinishOne(packet);
				break;
		}
	}

	private void ProcessReturn(GTNetPacket packet)
	{
		// The return reply is decoded as GM_Activeness_Request. The wait stops only when decoding
		// yields a non-null message.
		PBMessage.GM_Activeness_Request pdata = FTGameClient.DeserializeProtoBuf<PBMessage.GM_Activeness_Request>(packet);

		if (pdata != null)
		{
			updateView("UpdateResult", pdata);
			Wait.stopWait("activeness_send_ms");
		}
	}

	private void ProcessBoxReturn(GTNetPacket packet)
	{
		PBMessage.GM_Activeness_OpenBox pdata = FTGameClient.DeserializeProtoBuf<PBMessage.GM_Activeness_OpenBox>(packet);

		if (pdata != null)
		{
			updateView("UpdateBoxResult", pdata);
		}
	}

	private void ProcessFinishOne(GTNetPacket packet)
	{
		PBMessage.GM_FinishOne pdata = FTGameClient.DeserializeProtoBuf<PBMessage.GM_FinishOne>(packet);

		if (pdata != null)
		{
			int boxCopyCount = pdata.boxCopyCount;
			RequestShowCorMark(boxCopyCount);
		}
	}

	/// <summary>
	/// A value of -1 leaves the stored count unchanged and only re-sends it to the badge. For
	/// example, with 2 stored, a call with -1 shows 2, while a call with 0 stores and shows 0.
	/// </summary>
	public void RequestShowCorMark(int boxCopyCount)
	{
		if (boxCopyCount != -1)
		{
			m_boxCopyCount = boxCopyCount;
		}

		NewGuidanceManage.GetInterface().nofitySetFunctionNumber(SYSTEM_UNLOCK_LIST.NPG_ACTIVE, m_boxCopyCount);
	}

	public void RequestInform()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

		// Nothing is sent when the logic client is missing.
		if (client != null)
		{
			client.SendMessageEmpty((int)GameMessage.GM_Activeness_Open);
		}
	}

	public void RequestBoxCopyCount()
	{
		FTGameClient client = FTClientManager.GetManager().GetClient(FTClientManager.ClientId.Logic);

		if (client != null)
		{
			client.SendMessageEmpty((int)GameMessage.GM_Activeness_Login_Request);
		}
	}

	/// <summary>
	/// Sums m_activevalue over ids 1 to Count, so it relies on table ids running contiguously from
	/// 1; a gap makes the dictionary lookup throw. For example, three rows worth 10, 20 and 30 give
	/// 60.
	/// </summary>
	public static int GetTotalDegree()
	{
		if (m_type_activevalue == null)
		{
			Read_type_activevalue();
		}

		int degree = 0;

		for (int i = 1; i <= m_type_activevalue.Count; i++) 
		{
			Ctype_activevalue temp = m_type_activevalue[i];
			int activevalue = temp.m_activevalue;

			degree += activevalue;
		}

		return degree;
	}

	/// <summary>
	/// Throws KeyNotFoundException for an id not in the table. Callers pass server item indexes and
	/// parsed clone names straight in.
	/// </summary>
	public static Ctype_activevalue GetLocalActive(int id)
	{
		if (m_type_activevalue == null)
		{
			Read_type_activevalue();
		}

		Ctype_activevalue activevalue = m_type_activevalue[id];

		return activevalue;
	}

	/// <summary>
	/// Rows are read until read() returns false. A missing column falls back to 0 or "unknow".
	/// </summary>
	private static void Read_type_activevalue()
	{
		if (m_type_activevalue == null)
		{
			m_type_activevalue = new Dictionary<int, Ctype_activevalue>();

			localItem item = null;
			
			string sql = "select * from type_activevalue;";
			
			bool re = LocalConifg.getInstance().getLocalItem(sql, out item);
			
			while (re && item != null && item.read())
			{
				Ctype_activevalue info = new Ctype_activevalue();
				
				info.m_id = item.getByColumnName("id", 0);
				info.m_name = item.getByColumnName("name", "unknow");
				info.m_activecondition = item.getByColumnName("activecondition", "unknow");
				info.m_activeenum = item.getByColumnName("activeenum", 0);
				info.m_activevalue = item.getByColumnName("activevalue", 0);
				info.m_activeremark = item.getByColumnName("activeremark", "unknow");
				info.m_openlevel = item.getByColumnName("openlevel", 0);
				info.m_openremark = item.getByColumnName("openremark", "unknow");
				info.m_guidetype = item.getByColumnName("guidetype", 0);
				info.m_guideid = item.getByColumnName("guideid", 0);

				info.m_activevalue = item.getByColumnName("activevalue", 0);
				info.m_enumvalue = item.getByColumnName("enumvalue", 0);

				// On a repeated id, the first row read is kept.
				if (!m_type_activevalue.ContainsKey(info.m_id))
				{
					m_type_activevalue.Add(info.m_id, info);
				}
			}
		}
	}

	/// <summary>
	/// Loads once and then returns the same list instance every time, so callers must not change
	/// it. If the query fails, the empty list is cached and never re-read.
	/// </summary>
	public static List<int> GetLocalBoxCondition()
	{
		if (m_type_activecopy != null)
		{
			return m_type_activecopy;
		}
		else
		{
			m_type_activecopy = new List<int>();

			localItem item = null;
			
			string sql = "select * from type_activecopy;";
			
			bool re = LocalConifg.getInstance().getLocalItem(sql, out item);

			int activevalue = 0;

			while (re && item != null && item.read())
			{
				activevalue = item.getByColumnName("activevalue", 0);

				m_type_activecopy.Add(activevalue);
			}

			return m_type_activecopy;
		}
	}
}

/// <summary>
/// Plain holder for one type_activevalue row, filled by Read_type_activevalue.
/// </summary>
public class Ctype_activevalue
{
	public int m_id;
	public string m_name;
	public string m_activecondition;
	public int m_activeenum;
	public int m_activevalue;
	public string m_activeremark;
	public int m_openlevel;
	public string m_openremark;
	public int m_guidetype;
	public int m_guideid;
	public int m_enumvalue;
}
