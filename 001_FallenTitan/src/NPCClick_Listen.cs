using UnityEngine;
using ZalveFen;
using FallenTitan;

/// <summary>
/// Sits on an NPC's collider; a click raises ClickNpc carrying the NPC.
/// </summary>
public class NPCClick_Listen : MonoBehaviour {
	
	public FallenTitan.Npc m_NpcHolder;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/*
	 * 点击npc事件
	 */
	public void OnClick()
	{
		ClientEvent.singleton().sendEvent ( EventId.ClickNpc , new EventBase( m_NpcHolder ) );
	}
	
    /// <summary>
    /// 打开NPC图纸界面回调
    /// </summary>
    /// <param name="window"></param>
	private void OpenWindowCallback ( GTWindow window )
	{
		FTWindowNPCChart fti = window as FTWindowNPCChart;
		fti.SetNPCID( System.Convert.ToInt32 ( m_NpcHolder.typeId ) );
	}
}
