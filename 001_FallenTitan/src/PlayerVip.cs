/*
 * Holds a client-side copy of one player's VIP record, copied field by field from a GM_VIP network
 * message.
 */
using UnityEngine;
using Msg = PBMessage;

//玩家vip
public class PlayerVip {
	public bool m_isvip;
	public uint m_playerid;
	public uint m_vipexp;
	public uint m_viplv;
	public uint m_onedaycharge;
	public uint m_onedaygrow;
	public int m_viplifetime;
	public bool m_isexpired;

	public PlayerVip(Msg.GM_VIP vip)
	{
		m_isvip         = vip.isvip;
		m_playerid      = vip.playerid;
		m_vipexp        = vip.vipexp;
		m_viplv         = vip.viplv;
		m_onedaycharge  = vip.onedaycharge;
		m_onedaygrow    = vip.onedaygrow;
		// This is the only field that needs an explicit cast to int.
		m_viplifetime   = (int)vip.viplifetime;
		m_isexpired     = vip.isexpired;
	}
}
