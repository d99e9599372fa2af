/*
 * Keeps the scene's mining nodes in step with the server. Add and disappear notifications are
 * registered in Start and removed in OnDestroy, and they create or destroy Mine objects kept by
 * mine id. Start also finds the mining UI listener at "Panel/mining" under the UI camera and
 * passes it to every Mine it creates. If the listener is missing, the error is logged and mines
 * get null, so reaching a node starts no mining.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using FallenTitan;

/// <summary>
/// description: 挖矿总控
/// </summary>
public class MiningManager : MonoBehaviour
{
    private MiningUiListener m_Ui;
    // 挖矿数据
    private Dictionary<long, Mine> m_MineData = new Dictionary<long, Mine>();

    void Start()
    {
        MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_MINE_ADD_NOTIFY, this.addMine);
        MessageRecieveHandle.singleton().RegisterMessageHandler(GameMessage.GM_MINE_DISAPEAR_NOTIFY, this.removeMind);

        Camera uiCam = FTSceneManager.GetManager().getMainScene().getUICamera();
        if (uiCam != null)
        {
            Transform ui = uiCam.transform.Find("Panel/mining");
            if (ui != null)
            {
                m_Ui = ui.GetComponent<MiningUiListener>();
            }
        }

        if (m_Ui == null)
        {
            Helper.LogError("MiningManager error!ui listener is not exists!");
        }
    }

    // Update is called once per frame
    void Update()
    {
    }
	
	private void OnDestroy()
	{
		MessageRecieveHandle.singleton().UnRegisterMessageHandler(GameMessage.GM_MINE_ADD_NOTIFY, this.addMine);
		MessageRecieveHandle.singleton().UnRegisterMessageHandler(GameMessage.GM_MINE_DISAPEAR_NOTIFY, this.removeMind);		
	}

    public void add(PBMessage.GM_Mine data)
    {
        // 解析
        StringBuilder name = new StringBuilder("mine");
        // The object name is "mine" plus the id; for example, 42 gives "mine42".
        name.Append(data.mineId);
        GameObject obj = new GameObject(name.ToString());
        Mine mine = obj.AddComponent<Mine>();
        // The node is parented under the manager before init places it.
        mine.transform.parent = transform;
        mine.init(data, m_Ui);
        // Dictionary.Add throws on a duplicate id, so callers must check first, as addMine does.
        m_MineData.Add(data.mineId, mine); 
    }
	
	private void addMine(FTGameClient client, GTNetPacket packet)
	{
		PBMessage.GM_AddMine data  = FTGameClient.DeserializeProtoBuf<PBMessage.GM_AddMine>(packet);
        for (int i = 0; i != data.mines.Count; ++i)
        {
			// Ids already present are skipped, so a repeated notification never creates a second
			// node.
			if ( !m_MineData.ContainsKey(data.mines[i].mineId) ) 
			{
				this.add(data.mines[i]);
			}
        }			
	}
	
	private void removeMind(FTGameClient client, GTNetPacket packet)
	{
		PBMessage.GM_MineDisapear data = FTGameClient.DeserializeProtoBuf<PBMessage.GM_MineDisapear>(packet);
		
		Mine result = null;
        // Unknown ids are ignored; a known node has its object destroyed and its entry removed.
        if (m_MineData.TryGetValue(data.mineId, out result))
        {
            GameObject.Destroy(result.gameObject);
            m_MineData.Remove(data.mineId);
        }		
	}
}
